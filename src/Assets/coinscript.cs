/*
 * Moves each coin toward the player every frame while play runs and is not paused, and removes it
 * once it drops below y -2 or passes z -9.25. While the magnet flag is set, it also pulls the coin
 * toward the selected car. When play stops, it issues a zero-offset iTween move instead.
 */
using UnityEngine;

public class coinscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	
		if (this.gameObject.transform.position.y < -2f) {

			Destroy (this.gameObject);
		}
		if (!carscript.gameover && !gamepauseuihandlescript.gamepausestate) 
		{
			iTween.MoveBy(this.gameObject, new Vector3(0, 0,-100), 40);
			this.gameObject.transform.Translate (new Vector3 (0, 0, -0.1f));
			if(this.transform.position.z <-9.25)
			{
				Destroy(this.gameObject);
			}
			if (carscript.magnetstate)
			{

				if (caeselection.carselectcounter == 1) {
                    // MoveTowards caps each step at 40 units per second times the frame time, so
                    // at 60 frames a second the coin closes about 0.67 units per frame without
                    // passing the car.
                    this.transform.position = Vector3.MoveTowards(this.transform.position, GameObject.Find("car1").transform.position, Time.deltaTime * 40);

				}
				if (caeselection.carselectcounter == 2) {
                    this.transform.position = Vector3.MoveTowards(this.transform.position, GameObject.Find("car2").transform.position, Time.deltaTime * 40);
                }

				if (caeselection.carselectcounter == 3) {
                    this.transform.position = Vector3.MoveTowards(this.transform.position, GameObject.Find("car3").transform.position, Time.deltaTime * 40);

                }

			}


	}
		else
		{
			iTween.MoveBy(this.gameObject, new Vector3(0, 0,0), 40);
		}

}

	void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag.Equals ("enemycar")) {

		}
	}

}
