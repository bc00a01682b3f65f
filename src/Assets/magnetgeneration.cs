/*
 * Once coins exceed testlevel[3], counts frames and, past 1500, instantiates magnet[2] at
 * positionarr[2] unless the game is over or paused.
 */
using UnityEngine;

public class magnetgeneration : MonoBehaviour {

	public Transform[] positionarr;
	public int magnetcomingcountr;
	public GameObject[] magnet;

	private int position;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (carscript.coincounter > levelscript.testlevel [ 3]) {
			magnetcomingcountr++;
			if (magnetcomingcountr > 1500) {
				Initialmagnet ();
				// Restarting at -700 puts 2201 frames between later spawns.
				magnetcomingcountr = -700;
			}
		}
	}
	void Initialmagnet()
	{
		if (!(carscript.gameover || gamepauseuihandlescript.gamepausestate)) {
			Instantiate (magnet [2], positionarr [2].position, Quaternion.identity);
		}

	}
}
