/*
 * Options screen: each click flips one of three static flags that persist across scenes, and the
 * back button or Escape asks for scene 1.
 */
using UnityEngine;

public class Soundoption : MonoBehaviour 
{
	public static bool soundstate = true;
	public static bool musicstate = true;
	public static bool steerstate = false;

	public void soundclick()
	{
		soundstate = !soundstate;
	}

	public void musicclick()
	{
		musicstate = !musicstate;
	}

	public void steerclick()
	{
		steerstate = !steerstate;
	}

	public void backclick()
	{
		Application.LoadLevel (1);
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (1);
		}
	}
}
