/*
 * Runs the player's car and holds the run's shared static state: lives, score, coins, the pause
 * and game-over flags, and the magnet timer. Start places the chosen car and loads the saved coin
 * total. Update then steers by tilt or arrow keys and adds score while play is running. It also
 * freezes time for a continue dialogue when the coin total reaches a multiple of 500. Collision
 * and trigger callbacks apply hits, pickups and power-ups, and gameoverhere ends the run once no
 * lives are left. Statics persist across scene loads, so gamepauseuihandlescript.reinitializevalue
 * resets them before each reload.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;


public class carscript : MonoBehaviour
{

    /// <summary>
    /// Remaining lives; starts at 1, rises on life pickups and falls on unshielded enemy hits. The
    /// life label shows 0 when it goes negative.
    /// </summary>
    public static int gamelifecounter = 1;

    Text cointext;
    Text scoretext;

    Text yourscoretext;
    Text highscoretext;

    Text lifetext;


 
    public static int counter;
    public AudioClip coinsound;
    public AudioClip caraccedentsound;

    /// <summary>
    /// Set in gameoverhere and cleared only by reinitializevalue; while true, this script and the
    /// enemy and power-up scripts stop moving things.
    /// </summary>
    public static bool gameover = false;
    /// <summary>
    /// Frame counter behind the score: every 11 running frames add one point to gamescore.
    /// </summary>
    int scorecounter;

    float accelerationvalue;

    /// <summary>
    /// Latch so the continue dialogue opens once per multiple of 500, not on every frame the total
    /// sits there.
    /// </summary>
    public static bool levelcompletestate=true;
	int counterlevelcomplete;

    int levelcompletecoin;
    public static bool gamestop;

    //values are related to magnet functionality
    public static int magnetcounter=0;
    /// <summary>
    /// Set by a magnet pickup; while true, Update counts magnetcounter up to 1600 frames.
    /// </summary>
    public static bool magnetstate=false;

    /// <summary>
    /// iTween arguments for the continue dialogue: move 12.2 along x over 1 second, ignoring
    /// timescale, because Time.timeScale is set to 0 when it opens.
    /// </summary>
    Hashtable hashref = new Hashtable();

	public static int gamescore=0;
	public static int coincounter=0;

    void Start()
    {

        hashref.Add("x", 12.2f);
        hashref.Add("time", 1);
		hashref.Add("ignoretimescale",true);
		// Must run before play starts, since it also sets accleration for the tilt steering.
		carselection ();

		// Coins carry over between runs through PlayerPrefs; with nothing saved this reads 0.
		coincounter = getcoin ();
		scoretext=GameObject.Find("scoretext").GetComponent<Text>();
		cointext=GameObject.Find("cointext").GetComponent<Text>();
        lifetext = GameObject.Find("lifetext").GetComponent<Text>();
		Debug.Log ("counter"+ coincounter);
		GameObject.Find("rightparticle").GetComponent<Renderer>().enabled=false;
		GameObject.Find("leftparticle").GetComponent<Renderer>().enabled=false;
	}

    public int accleration;

    void Update()
    {

        if (gamelifecounter < 1)
        {
            GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();
        }
        // Magnet timer counts frames, not seconds. On the frame the counter passes 1600, the
        // magnet UI slides back and the timer resets for the next pickup.
        if (magnetstate && magnetcounter <= 1600)
        {
            magnetcounter++;
            if (magnetcounter > 1600)
            {
                iTween.MoveBy(GameObject.Find("magnetui"), new Vector3(-3.7f, 0, 0), 2);
                magnetstate = false;
                magnetcounter = 0;
            }

        }

        if (Soundoption.steerstate == false)
        {
            GameObject.Find("steer").transform.position = new Vector3(0, 0, 0);

        }
        else
        {
            GameObject.Find("steer").transform.localScale = new Vector3(1, 1, 1);
        }
        Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
        Debug.Log("life here" + gamelifecounter);
        // Negative life counts, possible after several hits in one frame, display as 0.
        if (gamelifecounter > 0)
        {
            lifetext.text = "" + gamelifecounter;
        }
        else
        {
            lifetext.text = "" + 0;

        }
        // Steering, coin display and scoring run only while the game is neither over nor paused.
        if (!gameover && !gamepauseuihandlescript.gamepausestate)
        {

            cointext.text = "" + coincounter;
            scorecounter++;

            if (!Soundoption.steerstate)
            {
                // Tilt offset per frame: tilt 0.5, deltaTime 0.02 and accleration 3 give a move of
                // 0.03 units along x.
                accelerationvalue = Input.acceleration.x * Time.deltaTime * accleration;
                transform.Translate(accelerationvalue, 0, 0);
            }
            Debug.Log("acceleration value" + accelerationvalue);

            // Arrow keys push the rigidbody in either steering mode, at 26 units/s² acceleration.
            if (Input.GetKey(KeyCode.RightArrow))
            {
                GetComponent<Rigidbody>().AddForce(new UnityEngine.Vector3(26f, 0f, 0f), ForceMode.Acceleration);
            }

            if (Input.GetKey(KeyCode.LeftArrow))
            {
                GetComponent<Rigidbody>().AddForce(new UnityEngine.Vector3(-26f, 0f, 0f), ForceMode.Acceleration);
            }

            // Reached when scorecounter hits 11, so about one point per 11 frames.
            if (scorecounter > 10)
            {
                gamescore++;
                scoretext.text = "" + gamescore;
                scorecounter = 0;

            }
        }

        // Escape saves coins, resets the shared state and loads scene 3 with normal timescale.
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            savecoin(coincounter);
            gamelifecounter = 1;
            Time.timeScale = 1;
            gamepauseuihandlescript.reinitializevalue();
            Application.LoadLevel(3);
            gamepauseuihandlescript.gamepausestate = true;

        }

        // Example: a total of 500 or 1000 opens the dialogue once and pauses time; any other total
        // re-arms the latch. levelcontinuebutton closes it.
        if(coincounter %500==0 && coincounter>0)
        {
            if (levelcompletestate == true)
            {

                iTween.MoveBy(GameObject.Find("continueleveldiollogue"), hashref);
                levelcompletestate = false;
                gamepauseuihandlescript.gamepausestate = true;
                Time.timeScale = 0;

            }
        }
        else
        {
            levelcompletestate = true;
        }
    }



    /// <summary>
    /// A contact with anything other than leftwall hides the right particle, and anything other
    /// than Rightwall hides the left one. Name matches are case-sensitive.
    /// </summary>
    void OnCollisionEnter(Collision coll)
    {
        gamelevelchangesthings();

        if (coll.gameObject.name.Equals("leftwall"))
        {

        }
        else
        {
			GameObject.Find("rightparticle").GetComponent<Renderer>().enabled=false;
        }

        if (coll.gameObject.name.Equals("Rightwall"))
        {
         
        }
        else
        {
			GameObject.Find("leftparticle").GetComponent<Renderer>().enabled=false;
        }
        // Barriers are shoved 8.8 along negative x over 2 seconds and twisted.
        if (coll.gameObject.tag.Equals("barrers"))
        {
            iTween.MoveBy(coll.gameObject, new Vector3(-8.8f, 0, 0), 2);
            coll.gameObject.transform.Rotate(.2f, 10f,0);
            
        }

        // With the shield active the enemy is removed at no cost. Otherwise it is knocked forward,
        // a life is lost, and gameoverhere checks for the end of the run.
        if (coll.gameObject.tag.Equals("enemycar"))
        {
            if (collisonfreepowermoov.collisionstate)
            {

                Destroy(coll.gameObject);

            }
            else
            {
                coll.gameObject.GetComponent<Rigidbody>().AddForce(new UnityEngine.Vector3(0f, 0f, 650f), ForceMode.Acceleration);
                coll.gameObject.transform.Rotate(.2f,  0, -300);

                gamelifecounter--;
                gameoverhere();
            }
            
        }

        if (coll.gameObject.tag.Equals("lifetag"))
        {
            gamelifecounter++;
            Debug.Log("Gamelife"+gamelifecounter);
            Destroy(coll.gameObject);

        }

        // The pickup becomes a trigger so it stops blocking the car. The static flag makes
        // collisonfreepowermoov attach it to the car as a shield.
        if (coll.gameObject.tag.Equals("collisionfree"))
        {
            coll.gameObject.GetComponent<Collider>().isTrigger = true;
            coll.gameObject.transform.localScale = new Vector3(4, 4, 4);
            collisonfreepowermoov.collisionstate = true;
        }

    }



    /// <summary>
    /// Coins and magnets are triggers, so they arrive here rather than in OnCollisionEnter.
    /// </summary>
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag.Equals("coinstag"))
        {



            if (Soundoption.soundstate == true)
            {
                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(coinsound);
             
                Debug.Log("herre sound");
            }

			// How much a coin adds depends on the current total.
			coinvalueincrease(coll);
            Destroy(coll.gameObject);
         
            
        }

        if (coll.gameObject.tag.Equals("magnets"))
        {

			// Starts the magnet timer handled in Update.
			iTween.MoveBy(GameObject.Find("magnetui"), new Vector3(4.8f, 0, 0), 2);
            magnetstate = true;
            Destroy(coll.gameObject);


        }

    }

	/// <summary>
	/// The selected car is moved to x 0.1 and the other two are parked at x 119.4. accleration
	/// becomes 3 for cars 1 and 3 and 4 for car 2. Any other counter value moves nothing and leaves
	/// accleration at 0.
	/// </summary>
	public void carselection()
	{
        if (caeselection.carselectcounter == 1)
        {
            accleration = 3;
            GameObject.Find("car1").transform.position = new Vector3(0.1f, GameObject.Find("car1").transform.position.y, GameObject.Find("car1").transform.position.z);
            GameObject.Find("car2").transform.position = new Vector3(119.4f, GameObject.Find("car2").transform.position.y, GameObject.Find("car2").transform.position.z);
            GameObject.Find("car3").transform.position = new Vector3(119.4f, GameObject.Find("car1").transform.position.y, GameObject.Find("car1").transform.position.z);

        }
        if (caeselection.carselectcounter == 2)
        {
            GameObject.Find("car1").transform.position = new Vector3(119.4f, GameObject.Find("car1").transform.position.y, GameObject.Find("car1").transform.position.z);
            GameObject.Find("car2").transform.position = new Vector3(0.1f, GameObject.Find("car2").transform.position.y, GameObject.Find("car2").transform.position.z);
            GameObject.Find("car3").transform.position = new Vector3(119.4f, GameObject.Find("car1").transform.position.y, GameObject.Find("car1").transform.position.z);
            accleration = 4;
        }
        if (caeselection.carselectcounter == 3)
        {
            GameObject.Find("car1").transform.position = new Vector3(119.4f, GameObject.Find("car1").transform.position.y, GameObject.Find("car1").transform.position.z);
            GameObject.Find("car2").transform.position = new Vector3(119.4f, GameObject.Find("car2").transform.position.y, GameObject.Find("car2").transform.position.z);
            GameObject.Find("car3").transform.position = new Vector3(0.1f, GameObject.Find("car1").transform.position.y, GameObject.Find("car1").transform.position.z);
            accleration = 3;
        }

	}



	/// <summary>
	/// Overwrites the single "gamecoin" entry; every save stores the whole current total.
	/// </summary>
	public static void savecoin(int coin)
	{
		PlayerPrefs.SetInt("gamecoin", coin);
	}
	public static int getcoin()
	{
		return PlayerPrefs.GetInt("gamecoin");
	}


    
    public static void gamelevelchangesthings()
    {
    }



    /// <summary>
    /// Every unshielded enemy hit cancels the magnet. Once lives drop below 1, the speed boost
    /// stops, the road speed is set to 0.3, coins are saved and gameover is raised. The crash sound
    /// plays only when sound is enabled.
    /// </summary>
    void gameoverhere()
    {
        magnetstate = false;
        if (gamelifecounter < 1)
        {
            speedscript.speedstate = false;
            road.trackspeed = 0.3f;
            savecoin(coincounter);
            gameover = true;
            if (Soundoption.soundstate == true)
            {

                GameObject.Find("Main Camera").GetComponent<AudioSource>().PlayOneShot(caraccedentsound);

                gamelifecounter = 1;
            }

        }

    }

   /// <summary>
   /// Coin value is tiered by levelscript.testlevel entries 2 to 5: +10 below [2], +20 from [2]
   /// through [3], +30 up to [4], +40 up to [5], and +50 above [5]. A total exactly equal to [3]
   /// still gets +20.
   /// </summary>
   public void coinvalueincrease(Collider coll)
    {
        

        if (coincounter < levelscript.testlevel[2])
        {
			coincounter+=10;
        }
        else if(coincounter>=levelscript.testlevel[2] && coincounter <= levelscript.testlevel[3])
        {
			coincounter+=20;
        }
        else if (coincounter>levelscript.testlevel[3] && coincounter <= levelscript.testlevel[4])
        {
			coincounter+=30;
        }
        else if (coincounter > levelscript.testlevel[4] && coincounter <= levelscript.testlevel[5])
        {
			coincounter+=40;
        }
        else if (coincounter > levelscript.testlevel[5])
        {
			coincounter+=50;
        }

    }


}
