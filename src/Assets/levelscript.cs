/*
 * Drives the level-select screen. Start asks the ad component on the persistent donotdestroy
 * object to request an interstitial, which Update shows once its frame counter reaches 200.
 * Buttons call levelselection or backclick. Every frame, Update also hides each lock overlay whose
 * coin threshold has been passed.
 */
using UnityEngine;

public class levelscript : MonoBehaviour 
{
	public static int levelno;
	private int counterads;


	/// <summary>
	/// These are coin thresholds indexed by button number. Only entries 2 to 5 are read here, and
	/// the pickup spawners read entries 2 and 3.
	/// </summary>
	public static int[] testlevel = new int[7]{0,0,500,1000,1500,2000,2500};


	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("donotdestroy").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
	}
	/// <summary>
	/// Button 1 loads scene 4 and buttons 2 to 5 load scenes 8 to 11. An unmatched name leaves
	/// levelno at its last static value.
	/// </summary>
	public void levelselection()
	{
		if(this.gameObject.name == "levelbutton1")
		{
			levelno=4;
		}
		if(this.gameObject.name == "levelbutton2")
		{
			levelno=8;
		}
		if(this.gameObject.name == "levelbutton3")
		{
			levelno=9;
		}
		if(this.gameObject.name == "levelbutton4")
		{
			levelno=10;
		}
		if(this.gameObject.name == "levelbutton5")
		{
			levelno=11;
		}

		Debug.Log ("game object name"+this.gameObject.name);
		Application.LoadLevel(levelno);


	}
	public void backclick()
	{
		Application.LoadLevel (2);
	}

	// Update is called once per frame
	void Update () 
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// The counter stops at 230, so from the 200th frame on the show call repeats every frame.
		if (counterads < 230) {
			counterads++;
		}
			if (counterads >= 200) {
				GameObject.Find ("donotdestroy").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
			}
		if(carscript. getcoin()>testlevel[2])
		{
			// Setting x to -500 pushes the lock off screen. The test is strict, so 1000 coins
			// unlocks button 2 but not button 3.
			GameObject.Find("levellockbutton2").transform.position = new Vector3(-500,GameObject.Find("levellockbutton2").transform.position.y,GameObject.Find("levellockbutton2").transform.position.z);
		}
		if(carscript.getcoin()>testlevel[3])
		{
			Debug.Log ("level 3 here");
			GameObject.Find("levellockbutton3").transform.position = new Vector3(-500,GameObject.Find("levellockbutton3").transform.position.y,GameObject.Find("levellockbutton3").transform.position.z);
		}
		if(carscript.getcoin()>testlevel[4])
		{
			GameObject.Find("levellockbutton4").transform.position = new Vector3(-500,GameObject.Find("levellockbutton4").transform.position.y,GameObject.Find("levellockbutton4").transform.position.z);
		}
		if(carscript.getcoin()>testlevel[5])
		{
			GameObject.Find("levellockbutton5").transform.position = new Vector3(-500,GameObject.Find("levellockbutton5").transform.position.y,GameObject.Find("levellockbutton5").transform.position.z);
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (2);
			}
	}

}
