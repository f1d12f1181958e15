// Stand-in for the Unity engine (UnityEngine), not the engine: only the members that the game's
// scripts call, and Engine, a small frame loop that plays the engine's part so that the scripts run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Unity copies the original together with its components; this stub makes an empty
			// GameObject with only the name and position, and it ignores the rotation.
			var clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			return clone;
		}

		public static void Destroy (Object obj)
		{
			// The object is removed at once here, whereas Unity destroys it at the end of the
			// frame.
			Engine.objects.Remove (obj as GameObject);
			Engine.timers.RemoveAll (timer => timer.owner == obj);
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (g => g.name == name);
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value = null)
		{
			// Here a message that no component handles passes silently; Unity's SendMessage by
			// default logs an error when it finds no receiver.
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToArray ())
				behaviour.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (gameObject, time, () => Call (methodName, null));
		}

		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				var wait = routine.Current as WaitForSeconds;
				Engine.Schedule (gameObject, wait == null ? 0f : wait.seconds, () => StartCoroutine (routine));
			}
		}

		// Calls a method by name, private ones included; one that returns IEnumerator runs as a coroutine.
		internal void Call (string methodName, object value)
		{
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			var routine = method.Invoke (this, method.GetParameters ().Length == 0 ? null : new [] { value }) as IEnumerator;
			if (routine != null)
				StartCoroutine (routine);
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class Collider2D : Component { }
	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture2D : Object { }

	public class AudioSource : Component {
		public float volume = 1f;
		// Host side: the clip and volume of the last one-shot played.
		public AudioClip playedClip;
		public float playedVolume;

		public void PlayOneShot (AudioClip clip, float volumeScale = 1f)
		{
			playedClip = clip;
			playedVolume = volumeScale;
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Color color;
		public bool enabled = true;
	}

	public struct Color {
		public static readonly Color white = new Color (1f, 1f, 1f, 1f), red = new Color (1f, 0f, 0f, 1f);
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x; this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0f);
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion ();
	}

	public enum KeyCode { Escape }

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class Screen {
		/// <summary>
		/// These are fixed here; Unity reports the real screen size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class Time {
		public static float timeScale = 1f;
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
		public static int Range (int min, int max) { return random.Next (min, max); }
	}

	public static class Input {
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		// Host side: the key counts as pressed for the next frame.
		public static void Press (KeyCode key) { down.Add (key); }
	}

	public static class Application {
		public static int loadedLevel;
		// Host side: set once Quit is called.
		public static bool quitRequested;

		public static void LoadLevel (int index)
		{
			loadedLevel = index;
			// The scene is cleared at once here, while Unity completes the load in the next frame.
			Engine.objects.Clear ();
			Engine.timers.Clear ();
		}

		public static void Quit () { quitRequested = true; }
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory here, while Unity saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, float> values = new Dictionary<string, float> ();

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			float value;
			return values.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetFloat (string key, float value) { values [key] = value; }

		public static void DeleteKey (string key) { values.Remove (key); }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	// Host side: the scene's objects and the frame loop.
	public static class Engine {
		// A power of two, so that game time adds up exactly.
		public const float frame = 1f / 32;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(GameObject owner, double due, Action run)> timers = new List<(GameObject, double, Action)> ();
		static double time;

		internal static void Schedule (GameObject owner, float delay, Action run)
		{
			timers.Add ((owner, time + delay, run));
		}

		// Runs frames for this many seconds: Start once, Update, then game time and what falls due.
		public static void Run (float seconds)
		{
			for (int i = 0; i < seconds / frame; i++) {
				var behaviours = objects.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ();
				foreach (var behaviour in behaviours.Where (b => !b.started)) {
					behaviour.started = true;
					behaviour.Call ("Start", null);
				}
				foreach (var behaviour in behaviours.Where (b => objects.Contains (b.gameObject)))
					behaviour.Call ("Update", null);
				Input.down.Clear ();
				time += frame * Time.timeScale;
				foreach (var timer in timers.ToArray ())
					if (timer.due <= time && timers.Remove (timer))
						timer.run ();
			}
		}
	}
}
