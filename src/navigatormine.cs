/*
 * Each public method ignores its string argument and loads one fixed scene by name, e.g. GoTo_four
 * loads Ytube2, so the method-to-scene mapping exists only in these literals.
 */
using UnityEngine;
using UnityEngine.UI;

public class navigatormine : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
    public void GoTo_four(string name)
    {
        Application.LoadLevel("Ytube2");
    }

    public void GoTo_three(string name)
    {
        Application.LoadLevel("Ytube3");
    }
    public void GoTo_two(string name)
    {
        Application.LoadLevel("Ytube4");
    }
    public void GoTo_one(string name)
    {
        Application.LoadLevel("Ytube5");
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
