/*
 * Checks the level-scene scripts one behaviour per test, building the objects each script reads
 * with Make, wiring its public fields and stepping frames of 1/60 s. Each test begins from
 * Engine.Reset through the base constructor, and ad requests are counted from the log lines
 * AdsManager writes. Timing assertions depend on Frame starting a behaviour in its first active
 * frame and resuming a waiting routine only once its scaled wait has passed.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest {
	[Fact]
	public void GamePlayShowsOnlyTheSelectedLevel ()
	{
		// Every pass adds new objects to the same scene and asserts only on its own; 0 shows all
		// eight levels, while 9 and 10 show none.
		for (int selected = 0; selected <= 10; selected++) {
			var levels = Make ("GamePlay").AddComponent<GamePlay> ();
			var objects = Enumerable.Range (1, 8).Select (i => Make ("Lev_" + i)).ToArray ();
			for (int i = 1; i <= 8; i++)
				typeof (GamePlay).GetField ("Lev_" + i).SetValue (levels, objects [i - 1]);
			MainMenu.LevelSelected = selected;
			Frames (1);
			for (int i = 1; i <= 8; i++)
				Assert.Equal (selected == i || selected == 0, objects [i - 1].activeSelf);
		}
	}

	[Fact]
	public void LevelselectionShowsOnlyTheLevelOfLevelNo ()
	{
		// Only Level{levelNo} ends active, so both 0 and 9 leave all eight levels hidden.
		for (int levelNo = 0; levelNo <= 9; levelNo++) {
			var levels = Make ("levelselection").AddComponent<levelselection> ();
			var objects = Enumerable.Range (1, 8).Select (i => Make ("Level" + i)).ToArray ();
			for (int i = 1; i <= 8; i++)
				typeof (levelselection).GetField ("Level" + i).SetValue (levels, objects [i - 1]);
			main_manu.levelNo = levelNo;
			Frames (1);
			for (int i = 1; i <= 8; i++)
				Assert.Equal (levelNo == i, objects [i - 1].activeSelf);
		}
	}

	gameplay Truck ()
	{
		var truck = Make ("truck").AddComponent<gameplay> ();
		truck.level_complete = Make ("complete", false);
		truck.FutureLevels = Make ("future", false);
		truck.level_pause = Make ("pause", false);
		return truck;
	}

	[Fact]
	public void GameplayStartsTimeAndCompletesOnTheCompleteTrigger ()
	{
		// Setting timeScale to 0 before the first frame shows that gameplay's Start puts it back
		// to 1.
		Time.timeScale = 0;
		var truck = Truck ();
		Frames (1);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Asked ("HideBanner"));
		Assert.Equal (1, Asked ("DestroyNativealarge"));
		// A collider with any other tag leaves the panel and timeScale untouched.
		truck.OnTriggerEnter (Tagged ("Untagged"));
		Assert.False (truck.level_complete.activeSelf);
		Assert.Equal (1, Time.timeScale);
		truck.OnTriggerEnter (Tagged ("Complete"));
		Assert.True (truck.level_complete.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void GameplayPauseFreezesAndResumeUndoesIt ()
	{
		var truck = Truck ();
		truck.Pause ();
		Assert.True (truck.level_pause.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (1, Asked ("ShowBannerAtTop"));
		Assert.Equal (1, Asked ("ShownativeaddLarge"));
		Assert.Equal (1, Asked ("ShowHeyzappUnity"));
		truck.Resume ();
		Assert.False (truck.level_pause.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Asked ("HideBanner"));
	}

	[Fact]
	public void GameplayRestartMenuAndNextLoadTheirScenes ()
	{
		// Starting in scene 2 lets the later loads of scenes 1 and 2 be told apart; each load
		// takes effect only after Frames(1).
		Engine.Load (2);
		var truck = Truck ();
		Time.timeScale = 0;
		truck.Restart ();
		Assert.Equal (1, Time.timeScale);
		Frames (1);
		Assert.Equal (2, Application.loadedLevel);
		truck.Menu ();
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
		main_manu.levelNo = 3;
		// With levelNo 3, Next hides FutureLevels at once, and after the frame levelNo reads 4 and
		// scene 2 has been loaded again.
		truck.Next ();
		Assert.False (truck.FutureLevels.activeSelf);
		Frames (1);
		Assert.Equal (4, main_manu.levelNo);
		Assert.Equal (2, Application.loadedLevel);
		// The load cleared the scene, so a new truck is built, and its first frame runs Start.
		truck = Truck ();
		Frames (1);
		// At levelNo 8, Next leaves the number at 8, shows FutureLevels, loads nothing (the truck
		// stays in the scene) and keeps timeScale at 0.
		main_manu.levelNo = 8;
		Time.timeScale = 0;
		truck.Next ();
		Frames (1);
		Assert.Equal (8, main_manu.levelNo);
		Assert.True (truck.FutureLevels.activeSelf);
		Assert.Contains (truck.gameObject, Engine.scene);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void EachLevelTimerCountsDownItsLimitAndFailsOnce ()
	{
		// Each timer type paired with its limit in seconds.
		var limits = new [] { (typeof (Timer1), 70), (typeof (Timer2), 60), (typeof (Timer3), 60), (typeof (Timer4), 75),
			(typeof (Timer5), 100), (typeof (Timer6), 95), (typeof (Timer7), 80), (typeof (Timer8), 80) };
		int failures = 0;
		foreach (var (type, limit) in limits) {
			// Reset does not clear the log, so ad counts build up, rising by one for each timer
			// tested.
			Engine.Reset ();
			failures++;
			var level = Make (type.Name);
			// The type is known only at run time, so AddComponent<T> is called through reflection.
			dynamic timer = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (level, null);
			var text = Make ("time").AddComponent<Text> ();
			var fail = Make ("fail", false);
			timer.Timertext = text;
			timer.levelfail = fail;
			Frames (1);
			// After one frame the text shows the limit minus one second as m:ss; 70 shows "1:09".
			Assert.Equal ((limit - 1) / 60 + ":" + ((limit - 1) % 60).ToString ("00"), text.text);
			// limit × 60 − 1 frames in total still fall short of failing; three more run past the
			// limit, with a margin for float sums.
			Frames (limit * 60 - 2);
			Assert.False (fail.activeSelf);
			Frames (3);
			Assert.True (fail.activeSelf);
			Assert.Equal ("0:00", text.text);
			Assert.Equal (0, Time.timeScale);
			// The ads are checked only after 60 frames at timeScale 1, one full scaled second
			// after the failure.
			Time.timeScale = 1;
			Frames (60);
			Assert.Equal (failures, Asked ("ShowBannerAtTop"));
			Assert.Equal (failures, Asked ("ShownativeaddLarge"));
			Assert.Equal (failures, Asked ("ShowUnityAddAndHeyzapp"));
		}
	}

	[Fact]
	public void TimerCountsDownWithTwoDecimalsAndHoldsAtZero ()
	{
		var timer = Make ("timer");
		var text = timer.AddComponent<Text> ();
		timer.AddComponent<Timer> ();
		Frames (1);
		// One frame takes 1/60 s off 60, leaving 59.983, which shows as 59.98; 3601 more frames
		// pass zero, and the text holds at 0.00.
		Assert.Equal ("59.98", text.text);
		Frames (3601);
		Assert.Equal ("0.00", text.text);
	}

	[Fact]
	public void SpeedMeterShowsTheTrucksWholeSpeed ()
	{
		var meter = Make ("meter").AddComponent<SpeedMeter> ();
		meter.mytext = Make ("speed").AddComponent<Text> ();
		meter.Truck = Make ("truck");
		meter.Truck.AddComponent<RCCCarControllerV2> ().speed = 42.6f;
		Frames (1);
		Assert.Equal ("43", meter.mytext.text);
	}

	[Fact]
	public void LevelCompShowsThePanelAScaledSecondAfterTheLTriggerWithAdsOnce ()
	{
		var comp = Make ("truck").AddComponent<LevelComp> ();
		comp.LevelCompletePanel = Make ("complete", false);
		Frames (1);
		for (int entry = 0; entry < 2; entry++) {
			comp.LevelCompletePanel.SetActive (false);
			comp.OnTriggerEnter (Tagged ("L"));
			// The panel stays hidden through 59 frames (just under one scaled second) and shows by
			// 61.
			Frames (59);
			Assert.False (comp.LevelCompletePanel.activeSelf);
			Frames (2);
			Assert.True (comp.LevelCompletePanel.activeSelf);
			// The count stays at 1 through the second entry, so the ad is requested only once.
			Assert.Equal (1, Asked ("ShowUnityAddAndHeyzapp"));
		}
	}

	[Fact]
	public void LevelComplteFreezesAndShowsThePanelOnACollision ()
	{
		var finish = Make ("finish").AddComponent<LevelComplte> ();
		finish.compltPanel = Make ("complete", false);
		// The collision's object carries no tag.
		finish.OnCollisionEnter (new Collision { gameObject = Make ("truck") });
		Assert.Equal (0, Time.timeScale);
		Assert.True (finish.compltPanel.activeSelf);
	}

	[Fact]
	public void GameoverFailShowsThePanelAndFreezes ()
	{
		var over = Make ("over").AddComponent<gameover> ();
		over.level_fail = Make ("fail", false);
		over.fail ();
		Assert.True (over.level_fail.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}
}
