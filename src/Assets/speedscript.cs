/*
 * Controls the nitro flame visuals for the selected car. Start resets time scale and track speed,
 * hides all six flame renderers with nytrooff, then caches the bar image. nytroon enables only the
 * pair matching caeselection.carselectcounter, so a value outside 1 to 3 shows none.
 */
using UnityEngine;
using UnityEngine.UI;

public class speedscript : MonoBehaviour
{
	private Image bar;
	private float amount;
	public static bool speedstate = false;

	void Start ()
	{
		// Time scale and static speeds carry across scene loads, so they are restored here.
		Time.timeScale = 1;
		road.trackspeed = .4f;
		// nytrooff needs all six flame objects in the scene, because GameObject.Find returns null
		// for a missing one.
		nytrooff ();
		bar = GameObject.Find("bar").GetComponent<Image>();
		amount = 0.5f;

	}
	
	void Update ()
	{
	
	}

	public  void nytroon()
	{
		if(caeselection.carselectcounter==1)
		{
			GameObject.Find ("nytroright1").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("nytroleft1").GetComponent<Renderer> ().enabled = true;
		}
		if(caeselection.carselectcounter==2)
		{
			GameObject.Find ("nytroright2").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("nytroleft2").GetComponent<Renderer> ().enabled = true;
		}
		if(caeselection.carselectcounter==3)
		{
			GameObject.Find ("nytroright3").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("nytroleft3").GetComponent<Renderer> ().enabled = true;
		}

	}
	public void nytrooff()
	{
		GameObject.Find ("nytroright1").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("nytroleft1").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("nytroright2").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("nytroleft2").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("nytroright3").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("nytroleft3").GetComponent<Renderer> ().enabled = false;
	}
}
