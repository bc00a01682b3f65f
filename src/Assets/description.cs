/*
 * When the scene starts, fills the text object named aboutustext with the static English
 * description. Both the back button handler and the Escape key return to scene index 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class description : MonoBehaviour {

	Text desctext;

	public static string english="This free Car Racing App combines simple graphics with addictive gameplay that will keep you swerving through traffic, collecting rewards, coins, freebies and knocking other cars off the road. Barrel through packed streets, avoid crashes,take down traffic cars, pick up coins and perform dynamic, high speed stunts.\nHow to Play This Racing Game:\n- Pick your Car from the various options\n- Tilt your device to steer your vehicle left or right \n- Touch the screen to accelerate the speed\n- Hit the Brakes to Stop\n- Dodge the traffic and deadly obstacles.\n- Earn gold coins and cash rewards to unlock new cars and buy power-ups.\n- Visually stunning and built for speed\n- Buckle up and Hit the Gas!!\n";


	// Use this for initialization
	void Start () {
		onEnglish ();
	}

	public void backoptiontaglick()
	{
		Application.LoadLevel (1);
	}

	public void onEnglish()
	{
		// Find runs on every call and returns null when no active object has this name, in which
		// case the GetComponent call throws.
		desctext = GameObject.Find ("aboutustext").GetComponent<Text> ();
		desctext.text = english;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.LoadLevel (1);
	}



}
