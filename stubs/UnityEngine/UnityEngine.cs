// Stand-in for the Unity engine, which cannot run here: only the members the scripts call, plus the
// least the host needs to place objects and run frames (Engine). It renders, plays and simulates nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform> ();
		public Transform parent { get; private set; }
		public void SetParent (Transform newParent)
		{
			parent?.children.Remove (this);
			parent = newParent;
			parent?.children.Add (this);
		}
		public Transform GetChild (int index) { return children [index]; }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}
		// Shown only while it and all its parents are active.
		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public void SetActive (bool value) { activeSelf = value; }
		public T AddComponent<T> () where T : Component, new ()
		{
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			return component;
		}
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) { Engine.Run (routine); }
		public static void print (object message) { Debug.Log (message); }
	}

	public class Collider : Component { }

	public class Collision {
		public GameObject gameObject;
	}

	public class Sprite : Object { }

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.frameLength * timeScale; } }
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Engine.down.Contains (key); }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		// Takes effect at the end of the frame: the caller's next lines still run in this scene.
		public static void LoadLevel (int index) { Engine.pendingLevel = index; }
		public static void OpenURL (string url) { Debug.Log ("OpenURL: " + url); }
		public static void Quit () { Engine.quit = true; }
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints [key] = value; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	/// <summary>
	/// The host's side of the engine: the scene's objects, the frame loop, key presses, scene loads.
	/// </summary>
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject> ();
		public const float frameLength = 1f / 60;
		// Builds scene n's objects when Application.LoadLevel(n) takes effect.
		public static Action<int> buildScene;
		public static bool quit;
		internal static int? pendingLevel;
		internal static HashSet<KeyCode> down = new HashSet<KeyCode> ();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode> ();
		static readonly List<Routine> routines = new List<Routine> ();

		class Routine {
			public IEnumerator steps;
			public float wait;
		}

		// GetKeyDown answers true for the key in the next frame only.
		public static void Press (KeyCode key) { pressed.Add (key); }

		public static void Load (int level)
		{
			scene.Clear ();
			routines.Clear ();
			Application.loadedLevel = level;
			buildScene?.Invoke (level);
		}

		// Puts the engine back as a new run finds it, with an empty scene 0.
		public static void Reset ()
		{
			buildScene = null;
			quit = false;
			pendingLevel = null;
			pressed.Clear ();
			down.Clear ();
			PlayerPrefs.ints.Clear ();
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Load (0);
		}

		// Runs a routine up to its next yield; a WaitForSeconds resumes it after that much scaled time.
		internal static void Run (IEnumerator steps)
		{
			if (steps.MoveNext ())
				routines.Add (new Routine { steps = steps, wait = (steps.Current as WaitForSeconds)?.seconds ?? 0 });
		}

		// One frame: Start once before the first Update on every active object, then Update, then
		// the routines waiting since an earlier frame, then a scene load asked for in this frame.
		public static void Frame ()
		{
			down = pressed;
			pressed = new HashSet<KeyCode> ();
			var waiting = routines.ToList ();
			var behaviours = scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var b in behaviours.Where (b => !b.started && b.gameObject.activeInHierarchy)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var b in behaviours.Where (b => b.started && b.gameObject.activeInHierarchy))
				Call (b, "Update");
			foreach (var routine in waiting) {
				routine.wait -= Time.deltaTime;
				if (routine.wait > 0)
					continue;
				routines.Remove (routine);
				Run (routine.steps);
			}
			if (pendingLevel is int level) {
				pendingLevel = null;
				Load (level);
			}
		}

		static void Call (MonoBehaviour behaviour, string method)
		{
			behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke (behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
