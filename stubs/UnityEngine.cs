// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI): only the members that the game's scripts call,
// and the host's side (Engine) with which the example does the engine's part. It draws nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// The host's side: the live objects, one frame, and the hook that builds scene n.
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<int> buildscene;

		public static void frame()
		{
			var live = objects.ToArray();
			foreach (var g in live)
				foreach (var c in g.components.ToArray())
					if (!c.started)
					{
						c.started = true;
						c.call("Start", null);
					}
			foreach (var g in live)
				foreach (var c in g.components.ToArray())
					c.call("Update", null);
			Time.time += Time.deltaTime;
			Input.down.Clear();
			objects.RemoveAll(g => g.destroyed);
			foreach (var g in objects)
				g.components.RemoveAll(c => c.destroyed);
			if (Application.next >= 0)
			{
				objects.RemoveAll(g => !g.kept);
				Application.loadedLevel = Application.next;
				Application.next = -1;
				buildscene(Application.loadedLevel);
			}
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed, kept;

		/// <summary>
		/// This stub ignores the rotation and runs no Awake on the cloned components, unlike Unity,
		/// which calls Awake on an instantiated object's components.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
			clone.components = original.components.ConvertAll(c => c.copy(clone));
			clone.transform = clone.GetComponent<Transform>();
			clone.transform.position = position;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			target.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(g => g.name == name);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.Find(c => c is T) as T;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			c.call("Awake", null);
			return c;
		}

		/// <summary>
		/// A method that no component has is skipped silently in this stub, while Unity by default
		/// logs an error for a message with no receiver.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (var c in components.ToArray())
				c.call(method, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// Unity's calls by name (Awake, Start, Update, OnTriggerEnter, SendMessage), private or public.
		internal void call(string method, object value)
		{
			if (!methods.TryGetValue((GetType(), method), out var m))
				methods[(GetType(), method)] = m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
		}

		internal Component copy(GameObject owner)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		// Rotation only shows on the screen, and nothing here draws.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var way = target - current;
			float length = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
			return length <= maxDistanceDelta ? target : current + way * (maxDistanceDelta / length);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public enum ForceMode { Acceleration }

	// No gravity and no collision detection: the host delivers collisions.
	public class Rigidbody : Component
	{
		Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity = velocity + force * Time.deltaTime;
		}

		void Update()
		{
			transform.Translate(velocity * Time.deltaTime);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class Light : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static Vector3 acceleration;
		public static int touchCount;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out var value) ? value : 0;
		}
	}

	public static class Time
	{
		public static float timeScale = 1, time;

		/// <summary>
		/// Every frame counts as a sixtieth of a second times timeScale in this stub, while Unity
		/// measures deltaTime from real frame time.
		/// </summary>
		public static float deltaTime { get { return timeScale / 60; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory and are lost when the process ends, unlike Unity, which
		/// stores them on the device.
		/// </summary>
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out var value) ? value : 0;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		internal static int next = -1;

		public static void LoadLevel(int index)
		{
			next = index;
		}

		/// <summary>
		/// This stub only prints a line and keeps running, where Unity ends the player.
		/// </summary>
		public static void Quit()
		{
			Console.WriteLine("the game closes");
		}

		/// <summary>
		/// This stub only prints the address, where Unity opens it.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("the browser opens " + url);
		}
	}

	public enum ScreenOrientation { LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
	}
}
