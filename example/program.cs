// The start: runs the game's scripts in the engine's place from scene 0, with the player's input on standard input,
// a line each (see README.md). The game's log (Debug.Log) goes to standard error.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class program
{
	/// <summary>
	/// Starts at -1, below any level index, so the first print reports the scene even when it is 0.
	/// </summary>
	static int scene = -1;
	/// <summary>
	/// The text last printed for each Text, so print writes a Text again only after its text
	/// changes.
	/// </summary>
	static Dictionary<Text, string> texts = new Dictionary<Text, string>();

	public static void Main()
	{
		Engine.buildscene = scenes.build;
		// Scene 0 is built directly, because no LoadLevel is pending at start, so no frame would
		// build it.
		scenes.build(0);
		print();
		string line;
		while ((line = Console.ReadLine()) != null)
			run(line);
	}

	public static void run(string line)
	{
		// The first word picks the command and the rest, trimmed, is its argument: "click Main
		// Camera x" gives "click" and "Main Camera x". An unknown command does nothing but print.
		string command = line.Split(' ')[0], rest = line.Substring(command.Length).Trim();
		if (command == "load")
		{
			Application.LoadLevel(int.Parse(rest));
			// The first frame still runs the old scene and ends with the swap and build; the
			// second runs Start and Update on the new objects.
			Engine.frame();
			Engine.frame();
		}
		if (command == "frames")
			for (int i = int.Parse(rest); i > 0; i--)
				Engine.frame();
		// Down lasts until Engine.frame clears it, so GetKeyDown sees the key for one frame; press
		// then drops it from held.
		if (command == "hold" || command == "press")
		{
			Input.held.Add(Enum.Parse<KeyCode>(rest));
			Input.down.Add(Enum.Parse<KeyCode>(rest));
		}
		if (command == "press")
			Engine.frame();
		if (command == "release" || command == "press")
			Input.held.Remove(Enum.Parse<KeyCode>(rest));
		if (command == "tilt")
		{
			Input.acceleration = new Vector3(float.Parse(rest), 0, 0);
			Input.axes["X"] = float.Parse(rest);
		}
		if (command == "click")
		{
			// Split at the last space, so an object's name may hold spaces but the method's may
			// not.
			int last = rest.LastIndexOf(' ');
			GameObject.Find(rest.Substring(0, last)).SendMessage(rest.Substring(last + 1));
			Engine.frame();
		}
		if (command == "hit")
			hit(rest);
		if (command == "show")
			show(GameObject.Find(rest));
		print();
	}

	// An object from the race's prefab with that tag meets the driven car.
	static void hit(string tag)
	{
		var car = GameObject.Find("car" + caeselection.carselectcounter);
		var thing = UnityEngine.Object.Instantiate(scenes.prefabs.First(p => p.tag == tag), car.transform.position, Quaternion.identity);
		// Trigger prefabs (coins, magnets) get OnTriggerEnter with their Collider; the others get
		// OnCollisionEnter with a Collision naming the clone.
		if (thing.GetComponent<Collider>().isTrigger)
			car.SendMessage("OnTriggerEnter", thing.GetComponent<Collider>());
		else
			car.SendMessage("OnCollisionEnter", new Collision { gameObject = thing });
		Engine.frame();
	}

	static void show(GameObject thing)
	{
		Vector3 at = thing.transform.position, scale = thing.transform.localScale;
		string line = thing.name + ": at " + at.x + " " + at.y + " " + at.z + ", scale " + scale.x + " " + scale.y + " " + scale.z;
		var lit = thing.GetComponent<Renderer>() ?? (Behaviour)thing.GetComponent<Light>();
		if (lit != null)
			line += lit.enabled ? ", on" : ", off";
		if (thing.GetComponent<Renderer>() != null)
			line += ", texture at " + thing.GetComponent<Renderer>().material.mainTextureOffset.y;
		var sound = thing.GetComponent<AudioSource>();
		if (sound != null)
			line += (sound.isPlaying ? ", music playing" : ", music paused") + ", sounds played:" + string.Concat(sound.played.Select(c => " " + c.name));
		Console.WriteLine(line);
	}

	// The scene when it changed, and each Text whose text changed.
	static void print()
	{
		if (Application.loadedLevel != scene)
			Console.WriteLine("scene " + (scene = Application.loadedLevel));
		foreach (var text in Engine.objects.Select(g => g.GetComponent<Text>()).Where(t => t != null && t.text != null))
			if (!texts.TryGetValue(text, out var before) || before != text.text)
				Console.WriteLine(text.gameObject.name + ": " + (texts[text] = text.text));
	}
}
