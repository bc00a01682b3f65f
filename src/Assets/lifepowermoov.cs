using UnityEngine;

public class lifepowermoov : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		 // While playing, it pushes toward -z and spins. When stopped, it drifts back toward +z.
		 if (!(carscript.gameover || gamepauseuihandlescript.gamepausestate)) {
			GetComponent<Rigidbody> ().AddForce (new Vector3 (0, 0, -15), ForceMode.Acceleration);
			transform.Rotate(0,0,-3);
		} else 
		{
			GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, 5), ForceMode.Acceleration);
		}
	}

}
