/*
 * Once coins exceed testlevel[2], counts frames and, past 600, spawns lifepowergame[0] at
 * positionarr[0] unless the game is over or paused.
 */
using UnityEngine;

public class powerscript : MonoBehaviour {

	public Transform[] positionarr;
	public int gamelifecomingcountr;
	public GameObject[] lifepowergame;

	private int position;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (carscript.coincounter > levelscript.testlevel [ 2]) {
			gamelifecomingcountr++;
			if (gamelifecomingcountr > 600) {
				// Integer Random.Range excludes its upper bound, so this yields 0 or 1.
				position = Random.Range (0, 2);
				Initiallifepower (position);
				// Restarting at -400 puts 1001 frames between later spawns.
				gamelifecomingcountr = -400;
			}
		}
	}
	void Initiallifepower(int randpositioncar)
	{
		if (!(carscript.gameover || gamepauseuihandlescript.gamepausestate)) {
			Instantiate (lifepowergame [0], positionarr [0].position, Quaternion.identity);
		}

	}
}
