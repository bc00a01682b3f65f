using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The game's state is static: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The example's start for each test: a new run at scene 0, then the player's lines; each returns what it printed.
static class play
{
	/// <summary>
	/// Every static the scripts keep is reset here, since it outlives a scene and a test. Error
	/// output is dropped unless a test sets its own writer.
	/// </summary>
	public static string start(int scene, int coins = 0)
	{
		Console.SetError(TextWriter.Null);
		Engine.objects.Clear();
		Engine.buildscene = scenes.build;
		Application.loadedLevel = 0;
		Input.held.Clear();
		Input.acceleration = new Vector3();
		PlayerPrefs.SetInt("gamecoin", coins);
		PlayerPrefs.SetInt("gamehighscore", 0);
		gamepauseuihandlescript.reinitializevalue();
		carscript.coincounter = hardlescarscript.counterhrdles = carscript.magnetcounter = 0;
		new hardlescarscript().cargenerationcount();
		carscript.magnetstate = Roadspeedincrease.moovstate = speedscript.speedstate = Soundoption.steerstate = false;
		Soundoption.soundstate = Soundoption.musicstate = true;
		caeselection.carselectcounter = 1;
		var output = new StringWriter();
		Console.SetOut(output);
		scenes.build(0);
		return output + (scene > 0 ? run("load " + scene) : "");
	}

	// level 1 from level select, past the countdown
	public static void race(int coins = 0)
	{
		start(3, coins);
		// 72 frames is the length of the countdown.
		run("click levelbutton1 levelselection", "frames 72");
	}

	public static string run(params string[] lines)
	{
		var output = new StringWriter();
		// Swapping the writer makes each call return only its own output.
		Console.SetOut(output);
		foreach (var line in lines)
			program.run(line);
		return output.ToString();
	}

	public static GameObject find(string name)
	{
		return GameObject.Find(name);
	}

	public static Vector3 at(string name)
	{
		return find(name).transform.position;
	}

	public static int count(string tag)
	{
		return Engine.objects.Count(g => g.tag == tag);
	}

	public static AudioSource camera { get { return find("Main Camera").GetComponent<AudioSource>(); } }
}
