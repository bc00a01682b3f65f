using UnityEngine;

public class caraccedentscript : MonoBehaviour 
{
	// frames since the race was lost
	public static int counter;

	// Update is called once per frame
	void Update () 
	{
		if (carscript.gameover) {
			counter++;
		}
	}
}
