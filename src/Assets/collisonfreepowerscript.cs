/*
 * Once the coin total passes levelscript.testlevel[4], counts frames and spawns a power-up at
 * 1001. It then restarts from -400, so later attempts come every 1401 frames. The counter keeps
 * running even when a spawn is skipped for game over, pause or an active shield.
 */
using UnityEngine;

public class collisonfreepowerscript : MonoBehaviour {
	public GameObject[] collisonfreepowergameobject;
	public Transform[] positionarr;

	private int collisonfreecomingcountr;
	private int position;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (carscript.coincounter > levelscript.testlevel [4]) {
			collisonfreecomingcountr++;
			if (collisonfreecomingcountr > 1000) {
				position = UnityEngine.Random.Range (0, 2);

				Initialcollisonfreepower (position);
				collisonfreecomingcountr = -400;

			}
		}
		
	}



	void Initialcollisonfreepower(int randpositioncar)
	{
		if (!carscript.gameover && !gamepauseuihandlescript.gamepausestate && !collisonfreepowermoov.collisionstate) {
			Instantiate (collisonfreepowergameobject [0], positionarr [0].position, Quaternion.identity);
		} 
        
	}
}
