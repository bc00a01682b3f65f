/*
 * Moves an enemy car toward the player along negative z every running frame and destroys it below
 * y -2.5. Speed starts at 0.22 units per frame and grows by 0.002 per frame while
 * Roadspeedincrease.moovstate holds. It resets to 0.22 whenever speedscript.speedstate is false.
 * cargenerationcount instead sets a tiered speed from the coin total.
 */
using UnityEngine;

public class enemyscript : MonoBehaviour {

    float carspeed = 0.22f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (this.transform.position.y < -2.5) {

			Destroy (this.gameObject);
		}	

        if (Roadspeedincrease.moovstate)
        {
            carspeed = carspeed + .002f;
        }
        if(!speedscript.speedstate)
        {
            carspeed = .22f;
        }
        

        if (!carscript.gameover && !gamepauseuihandlescript.gamepausestate)
        {
            this.gameObject.transform.Translate(new Vector3(0, 0, -carspeed));

        }
        else
        {
            this.gameObject.transform.Translate(new Vector3(0, 0, 0));
        }
       
	
	}


	public void cargenerationcount()
	{
		
		
		
		// A total exactly equal to testlevel[2] matches no branch here or below, so carspeed keeps
		// its current value.
		if (carscript.coincounter < levelscript.testlevel [2]) {
			carspeed = 0.2f;
			
		}
		if (carscript.coincounter > levelscript.testlevel [2] && carscript.coincounter <= levelscript.testlevel [3]) {
			carspeed = 0.25f;
			
		} else if (carscript.coincounter > levelscript.testlevel [3] && carscript.coincounter <= levelscript.testlevel [4]) {
			
			carspeed = 0.29f;
			
		} else if (carscript.coincounter > levelscript.testlevel [4] && carscript.coincounter <= levelscript.testlevel [5]) {
			
			carspeed = 0.3f;
			
		} else if (carscript.coincounter > levelscript.testlevel [5]) {
			
			carspeed = 0.35f;
			
		} else {
			
		}
	}


}
