/*
 * Runs a race from level select through play's player lines, covering the countdown and score,
 * steering, traffic and pickups as coins grow, coin tiers, dialogs, lives, shields, magnets,
 * barriers, nitro, pause, headlights and music. Most tests begin with play.race, which loads level
 * 1 and runs 72 frames, so frame counts below are measured from the end of the countdown. The
 * assertions read static counters on carscript, hardlescarscript and gamepauseuihandlescript, the
 * printed text lines, object positions and the camera's AudioSource.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class race
{
	[Fact]
	public void the_countdown_runs_3_2_1_then_the_score_rises_every_11_frames()
	{
		play.start(3);
		// The first frame prints 3 and one life; 20 frames later it prints 2, 20 more give 1, and
		// 31 more clear it, 1 + 20 + 20 + 31 = 72 frames, the count play.race uses.
		var countdown = play.run("click levelbutton1 levelselection", "frames 1");
		Assert.Contains("readytext: 3", countdown);
		Assert.Contains("lifetext: 1", countdown);
		Assert.Contains("readytext: 2", play.run("frames 20"));
		Assert.Contains("readytext: 1", play.run("frames 20"));
		Assert.Contains("readytext: \n", play.run("frames 31"));
		// Ten frames print coins but no score, the 11th prints score 1, and 99 more reach 10, one
		// point every 11 frames.
		var running = play.run("frames 10");
		Assert.Contains("cointext: 0", running);
		Assert.DoesNotContain("scoretext", running);
		Assert.Contains("scoretext: 1", play.run("frames 1"));
		Assert.Contains("scoretext: 10", play.run("frames 99"));
	}

	[Fact]
	public void arrow_keys_push_the_car_tilt_moves_it_and_the_wheel_logs_its_axis()
	{
		play.race();
		play.run("hold RightArrow", "frames 10", "release RightArrow");
		float right = play.at("car1").x;
		Assert.True(right > 0.1f);
		play.run("hold LeftArrow", "frames 30", "release LeftArrow");
		Assert.True(play.at("car1").x < right);
		// A fresh race puts the car back at x 0.1; tilt 1 over 60 frames ends at 3.1, 0.05 a frame
		// on average.
		play.race();
		play.run("tilt 1", "frames 60");
		Assert.Equal(3.1f, play.at("car1").x, 3);
		// The wheel logs its axis to standard error, which play.start silences, so the log is
		// hooked here to read the leading 1.
		var log = new StringWriter();
		Console.SetError(log);
		play.run("click steer touchdown");
		Assert.StartsWith("1\n", log.ToString());
	}

	[Fact]
	public void traffic_comes_in_a_lane_with_a_coin_drives_at_the_car_and_stops_with_the_race()
	{
		play.race();
		// No enemy car exists after 17 frames; the 18th brings one, with a coin at its x and a
		// barrier only when the lane is 2 or 3.
		play.run("frames 17");
		Assert.Equal(0, play.count("enemycar"));
		play.run("frames 1");
		var enemy = Engine.objects.Single(g => g.tag == "enemycar");
		var coin = Engine.objects.Single(g => g.tag == "coinstag");
		Assert.Equal(enemy.transform.position.x, coin.transform.position.x);
		Assert.Equal(hardlescarscript.randompositioncar == 2 || hardlescarscript.randompositioncar == 3 ? 1 : 0, play.count("barrers"));
		float enemyz = enemy.transform.position.z, coinz = coin.transform.position.z;
		// Ten frames bring the enemy 2.2 closer, 0.22 a frame at normal speed, while the coin
		// moves more than 1.
		play.run("frames 10");
		Assert.Equal(enemyz - 2.2f, enemy.transform.position.z, 3);
		Assert.True(coin.transform.position.z < coinz - 1);
		// After 410 more frames the coin is gone; pausing then holds the enemy still for 100
		// frames.
		play.run("frames 410");
		Assert.DoesNotContain(coin, Engine.objects);
		play.run("click gamepauseuihandlescript gamepause");
		enemyz = enemy.transform.position.z;
		play.run("frames 100");
		Assert.Equal(enemyz, enemy.transform.position.z);
	}

	/// <summary>
	/// Saved coins choose the coin kind, 0 gives coin1, 600 coin2, 1200 coin3, 1600 coin4 and 2100
	/// coin5, and the gap between the first and second enemy car falls from 45 frames to 25.
	/// </summary>
	[Theory]
	[InlineData(0, 45, 1)]
	[InlineData(600, 38, 2)]
	[InlineData(1200, 30, 3)]
	[InlineData(1600, 28, 4)]
	[InlineData(2100, 25, 5)]
	public void as_coins_grow_enemy_cars_come_more_often_with_richer_coins(int coins, int frames, int kind)
	{
		play.race(coins);
		play.run("frames 18");
		Assert.Equal(1, Engine.objects.Count(g => g.name == "coin" + kind + "(Clone)"));
		play.run("frames " + (frames - 1));
		Assert.Equal(1, play.count("enemycar"));
		play.run("frames 1");
		Assert.Equal(2, play.count("enemycar"));
	}

	[Fact]
	public void a_lane_is_never_taken_twice_running()
	{
		// 201 calls with no two neighbours equal, so the method keeps its last result between
		// calls.
		int last = hardlescarscript.generateRandomNumber(0, 6);
		for (int i = 0; i < 200; i++)
		{
			int lane = hardlescarscript.generateRandomNumber(0, 6);
			Assert.NotEqual(last, lane);
			last = lane;
		}
	}

	[Fact]
	public void a_coin_adds_10_and_plays_the_coin_sound()
	{
		play.race();
		// A coin hit prints 10 and coinsound is the only clip the camera played.
		Assert.Contains("cointext: 10", play.run("hit coinstag"));
		Assert.Equal("coinsound", play.camera.played.Single().name);
	}

	/// <summary>
	/// Worth by saved coins: 10 at 490; 20 at 500 and 1000; 30 at 1001 and 1500; 40 at 1501 and
	/// 2000; 50 at 2001. For example, 1000 coins plus one hit give 1020.
	/// </summary>
	[Theory]
	[InlineData(490, 10)]
	[InlineData(500, 20)]
	[InlineData(1000, 20)]
	[InlineData(1001, 30)]
	[InlineData(1500, 30)]
	[InlineData(1501, 40)]
	[InlineData(2000, 40)]
	[InlineData(2001, 50)]
	public void a_coin_is_worth_more_in_each_tier(int coins, int worth)
	{
		play.race(coins);
		play.run("hit coinstag");
		Assert.Equal(coins + worth, carscript.coincounter);
	}

	[Fact]
	public void at_500_coins_the_level_complete_dialog_pauses_the_race_and_continue_resumes_it()
	{
		// 490 plus a coin worth 10 makes 500, which sets time scale 0 and slides the dialog to x
		// 12.2 within 60 frames; continue slides it back to -0.1 and restores scale 1.
		play.race(490);
		play.run("hit coinstag", "frames 60");
		Assert.True(gamepauseuihandlescript.gamepausestate);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(12.2f, play.at("continueleveldiollogue").x, 3);
		play.run("click gamepauseuihandlescript levelcontinuebutton", "frames 60");
		Assert.False(gamepauseuihandlescript.gamepausestate);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-0.1f, play.at("continueleveldiollogue").x, 3);
	}

	/// <summary>
	/// 980 + 20 = 1000 and 1470 + 30 = 1500 open the dialog, but 1480 + 30 = 1510 does not.
	/// </summary>
	[Theory]
	[InlineData(980, true)]
	[InlineData(1470, true)]
	[InlineData(1480, false)]
	public void the_level_complete_dialog_comes_only_on_a_multiple_of_500(int coins, bool dialog)
	{
		play.race(coins);
		play.run("hit coinstag");
		Assert.Equal(dialog, gamepauseuihandlescript.gamepausestate);
	}

	[Fact]
	public void enemy_cars_cost_lives_and_at_none_the_result_shows_after_120_frames()
	{
		// 30 saved coins sit in the tier of 10. With a picked-up life, the first crash leaves one
		// life; a coin and a second crash end the race, saving 30 + 10 = 40 coins, and the crash
		// sound plays last.
		play.race(30);
		play.run("hit lifetag");
		Assert.Contains("lifetext: 1", play.run("hit enemycar"));
		Assert.False(carscript.gameover);
		play.run("frames 21", "hit coinstag", "hit enemycar");
		Assert.True(carscript.gameover);
		Assert.Equal(40, PlayerPrefs.GetInt("gamecoin"));
		Assert.Equal("caraccedentsound", play.camera.played.Last().name);
		// The result waits 121 frames after the crash: 120 frames print nothing and the next
		// prints both scores.
		Assert.DoesNotContain("yourscoretext", play.run("frames 120"));
		var result = play.run("frames 1");
		Assert.Contains("yourscoretext: Your Score: 2", result);
		Assert.Contains("highscoretext: High Score: 2", result);
		play.run("frames 100");
		Assert.Equal(12.2f, play.at("resultdiologue").x, 3);
	}

	[Fact]
	public void a_high_score_that_was_not_beaten_is_kept()
	{
		play.race();
		// Set after play.race, because play.start resets the high score to 0; a score of 0 leaves
		// the 5 shown and saved.
		PlayerPrefs.SetInt("gamehighscore", 5);
		var result = play.run("hit enemycar", "frames 125");
		Assert.Contains("yourscoretext: Your Score: 0", result);
		Assert.Contains("highscoretext: High Score: 5", result);
		Assert.Equal(5, PlayerPrefs.GetInt("gamehighscore"));
	}

	[Fact]
	public void a_barrier_is_pushed_aside()
	{
		play.race();
		// The barrier ends 8.8 left of the car's x within 120 frames, and the car keeps its one
		// life.
		play.run("hit barrers", "frames 120");
		Assert.Equal(0.1f - 8.8f, Engine.objects.First(g => g.tag == "barrers").transform.position.x, 3);
		Assert.Equal(1, carscript.gamelifecounter);
	}

	[Fact]
	public void past_500_coins_lives_come_and_past_1500_shields_come()
	{
		// With 1510 coins a life appears 529 frames after the countdown and a shield 399 frames
		// after that.
		play.race(1510);
		play.run("frames 528");
		Assert.Equal(0, play.count("lifetag"));
		play.run("frames 1");
		Assert.Equal(1, play.count("lifetag"));
		Assert.Contains("lifetext: 2", play.run("hit lifetag"));
		play.run("frames 398");
		Assert.Equal(0, play.count("collisionfree"));
		play.run("frames 1");
		Assert.Equal(1, play.count("collisionfree"));
	}

	[Fact]
	public void the_shield_knocks_enemy_cars_away_for_380_frames()
	{
		play.race();
		// With a shield taken, a crash and then another 378 frames later leave the car count, the
		// one life and the race as they were; the next crash ends the race and no shield is left.
		play.run("hit collisionfree", "hit enemycar", "frames 378");
		int cars = play.count("enemycar");
		play.run("hit enemycar");
		Assert.Equal(cars, play.count("enemycar"));
		Assert.Equal(1, carscript.gamelifecounter);
		Assert.False(carscript.gameover);
		play.run("hit enemycar");
		Assert.True(carscript.gameover);
		Assert.Equal(0, play.count("collisionfree"));
	}

	[Fact]
	public void past_1000_coins_magnets_come_and_pull_coins_to_the_car_for_1600_frames()
	{
		// With 1010 coins a magnet appears 1429 frames after the countdown. Once taken, it pulls
		// the newest coin more than 5 closer in 10 frames and lasts 10 + 1589 frames, ending on
		// the 1600th.
		play.race(1010);
		play.run("frames 1428");
		Assert.Equal(0, play.count("magnets"));
		play.run("frames 1");
		Assert.Equal(1, play.count("magnets"));
		play.run("hit magnets");
		var coin = Engine.objects.Last(g => g.tag == "coinstag").transform;
		float z = coin.position.z;
		play.run("frames 10");
		Assert.True(coin.position.z < z - 5);
		play.run("frames 1589");
		Assert.True(carscript.magnetstate);
		play.run("frames 1");
		Assert.False(carscript.magnetstate);
	}

	[Fact]
	public void holding_accelerate_speeds_the_road_and_the_enemy_cars_and_lights_the_driven_cars_nitro()
	{
		play.race();
		play.run("frames 18");
		var enemy = Engine.objects.Single(g => g.tag == "enemycar").transform;
		// Touchdown lights only car 1's nitro renderers, moves the enemy more than 2.3 in 10
		// frames and raises road.speed above 0.4; release restores 0.4 and 0.22 a frame.
		play.run("click accelerate touchdown");
		Assert.True(play.find("nytroright1").GetComponent<Renderer>().enabled && play.find("nytroleft1").GetComponent<Renderer>().enabled);
		Assert.False(play.find("nytroright2").GetComponent<Renderer>().enabled);
		float z = enemy.position.z;
		play.run("frames 10");
		Assert.True(enemy.position.z < z - 2.3f);
		Assert.True(road.speed > 0.4f);
		play.run("click accelerate touchrelease");
		Assert.False(play.find("nytroright1").GetComponent<Renderer>().enabled);
		Assert.Equal(0.4f, road.speed);
		z = enemy.position.z;
		play.run("frames 10");
		Assert.Equal(z - 2.2f, enemy.position.z, 3);
		// After a recount at 1600 coins, touchdown itself moves the enemy 0.302 with no frame run.
		carscript.coincounter = 1600;
		enemy.GetComponent<enemyscript>().cargenerationcount();
		z = enemy.position.z;
		play.run("click accelerate touchdown");
		Assert.Equal(z - 0.302f, enemy.position.z, 3);
	}

	[Fact]
	public void the_road_scrolls_and_the_scenery_moves_until_the_race_is_paused()
	{
		play.race();
		// The road texture offset and the renmeria object's y both fall while the race runs and
		// hold still through 200 paused frames.
		var texture = play.find("road").GetComponent<Renderer>().material;
		float offset = texture.mainTextureOffset.y, y = play.at("renmeria").y;
		play.run("frames 10");
		Assert.True(texture.mainTextureOffset.y < offset);
		Assert.True(play.at("renmeria").y < y);
		play.run("click gamepauseuihandlescript gamepause");
		offset = texture.mainTextureOffset.y;
		y = play.at("renmeria").y;
		play.run("frames 200");
		Assert.Equal(offset, texture.mainTextureOffset.y);
		Assert.Equal(y, play.at("renmeria").y);
	}

	[Fact]
	public void pause_slides_the_dialog_in_and_stops_time_and_music_and_resume_runs_on()
	{
		play.race();
		// Pause slides the dialog to x 229.5 in 60 frames, sets time scale 0 and stops the music;
		// resume slides it to 217.3, and the coin's 10 are saved.
		play.run("hit coinstag", "click gamepauseuihandlescript gamepause", "frames 60");
		Assert.Equal(229.5f, play.at("pausediologue").x, 3);
		Assert.Equal(0, Time.timeScale);
		Assert.False(play.camera.isPlaying);
		play.run("click gamepauseuihandlescript resumegameclick", "frames 60");
		Assert.Equal(217.3f, play.at("pausediologue").x, 3);
		Assert.Equal(1, Time.timeScale);
		Assert.True(play.camera.isPlaying);
		Assert.Equal(10, PlayerPrefs.GetInt("gamecoin"));
	}

	[Theory]
	[InlineData("click gamepauseuihandlescript menuclick", 1)]
	[InlineData("click gamepauseuihandlescript Restartclick", 8)]
	[InlineData("press Escape", 3)]
	public void menu_restart_and_escape_save_the_coins_and_leave_the_race(string line, int scene)
	{
		play.start(3);
		// After 83 frames of level 2 a coin gives score 1. Each exit loads menu 1, scene 8 again
		// or level select 3, saves the 10 coins, zeroes the score and leaves gamepausestate true.
		play.run("click levelbutton2 levelselection", "frames 83", "hit coinstag");
		Assert.Equal(1, carscript.gamescore);
		play.run(line);
		Assert.Equal(scene, Application.loadedLevel);
		Assert.Equal(10, PlayerPrefs.GetInt("gamecoin"));
		Assert.Equal(0, carscript.gamescore);
		Assert.True(gamepauseuihandlescript.gamepausestate);
	}

	[Fact]
	public void the_headlights_switch_on_and_off_while_the_race_runs()
	{
		play.race();
		// The headlight click lights Spotlight1 to Spotlight3 while the race runs, a second click
		// turns them off, and while paused the click leaves them off.
		play.run("click gamepauseuihandlescript carheadlight");
		Assert.True(play.find("Spotlight1").GetComponent<Light>().enabled && play.find("Spotlight3").GetComponent<Light>().enabled);
		play.run("click gamepauseuihandlescript carheadlight");
		Assert.False(play.find("Spotlight2").GetComponent<Light>().enabled);
		play.run("click gamepauseuihandlescript gamepause", "click gamepauseuihandlescript carheadlight");
		Assert.False(play.find("Spotlight2").GetComponent<Light>().enabled);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void the_music_plays_as_the_music_option_and_the_race_say(bool music)
	{
		play.start(3);
		// Set after start, which resets musicstate to true, and before level 1 loads; the music
		// follows it, stops on pause and comes back to it on resume.
		Soundoption.musicstate = music;
		play.run("click levelbutton1 levelselection", "frames 72");
		Assert.Equal(music, play.camera.isPlaying);
		play.run("click gamepauseuihandlescript gamepause");
		Assert.False(play.camera.isPlaying);
		play.run("click gamepauseuihandlescript resumegameclick");
		Assert.Equal(music, play.camera.isPlaying);
	}
}
