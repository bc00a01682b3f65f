/*
 * While play runs, scrolls the road texture and moves renmeria each frame, ramping speed while
 * Roadspeedincrease.moovstate is set.
 */
using UnityEngine;

public class road : MonoBehaviour 
{
	public static float trackspeed = 0.4f;
	public static float offset;
	public static float speed = 0.4f;

	void Start ()
	{
		trackspeed = 0.4f;
		speed = 0.4f;
	}

	void Update ()
	{
		if (!(carscript.gameover||gamepauseuihandlescript.gamepausestate)) 
		{
				iTween.MoveBy(GameObject.Find("renmeria"),new Vector3(0,-6.7f,0),2);
				if(Roadspeedincrease.moovstate && speed<0.8f)
				{	
					speed += .00000700f;

				}
				else 
				{
					// Speed falls back to 0.4 when moovstate clears or once it reaches 0.8.
					speed = 0.4f;
				}

				this.gameObject.GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (0, -(Time.time * speed));
		}
	}
}
