/*
 * Moves a collision-free power-up. Before pickup it drifts toward the player along negative z.
 * After carscript's collision sets collisionstate, it is pushed forward and pinned just above and
 * behind the selected car. It shrinks after 280 frames and is destroyed after 380, which clears
 * the flag. Nothing moves while the game is over or paused.
 */
using UnityEngine;

public class collisonfreepowermoov : MonoBehaviour {

	/// <summary>
	/// Shared shield flag: while true, enemy hits destroy the enemy instead of costing a life, and
	/// collisonfreepowerscript spawns no new power-up.
	/// </summary>
	public static bool collisionstate=false;
    public int countercolisionfree;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		 if(!carscript.gameover && !gamepauseuihandlescript.gamepausestate)
        {
            if (!collisionstate)
            {
                iTween.MoveBy(this.gameObject, new Vector3(0, 0, -80), 40);
            }
            else
            {
                this.GetComponent<Rigidbody>().AddForce(new UnityEngine.Vector3(0f, 0f,9f), ForceMode.Acceleration);


                if (caeselection.carselectcounter == 1)
                {
                    // Offset 1.2 up and 1.2 back from the selected car.
                    this.transform.position = new Vector3(GameObject.Find("car1").transform.position.x, GameObject.Find("car1").transform.position.y + 1.2f, GameObject.Find("car1").transform.position.z - 1.2f);
                }
                if (caeselection.carselectcounter == 2)
                {
                    this.transform.position = new Vector3(GameObject.Find("car2").transform.position.x, GameObject.Find("car2").transform.position.y + 1.2f, GameObject.Find("car2").transform.position.z - 1.2f);
                }
                if (caeselection.carselectcounter == 3)
                {
                    this.transform.position = new Vector3(GameObject.Find("car3").transform.position.x, GameObject.Find("car3").transform.position.y + 1.2f, GameObject.Find("car3").transform.position.z - 1.2f);
                }

                this.countercolisionfree++;

                // Frames 281 to 379 use scale 2.5, down from the 4 set at pickup. Frame 380
                // matches neither branch, and removal happens at 381.
                if(countercolisionfree>280 && countercolisionfree<380)
                {
                    this.gameObject.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
                }

                if (countercolisionfree > 380)
                {
                    // Clearing the static flag ends the shield and allows the next spawn.
                    Destroy(this.gameObject);
                    countercolisionfree = 0;
                    collisionstate = false;
                }
            }
		}

	}

   

}
