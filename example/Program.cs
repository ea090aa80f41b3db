// Does the engine's part for the scripts: builds each scene's objects in code, runs frames of 1/60 s,
// presses Escape or calls a handler where a player would tap a button, sends a trigger where the
// truck would drive into one, and prints after each step what changed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives one scripted run from the splash through the menu into two levels and back, keeping the
/// menu and truck that Build wires each time scene 1 or a level scene is built, so Main always acts
/// on the objects of the scene loaded last.
/// </summary>
static class Program {
	static main_manu menu;
	static gameplay truck;
	/// <summary>
	/// The previous report's object-name-to-state map, against which Report picks what to print.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string> ();

	static void Main ()
	{
		// Must be set before the first Load, since Engine.Load builds a scene's objects only
		// through this hook.
		Engine.buildScene = Build;
		Console.WriteLine ("== scene 0, the splash");
		// Load runs no frame, so nothing has started yet, and the first Report prints every entry
		// because shown is still empty.
		Engine.Load (0);
		Report ();
		// The load asked for by the splash happens at the end of a frame, so the condition turns
		// true after the frame that performed it.
		Until ("the splash fills and loads the menu", () => Application.loadedLevel == 1);
		Until ("the menu shows", () => menu.menu.activeSelf);
		Tap ("Sound", menu.Sound);
		Tap ("Sound", menu.Sound);
		// Press only queues the key; Tap's frame moves it into the set that GetKeyDown reads, so
		// the menu sees Escape in that frame.
		Tap ("Escape", () => Engine.Press (KeyCode.Escape));
		Tap ("quitno", menu.quitno);
		Tap ("play", menu.play);
		// The scene load requested here happens at the end of Tap's frame, and Build then replaces
		// truck with the new level's gameplay.
		Tap ("level_2", menu.level_2);
		// Seconds(1) gives 60 frames: its counter passes 60 at the 61st check, and Until checks
		// before each frame.
		Until ("level 2 runs one second", Seconds (1));
		Tap ("Pause", truck.Pause);
		// Frames still run while paused, but with timeScale at 0 Time.deltaTime is 0, so scaled
		// waits and timers do not advance.
		Until ("one second paused", Seconds (1));
		Tap ("Resume", truck.Resume);
		// Constructing the object adds it to the current scene's list, so later reports show it as
		// well.
		var finish = new GameObject ("finish") { tag = "Complete" }.AddComponent<Collider> ();
		// Stands for the truck driving into a trigger by calling the handler directly with a
		// collider tagged Complete.
		Tap ("the truck enters the Complete trigger", () => truck.OnTriggerEnter (finish));
		Tap ("Next", truck.Next);
		// Stops at the first check that finds timeScale at 0, which a level timer sets when its
		// time runs out.
		Until ("level 3's time runs out", () => Time.timeScale == 0);
		Until ("two more seconds on the fail panel", Seconds (2));
		Tap ("Menu", truck.Menu);
		Until ("the menu shows", () => menu.menu.activeSelf);
		// quityes ends nothing in the loop; Application.Quit only sets Engine.quit, which the last
		// line reads.
		Tap ("quityes", menu.quityes);
		Console.WriteLine (Engine.quit ? "the run has ended" : "the run goes on");
	}

