using UnityEngine;

public class steeringscript : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void dragtouch()
	{
		if (Input.touchCount > 0) {


		}
	}
	public void touchdown()
	{
		// Axis "X" must be defined in the Input Manager.
		Debug.Log (Input.GetAxis ("X"));

	}
	public void touchrelease()
	{
	}
}
