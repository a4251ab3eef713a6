/*
 * Shows a submitted name in a text element and keeps it in myName; Submitemail posts that name as
 * one form field to a fixed sign-up address, and a coroutine loads SEARCH_VID on success or logs
 * the error.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class sendmail : MonoBehaviour
{
    public Text textLeb;
    public Text placeholderText;
    public string myName;
    // Use this for initialization
    public void Start()
    {
        textLeb = GameObject.Find("inputemail").GetComponent<Text>();
        placeholderText = GameObject.Find("Placeholder").GetComponent<Text>();
    }
    public void GoTo_four(string name)
    {
        Application.LoadLevel("Ytube2");
    }
    public void SubmitName(string name)
    {
        textLeb.text = ("" + name);
        myName = ("" + name);
    }
    /// <summary>
    /// The string argument is not sent; the form carries whatever SubmitName last stored in myName.
    /// </summary>
    public void Submitemail(string name)
    {
        string url = "http://www.videosignup.example/signups/emailsignup.php";
        WWWForm form = new WWWForm();
        form.AddField("var1", myName);
        WWW www = new WWW(url, form);
        StartCoroutine(WaitForRequest(www));
    }
    IEnumerator WaitForRequest(WWW www)
    {
        // Resumes once the request completes; error stays null only on success.
        yield return www;

        // check for errors
        if (www.error == null)
        {
            Debug.Log("WWW Ok!: " + www.data);
            Application.LoadLevel("SEARCH_VID");
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
        www.Dispose();
    }

   
   
}
