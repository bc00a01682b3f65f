/*
 * Runs the pause, countdown, result and menu UI and owns gamepausestate, which other scripts check
 * before moving anything. The flag starts true, so nothing moves until the 3-2-1 countdown clears
 * it. Pausing and the level dialogue set it again and freeze Time.timeScale; resume and continue
 * undo both. Menu and restart save coins and call reinitializevalue before loading a scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gamepauseuihandlescript : MonoBehaviour {

	/// <summary>
	/// Starts true so play waits for the countdown.
	/// </summary>
	public static bool gamepausestate=true;
	Text yourscoretext, highscoretext;
		

	Text readytext;
	public int counter;
	Light mylight1;
	Light mylight2;
	Light mylight3;

	float scale;
	public int counterscale;

	Hashtable hashref = new Hashtable();

	bool gamecounterstart;

	// Use this for initialization
	void Start () {

		mylight1 = GameObject.Find ("Spotlight1").GetComponent<Light> ();
		mylight1.enabled = false;
		mylight2 = GameObject.Find ("Spotlight2").GetComponent<Light> ();
		mylight2.enabled = false;
		mylight3 = GameObject.Find ("Spotlight3").GetComponent<Light> ();
		mylight3.enabled = false;

		readytext = GameObject.Find ("readytext").GetComponent<Text> ();
		readytext.text = "3";
	scale=0.05f;

		if (Soundoption.soundstate == false) {
			backgroundmusicpause();
		}
		if (Soundoption.soundstate == true) {
			backgroundsoundplay ();
		}
		yourscoretext=GameObject.Find("yourscoretext").GetComponent<Text>();
		highscoretext=GameObject.Find("highscoretext").GetComponent<Text>();
		// Pause dialogue move; ignoretimescale lets it animate although gamepause sets
		// Time.timeScale to 0 right after.
		hashref.Add("x", 12.2f);
		hashref.Add("time", 1);
		hashref.Add("ignoretimescale",true);
	}
	
	// Update is called once per frame
	void Update () {

        Debug.Log("update here" + GameObject.Find("pausediologue").transform.position.x);
      
        if (!gamecounterstart)
        {
            stratgametext();
        }


        // After game over, scores are written and the result dialogue slides in while
        // caraccedentscript.counter is between 121 and 139.
        if (carscript.gameover && caraccedentscript.counter>120 && caraccedentscript.counter<140) {
			
			scoreDisplay(carscript.gamescore);
					
			iTween.MoveBy(GameObject.Find("resultdiologue"), new Vector3(12.2f, 0, 0), 1);
            
		}

	}
	public void oncomp()
	{
		Debug.Log ("control ");
	}

	public void resumegameclick()
	{
		carscript.savecoin (carscript.coincounter);
		backgroundsoundplay ();
		iTween.MoveBy (GameObject.Find ("pausediologue"), new Vector3 (-12.2f, 0, 0), 1);
		gamepausestate = false;
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Pauses only when not game over, not already paused, and the dialogue's x is below 229.5.
	/// </summary>
	public void gamepause()
	{
		GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();
		backgroundmusicpause(); if (!carscript.gameover) {
			

			if (GameObject.Find ("pausediologue").transform.position.x < 229.5f && gamepausestate ==false) {
				
				iTween.MoveBy (GameObject.Find ("pausediologue"), hashref);
				Time.timeScale = 0f;
				gamepausestate = true;
			}
		}

	}

	public void menuclick()
	{

		carscript.savecoin (carscript.coincounter);

        reinitializevalue();

		Application.LoadLevel (1);
	}

	public void Restartclick()
	{
		carscript.savecoin (carscript.coincounter);
        reinitializevalue();
        backgroundsoundplay ();

		Application.LoadLevel (levelscript.levelno);

	}

  /// <summary>
  /// Clears the run's statics; coins are not reset here, since carscript.Start reloads them from
  /// PlayerPrefs.
  /// </summary>
  public static  void reinitializevalue()
    {

        collisonfreepowermoov.collisionstate = false;
        carscript.gamelifecounter = 1;
        Time.timeScale = 1;
        gamepausestate = true;
        caraccedentscript.counter = 0;

        carscript.gamescore = 0;
        carscript.gameover = false;
    }



	public void savescore(int highscore)
	{	
		PlayerPrefs.SetInt ("gamehighscore", highscore);
	}
	public int getscore()
	{
		return PlayerPrefs.GetInt ("gamehighscore");
	}




	/// <summary>
	/// Only a strictly higher score replaces the saved best; a tie keeps the old record. With
	/// nothing saved, the best reads as 0.
	/// </summary>
	public void scoreDisplay(int finalgamescore)
	{
		if(finalgamescore > getscore())
		{
			yourscoretext.text = "Your Score: "+finalgamescore;
			highscoretext.text = "High Score: "+finalgamescore;
			savescore(finalgamescore);

		}else{
			yourscoretext.text = "Your Score: "+ finalgamescore;
			highscoretext.text = "High Score: " +getscore();
			savescore(getscore());
		}
	}

	/// <summary>
	/// Music on and not game over plays; music off pauses.
	/// </summary>
	public void backgroundsoundplay()
	{
		if (Soundoption.musicstate == true) {
			if (!carscript.gameover) {
				GameObject.Find ("Main Camera").GetComponent<AudioSource>().Play ();
			}
		} else {
			GameObject.Find ("Main Camera").GetComponent<AudioSource>().Pause ();
			
		}

	}
	public void backgroundmusicpause()
	{
		if (Soundoption.musicstate == false) {
			GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();
			
		}
		else if (gamepausestate==true || carscript.gameover) {

			GameObject.Find("Main Camera").GetComponent<AudioSource>().Pause();

		}

	}

	public void levelcontinuebutton()
	{
		Time.timeScale = 1;
		iTween.MoveBy (GameObject.Find ("continueleveldiollogue"), new Vector3 (-12.3f, 0, 0), 1);
		gamepausestate = false;
	}

	/// <summary>
	/// Trace: counterscale 0–19 shows "3", 21–39 "2", 41–69 "1", and above 71 blank. At 72 play
	/// starts and Update stops calling this. At exactly 20, 40, 70 and 71 the text keeps its
	/// previous value.
	/// </summary>
	public void stratgametext()
	{
		if(gamepausestate==false)
		{
			
		GameObject.Find ("readytext").transform.localScale = new Vector3 (scale, scale, scale);
		}
		
		
		// Counting advances only while paused, so the countdown holds if play is unpaused early.
		if(counterscale<73 && gamepausestate==true)
		{
			counterscale++;
		}
		if(counterscale<20 )
		{
			readytext.text="3";
		}
		if(counterscale>20 && counterscale<40)
		{
			readytext.text="2";
		}
		if(counterscale>40 &&  counterscale<70)
		{
			readytext.text="1";
		}
		if(counterscale>71)
		{
			readytext.text="";
		}

		if (counterscale == 72)
		{
			
			gamepausestate=false;
			gamecounterstart=true;
			counterscale=0;
		}

	
	}

	/// <summary>
	/// Toggles all three spotlights together, with counter tracking on (1) or off (0); clicks are
	/// ignored while paused.
	/// </summary>
	public void carheadlight()
	{
		if (gamepausestate == false) {
			if (counter == 0) {
				mylight1.enabled = true;
				mylight2.enabled = true;
				mylight3.enabled = true;
				counter = 1;
			} else {
				mylight1.enabled = false;
				mylight2.enabled = false;
				mylight3.enabled = false;
				counter = 0;
			}
		}
		
	}
}
