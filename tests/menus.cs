/*
 * Drives the menu scenes through play: each test starts a fresh run at a given scene, feeds it
 * player lines (frames, clicks, key presses, loads) and checks the loaded scene, printed text,
 * positions or saved prefs. The scene numbers tie the tests together: 0 is the splash, 1 the menu,
 * 2 car select, 3 level select, 5 about, 6 more apps, 7 options, and 4 and 8 to 11 are the races.
 */
using UnityEngine;
using Xunit;

// the menus: splash, ads, car select, level select, about, more apps, options
public class menus
{
	[Fact]
	public void splash_opens_the_menu_after_200_frames_and_escape_quits()
	{
		play.start(0);
		// 199 frames still leave the splash in scene 0 and the next frame loads scene 1, so the
		// 200-frame count is pinned on both sides.
		play.run("frames 199");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("scene 1", play.run("frames 1"));
		// Restart at the splash so Escape is pressed there and not in the menu just loaded.
		play.start(0);
		Assert.Contains("the game closes", play.run("press Escape"));
	}

	[Fact]
	public void the_banner_shows_but_in_scenes_0_and_4_and_level_select_shows_one_interstitial_after_200_frames()
	{
		Assert.Contains("ad: banner requested", play.start(0));
		// Ten frames on the splash print no banner line at all, so after the request the banner
		// stays out of scene 0.
		Assert.DoesNotContain("ad: banner", play.run("frames 10"));
		var levelselect = play.run("load 3");
		Assert.Contains("ad: banner shown", levelselect);
		Assert.Contains("ad: interstitial requested", levelselect);
		// Nothing shows after 198 frames and the next frame shows it, which brackets the exact
		// frame; the 50 frames after prove it shows only once.
		Assert.DoesNotContain("ad: interstitial shown", play.run("frames 198"));
		Assert.Contains("ad: interstitial shown", play.run("frames 1"));
		Assert.DoesNotContain("ad: interstitial shown", play.run("frames 50"));
		Assert.Contains("ad: banner hidden", play.run("load 4"));
		Assert.Contains("ad: banner shown", play.run("load 8"));
	}

	[Theory]
	[InlineData(1, 3)]
	[InlineData(2, 4)]
	[InlineData(3, 3)]
	public void the_chosen_car_opens_level_select_and_drives_the_race(int car, int acceleration)
	{
		play.start(2);
		play.run("click carbutton" + car + " carselection");
		Assert.Equal(3, Application.loadedLevel);
		play.run("click levelbutton1 levelselection", "frames 1");
		for (int i = 1; i <= 3; i++)
			Assert.Equal(i == car ? 0.1f : 119.4f, play.at("car" + i).x);
		Assert.Equal(acceleration, play.find("car" + car).GetComponent<carscript>().accleration);
	}

	[Theory]
	[InlineData(1, 4)]
	[InlineData(2, 8)]
	[InlineData(3, 9)]
	[InlineData(4, 10)]
	[InlineData(5, 11)]
	public void each_level_button_opens_its_race(int button, int scene)
	{
		play.start(3);
		play.run("click levelbutton" + button + " levelselection");
		Assert.Equal(scene, Application.loadedLevel);
	}

	/// <summary>
	/// A lock button moved to x -500 marks an unlocked level, and the thresholds are strict: 500
	/// coins unlock nothing past level 1, 501 unlock level 2, 2000 reach level 4 and 2001 level 5.
	/// </summary>
	[Theory]
	[InlineData(500, 1)]
	[InlineData(501, 2)]
	[InlineData(2000, 4)]
	[InlineData(2001, 5)]
	public void saved_coins_over_each_threshold_unlock_the_levels(int coins, int unlocked)
	{
		play.start(3, coins);
		for (int level = 2; level <= 5; level++)
			Assert.Equal(level <= unlocked, play.at("levellockbutton" + level).x == -500);
	}

	/// <summary>
	/// Each back button (object and method) and Escape must lead to the same scene; the screen is
	/// started again before Escape so both checks begin from the same place.
	/// </summary>
	[Theory]
	[InlineData(2, "carbutton1 backclick", 1)]
	[InlineData(3, "levelbutton1 backclick", 2)]
	[InlineData(5, "description backoptiontaglick", 1)]
	[InlineData(6, "moreapps backoptiontaglick", 1)]
	[InlineData(7, "options backclick", 1)]
	public void back_and_escape_leave_each_screen(int scene, string back, int to)
	{
		play.start(scene);
		play.run("click " + back);
		Assert.Equal(to, Application.loadedLevel);
		play.start(scene);
		play.run("press Escape");
		Assert.Equal(to, Application.loadedLevel);
	}

	[Fact]
	public void about_shows_the_description()
	{
		Assert.Contains("aboutustext: " + description.english, play.start(5));
	}

	[Fact]
	public void more_apps_opens_the_web_and_facebook_pages()
	{
		play.start(6);
		Assert.Contains("the browser opens " + moreappscript.keyurl, play.run("click moreapps webclick"));
		Assert.Contains("the browser opens " + moreappscript.fburl, play.run("click moreapps fbclick"));
	}

	[Fact]
	public void options_silence_the_sounds_pause_the_music_and_steer_by_the_wheel()
	{
		play.start(7);
		// The sound, music and steer options are all toggled before the race. Then a tilt of 3
		// leaves the car at x 0.1, a coin plays nothing and the music stays off.
		play.run("click options soundclick", "click options musicclick", "click options steerclick");
		play.run("load 3", "click levelbutton1 levelselection", "frames 72", "tilt 3", "hit coinstag", "frames 10");
		Assert.Empty(play.camera.played);
		Assert.False(play.camera.isPlaying);
		Assert.Equal(0.1f, play.at("car1").x);
		Assert.Equal(1, play.find("steer").transform.localScale.x);
	}
}
