using UnityEngine;

public class splash : MonoBehaviour {

	private int countersplash;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Screen.sleepTimeout=-1;
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit();
		}
		// Frame-counted, so splash length varies with frame rate.
		countersplash++;
		if(countersplash>=200)
		{
		Application.LoadLevel(1);
		}
	}
}
