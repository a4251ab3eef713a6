using UnityEngine;
/// <summary>
/// A simple example that demonstrates how to download a .srt file from youtube and save it to the 
/// data path or to convert it into a string for its own purposes. 
/// </summary>
public class SRTExample : MonoBehaviour 
{
    public string[] Languages;
    public string SRTString;
    public string VideoID;

    /// <summary>
    /// All three calls fetch data at scene start, one after another, and all use the same VideoID.
    /// </summary>
    void Start()
    {
        /*This method returns all subtitle languages for a given Video, since they follow the ISO 639-1 standard
         *(http://www.loc.gov/standards/iso639-2/php/English_list.php), our parser returns these languages as 
         *two-letter exapmle: Englisch-> en, German-> de and so on...*/
        Languages = YouTube.GetSubsLanguages(VideoID); 
        /*This example will always save english subtitles to test.txt in the application's data path*/   
        YouTube.SaveSRT(VideoID,Application.dataPath+"/test.txt", "en");
        /*If you want to use the srt file in a differnt way simply load it as string into your application and 
         *use it for subtitles, debugging or whatever.*/
        SRTString = YouTube.SRTAsString(VideoID, "en");
    }
   
}
