using UnityEngine;
using UnityEngine.UI;

public class testingpass : MonoBehaviour {

    /// <summary>
    /// Static, so it survives scene loads; set it before this scene starts.
    /// </summary>
    public static string videoLink;
    // Use this for initialization
    void Start () {
        Debug.Log(videoLink);
        GameObject.Find("mylink").GetComponent<Text>().text = videoLink;
   	}
	
	// Update is called once per frame
	void Update () {

    }

}
