using UnityEngine;

public class megnetmoov : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Starts another 30-second MoveBy tween every unpaused frame.
		if (!(carscript.gameover||gamepauseuihandlescript.gamepausestate)) {
			iTween.MoveBy(this.gameObject,new Vector3(0,0,-80),30);
		}
	}
}
