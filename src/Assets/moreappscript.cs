/*
 * Handles the more-apps screen: buttons open the two stored web pages in the browser or return to
 * scene 1, and Escape also returns to scene 1.
 */
using UnityEngine;

public class moreappscript : MonoBehaviour 
{
	public static string fburl = "https://www.facebook.com/SampleStudioPage";
	public static string keyurl = "http://www.samplestudio.example";

	// Use this for initialization
	void Start () 
	{
		
	}

	public void backoptiontaglick()
	{
		Application.LoadLevel (1);
	}

	public void webclick()
	{
		Application.OpenURL (keyurl);

	}

	public void fbclick()
	{
		Application.OpenURL (fburl);
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (1);
		}
	}

}
