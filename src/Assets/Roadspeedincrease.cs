using UnityEngine;

public class Roadspeedincrease : MonoBehaviour 
{
	public static bool moovstate;

	// the accelerate button, on the object that holds speedscript
	public void touchdown()
	{
		moovstate = true;
		speedscript.speedstate = true;
		GetComponent<speedscript> ().nytroon ();
	}

	public void touchrelease()
	{
		moovstate = false;
		speedscript.speedstate = false;
		GetComponent<speedscript> ().nytrooff ();
	}
}
