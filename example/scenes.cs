// The engine's part: builds each scene's objects with the game's own components on them, as the scenes hold them.
using UnityEngine;
using UnityEngine.UI;

public static class scenes
{
	// the race's prefabs, not live: the spawners' and what the example's "hit" makes
	public static GameObject[] prefabs;

	/// <summary>
	/// Called with 0 by Main and by Engine.frame after each level change. Each branch adds the
	/// objects of its level, index 1 adds none, and 4 and every index from 8 up build the race.
	/// </summary>
	public static void build(int n)
	{
		if (n == 0)
		{
			new GameObject("splash").AddComponent<splash>();
			var ads = new GameObject("donotdestroy");
			ads.AddComponent<GoogleMobileAdsDemoScript>();
			ads.AddComponent<donotdestroy>();
		}
		// The n == 2 test in the condition makes the loop empty for any other scene; the names
		// carbutton1 to carbutton3 are the ones caeselection.carselection compares.
		for (int i = 1; i <= 3 && n == 2; i++)
			new GameObject("carbutton" + i).AddComponent<caeselection>();
		for (int i = 1; i <= 5 && n == 3; i++)
		{
			new GameObject("levelbutton" + i).AddComponent<levelscript>();
			// Button 1 gets no lock object; levellockbutton2 to levellockbutton5 are bare objects
			// with only a Transform.
			if (i > 1)
				new GameObject("levellockbutton" + i);
		}
		if (n == 5)
		{
			new GameObject("aboutustext").AddComponent<Text>();
			new GameObject("description").AddComponent<description>();
		}
		if (n == 6)
			new GameObject("moreapps").AddComponent<moreappscript>();
		if (n == 7)
			new GameObject("options").AddComponent<Soundoption>();
		if (n == 4 || n >= 8)
			race();
	}

	static void race()
	{
		// All three cars exist by name, but only the one numbered carselectcounter gets carscript
		// and a Rigidbody; with the counter at 2, car2 is driven and car1 and car3 stay bare.
		for (int i = 1; i <= 3; i++)
		{
			var car = new GameObject("car" + i);
			if (i != caeselection.carselectcounter)
				continue;
			var driven = car.AddComponent<carscript>();
			// The clips are named, so show can list them by name among the sounds played.
			driven.coinsound = new AudioClip { name = "coinsound" };
			driven.caraccedentsound = new AudioClip { name = "caraccedentsound" };
			car.AddComponent<Rigidbody>();
		}
		new GameObject("Main Camera").AddComponent<AudioSource>();
		foreach (var name in new[] { "scoretext", "cointext", "lifetext", "readytext", "yourscoretext", "highscoretext" })
			new GameObject(name).AddComponent<Text>();
		foreach (var name in new[] { "rightparticle", "leftparticle", "nytroright1", "nytroleft1", "nytroright2", "nytroleft2", "nytroright3", "nytroleft3" })
			new GameObject(name).AddComponent<Renderer>();
		for (int i = 1; i <= 3; i++)
			new GameObject("Spotlight" + i).AddComponent<Light>();
		foreach (var name in new[] { "magnetui", "continueleveldiollogue", "resultdiologue", "renmeria" })
			new GameObject(name);
		new GameObject("pausediologue").transform.position = new Vector3(217.3f, 0, 0);
		new GameObject("bar").AddComponent<Image>();
		var steer = new GameObject("steer");
		steer.transform.localScale = new Vector3(0, 0, 0);
		steer.AddComponent<steeringscript>();

		var lanes = new Transform[6];
		var coinlanes = new Transform[6];
		// Lane x runs from -3 in steps of 1.2 up to 3 at i = 5; road lanes sit at z 40 on the
		// ground, coin lanes at y 0.5 and z 50.
		for (int i = 0; i < 6; i++)
		{
			lanes[i] = new GameObject("lane" + i).transform;
			lanes[i].position = new Vector3(-3 + 1.2f * i, 0, 40);
			coinlanes[i] = new GameObject("coinlane" + i).transform;
			coinlanes[i].position = new Vector3(-3 + 1.2f * i, 0.5f, 50);
		}
		// Each prefab is taken out of the live list, so it gets no Start or Update and
		// GameObject.Find misses it, while clones made from it are live.
		var enemycar = prefab("enemycar", "enemycar", false);
		enemycar.AddComponent<enemyscript>();
		enemycar.AddComponent<Rigidbody>();
		var coins = new GameObject[5];
		for (int i = 0; i < 5; i++)
			coins[i] = prefab("coin" + (i + 1), "coinstag", true).AddComponent<coinscript>().gameObject;
		var barrier = prefab("barrier", "barrers", false);
		var life = prefab("life", "lifetag", false);
		life.AddComponent<lifepowermoov>();
		life.AddComponent<Rigidbody>();
		var magnets = new GameObject[3];
		for (int i = 0; i < 3; i++)
			magnets[i] = prefab("magnet" + (i + 1), "magnets", true).AddComponent<megnetmoov>().gameObject;
		var shield = prefab("shield", "collisionfree", false);
		shield.AddComponent<collisonfreepowermoov>();
		shield.AddComponent<Rigidbody>();
		// hit takes the first prefab with the tag, so coinstag and magnets give coin1 and magnet1.
		prefabs = new[] { enemycar, coins[0], barrier, life, magnets[0], shield };

		new GameObject("gamepauseuihandlescript").AddComponent<gamepauseuihandlescript>();
		// These fields are set after AddComponent has run Awake, but before Start, which the next
		// frame runs.
		var hardles = new GameObject("hardlescarscript").AddComponent<hardlescarscript>();
		hardles.enemyCar = new[] { enemycar };
		hardles.barriers = new[] { barrier };
		hardles.coinobject = coins;
		hardles.positionarr = lanes;
		hardles.positionarrcoin = coinlanes;
		var power = new GameObject("powerscript").AddComponent<powerscript>();
		power.lifepowergame = new[] { life };
		power.positionarr = lanes;
		var magnet = new GameObject("magnetgeneration").AddComponent<magnetgeneration>();
		magnet.magnet = magnets;
		magnet.positionarr = lanes;
		var collisonfree = new GameObject("collisonfreepowerscript").AddComponent<collisonfreepowerscript>();
		collisonfree.collisonfreepowergameobject = new[] { shield };
		collisonfree.positionarr = lanes;
		new GameObject("road").AddComponent<road>().gameObject.AddComponent<Renderer>();
		var accelerate = new GameObject("accelerate");
		accelerate.AddComponent<speedscript>();
		accelerate.AddComponent<Roadspeedincrease>();
		new GameObject("caraccedentscript").AddComponent<caraccedentscript>();
	}

	static GameObject prefab(string name, string tag, bool trigger)
	{
		var g = new GameObject(name) { tag = tag };
		// The constructor has just added the object to Engine.objects; removing it here keeps the
		// prefab out of every frame.
		Engine.objects.Remove(g);
		g.AddComponent<Collider>().isTrigger = trigger;
		return g;
	}
}
