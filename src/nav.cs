/*
 * One handler opens a fixed web address; the other quits the application.
 */
using UnityEngine;

public class nav : MonoBehaviour {

    // Use this for initialization
    void Start () {

    }
    public void GoToUrl()
    {
        Application.OpenURL("http://videoportal.example/");

    }
    public void GoBye()
    {
        Application.Quit();
    }
}
