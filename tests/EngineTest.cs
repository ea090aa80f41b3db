using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time, each from a new engine.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class EngineTest {
	readonly StringWriter log = new StringWriter ();

	protected EngineTest ()
	{
		Engine.Reset ();
		main_manu.levelNo = 0;
		MainMenu.LevelSelected = 0;
		Console.SetOut (log);
	}

	protected static GameObject Make (string name, bool active = true)
	{
		var o = new GameObject (name);
		o.SetActive (active);
		return o;
	}

	protected static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame ();
	}

	protected static Collider Tagged (string tag)
	{
		return new GameObject ("other") { tag = tag }.AddComponent<Collider> ();
	}

	// How many times the scripts have asked the ad manager for this ad.
	protected int Asked (string ad)
	{
		return log.ToString ().Split ('\n').Count (line => line.Trim () == "AdsManager: " + ad);
	}

	protected bool Logged (string line)
	{
		return log.ToString ().Contains (line);
	}
}
