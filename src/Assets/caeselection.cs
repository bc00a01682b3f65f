/*
 * Car choice: a click on carbutton1, carbutton2 or carbutton3 stores 1, 2 or 3 in the static
 * carselectcounter (other names keep it), then asks for scene 3; back or Escape asks for scene 1.
 */
using UnityEngine;

public class caeselection : MonoBehaviour 
{
	public static int carselectcounter = 1;

	public void carselection()
	{
		if(this.gameObject.name == "carbutton1")
		{
			carselectcounter=1;
		}
		if(this.gameObject.name == "carbutton2")
		{
			carselectcounter=2;
		}
		if(this.gameObject.name == "carbutton3")
		{
			carselectcounter=3;
		}
		Application.LoadLevel (3);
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