	/// <summary>
	/// Level 0 gets the splash, 1 the menu, and any other number the gameplay scene, wiring the
	/// same public fields that the scripts read.
	/// </summary>
	static void Build (int level)
	{
		if (level == 0) {
			var splash = new GameObject ("splash").AddComponent<loading> ();
			splash.myslider = new GameObject ("slider").AddComponent<Slider> ();
			splash.myText = new GameObject ("percent").AddComponent<Text> ();
		} else if (level == 1) {
			menu = new GameObject ("main_manu").AddComponent<main_manu> ();
			// Panels start inactive, so Frame neither starts nor updates their scripts until a
			// handler shows them.
			menu.menu = Hidden ("menu");
			menu.loading = Hidden ("loading panel");
			menu.sound_img = new [] { new Sprite { name = "sound on" }, new Sprite { name = "sound off" } };
			menu.sound_btn = new GameObject ("sound button");
			menu.sound_btn.AddComponent<Image> ();
			menu.selection = Hidden ("selection");
			new GameObject ("first levels").transform.SetParent (menu.selection.transform);
			var more = new GameObject ("more levels");
			more.transform.SetParent (menu.selection.transform);
			// The second child of the selection starts as a button that cannot be pressed, which
			// eight saved levels unlock.
			more.AddComponent<Button> ().interactable = false;
			menu.quitshow = Hidden ("quit dialog");
		} else {
			var levels = new GameObject ("levelselection").AddComponent<levelselection> ();
			var time = new GameObject ("time").AddComponent<Text> ();
			var fail = Hidden ("fail panel");
			// All eight levels share one time text and one fail panel; levelselection shows only
			// the one matching main_manu.levelNo.
			levels.Level1 = Level<Timer1> ("Level1", time, fail);
			levels.Level2 = Level<Timer2> ("Level2", time, fail);
			levels.Level3 = Level<Timer3> ("Level3", time, fail);
			levels.Level4 = Level<Timer4> ("Level4", time, fail);
			levels.Level5 = Level<Timer5> ("Level5", time, fail);
			levels.Level6 = Level<Timer6> ("Level6", time, fail);
			levels.Level7 = Level<Timer7> ("Level7", time, fail);
			levels.Level8 = Level<Timer8> ("Level8", time, fail);
			var body = new GameObject ("truck");
			// SpeedMeter shows this speed as a whole number, 42.6 appearing as 43.
			body.AddComponent<RCCCarControllerV2> ().speed = 42.6f;
			truck = body.AddComponent<gameplay> ();
			truck.level_complete = Hidden ("complete panel");
			truck.FutureLevels = Hidden ("future levels");
			truck.level_pause = Hidden ("pause panel");
			var meter = new GameObject ("speedometer").AddComponent<SpeedMeter> ();
			meter.mytext = new GameObject ("speed").AddComponent<Text> ();
			meter.Truck = body;
		}
	}

	static GameObject Hidden (string name)
	{
		var o = new GameObject (name);
		o.SetActive (false);
		return o;
	}

	/// <summary>
	/// The timer types share no shown base with Timertext and levelfail, so dynamic binds these
	/// fields by name at run time, and a type lacking either field throws there.
	/// </summary>
	static GameObject Level<T> (string name, Text time, GameObject fail) where T : MonoBehaviour, new ()
	{
		var level = Hidden (name);
		dynamic timer = level.AddComponent<T> ();
		timer.Timertext = time;
		timer.levelfail = fail;
		return level;
	}

	/// <summary>
	/// Counts checks, not time, so it ignores timeScale: 2 seconds become (int)(2 × 60) = 120
	/// frames even while paused.
	/// </summary>
	static Func<bool> Seconds (float seconds)
	{
		int frames = (int)(seconds * 60), run = 0;
		return () => ++run > frames;
	}

	/// <summary>
	/// The handler runs between frames, then one frame lets Start, Update and any requested scene
	/// load follow before the report.
	/// </summary>
	static void Tap (string what, Action handler)
	{
		Console.WriteLine ("== " + what);
		handler ();
		Engine.Frame ();
		Report ();
	}

	static void Until (string what, Func<bool> done)
	{
		Console.WriteLine ("== " + what);
		int frames = 0;
		// The cap ends a condition that never comes true; the printed count then reads 100000.
		for (; !done () && frames < 100000; frames++)
			Engine.Frame ();
		Console.WriteLine ("   after " + frames + " frames");
		Report ();
	}

	// Prints each object, and the level, timeScale and volume, whose state differs from the last report.
	static void Report ()
	{
		// Keys are object names, so ToDictionary throws if two objects in the scene share a name.
		var now = Engine.scene.ToDictionary (o => o.name, State);
		now ["level"] = Application.loadedLevel.ToString ();
		now ["timeScale"] = Time.timeScale.ToString ();
		now ["volume"] = AudioListener.volume.ToString ();
		// Prints entries that are new or changed; entries that disappear after a scene load are
		// not printed.
		foreach (var pair in now.Where (p => !shown.TryGetValue (p.Key, out string old) || old != p.Value))
			Console.WriteLine ("   " + pair.Key + ": " + pair.Value);
		shown = now;
	}

	static string State (GameObject o)
	{
		// Uses activeInHierarchy, so the children of the hidden selection read hidden whatever
		// their own flag is.
		string state = o.activeInHierarchy ? "shown" : "hidden";
		var text = o.GetComponent<Text> ();
		var image = o.GetComponent<Image> ();
		var button = o.GetComponent<Button> ();
		if (text != null)
			state += " \"" + text.text + "\"";
		// An image with no sprite adds only the space.
		if (image != null)
			state += " " + image.sprite?.name;
		if (button != null)
			state += button.interactable ? " interactable" : " not interactable";
		return state;
	}
}
