/*
 * Drives a YouTube 360-video browser UI: a search fills eight named thumbnail slots, a click on a
 * slot opens a details panel, and play hands the chosen link to another scene. Search copies the
 * static result arrays of YouTube into fields, which ChooseVideo and PlayVideo then index with
 * chosen, so a search must run before either. Screens change by enabling and disabling Canvas
 * components found by name.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime;
using UnityEngine.UI;

public class AdvancedExample : MonoBehaviour {

	public string ApiKey;
    public static string videoLink;
    private string[] Title;
    private string[] ID;
    private string[] ThumbLinks;
	private string[] Descript;
	private Texture2D[] Thumbs;
	private Texture2D SingleThumb;
	private int count;
	private string searchterm;
	private int chosen;
    private string orderby = "relevance";

    //Do a simple search on YouTube with a predefinde match count
    private void Search(){

        searchterm = GameObject.Find("SearchBox").GetComponent<InputField>().text;
		count = 0;

        // The query gets " 360 video" appended and asks for exactly 8 results, matching the eight
        // slots filled below; for example "cats" is sent as "cats 360 video".
        YouTube.Search(searchterm+" 360 video", 8, ApiKey, orderby);

        Title = YouTube.Titles;
        ID = YouTube.IDs;
		ThumbLinks = YouTube.THLinks;
		Descript = YouTube.Description;

		Thumbs = YouTube.GetAllThumbs ();

		while (count < 8){

			// Slots are looked up by the names "0" to "7", and each slot's first child holds the
			// Text that shows the title.
			GameObject.Find(count.ToString()).GetComponent<RawImage>().texture = Thumbs[count];
			GameObject.Find(count.ToString()).transform.GetChild(0).GetComponent<Text>().text = Title[count];

		count ++;
		}

		GameObject.Find("Brand").GetComponent<Canvas> ().enabled = false;
		GameObject.Find("Brand2").GetComponent<Canvas> ().enabled = true;
		GameObject.Find("Videos").GetComponent<Canvas> ().enabled = true;  
    }

	public void EnableFilter(Canvas List){
		List.enabled = !List.enabled;
	}
    public void EnableLangSelection(Canvas Sel)
    {
        Sel.enabled = !Sel.enabled;
    }

    public void SetLanguage(UnityEngine.Sprite Flag)
    {
        YouTube.SetFilterLanguage = Flag.name;
    }
	public void SetFilter(GameObject Filter){

        // The clicked object's name becomes the sort order sent by the next Search, so filter
        // objects must be named after order values.
        orderby = Filter.name;
	}

	public void ChooseVideo(Transform Video){
		
		chosen = 0;
		// A slot name that does not parse leaves chosen at 0, so the first result is shown.
		int.TryParse (Video.name, out chosen );
        Debug.Log(chosen);
		// chosen indexes the arrays from the last Search; a slot named "3" shows the fourth result
		// in the details panel.
		GameObject.Find ("Details").transform.FindChild ("ThumbNail").GetComponent<RawImage>().texture = YouTube.GetSingleThumb (ThumbLinks [chosen]);
		GameObject.Find ("Details").transform.FindChild ("Title").GetComponent<Text>().text = Title[chosen];
		GameObject.Find ("Details").transform.FindChild ("Description").GetComponent<Text>().text = Descript[chosen];
		GameObject.Find ("Details").transform.FindChild ("DurationTime").GetComponent<Text>().text = YouTube.GetDuration (ID [chosen], ApiKey);

		GameObject.Find("Videos").GetComponent<Canvas>().enabled = false;
		GameObject.Find("Menu").GetComponent<Canvas> ().enabled = false;
		GameObject.Find ("Details").GetComponent<Canvas> ().enabled = true;
		GameObject.Find ("Brand2").GetComponent<Canvas> ().enabled = false;

	}

	public void PlayVideo(){
        // videoLink is static so the link survives the scene change to "Ytube_SE", where it is
        // read.
        videoLink = YouTube.GetHighestQuality(ID[chosen]);
        testingpass.videoLink = videoLink;
        
        // PlayVideo uses the result picked by the last ChooseVideo call.
        Application.LoadLevel("Ytube_SE");

	}
    public void DisplayDebugMine()
    {
        GameObject.Find("mylink").GetComponent<Text>().text = AdvancedExample.videoLink;
    }
}
