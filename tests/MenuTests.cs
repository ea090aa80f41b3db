/*
 * Checks the two menu scripts, main_manu and MainMenu. Each class builds its menu in the
 * constructor right after Engine.Load(1), so loadedLevel starts at 1, and a level button's load
 * shows as a change to 2 after the next frame. The sprites and panels are created once per test
 * and read back through the fields the scripts set.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainManuTests : EngineTest {
	readonly main_manu menu;
	/// <summary>
	/// Compared with Assert.Same, so only the references matter, not the names.
	/// </summary>
	readonly Sprite soundOn = new Sprite (), soundOff = new Sprite ();
	readonly Button moreLevels;

	public MainManuTests ()
	{
		Engine.Load (1);
		menu = Make ("main_manu").AddComponent<main_manu> ();
		menu.menu = Make ("menu", false);
		menu.loading = Make ("loading", false);
		menu.sound_img = new [] { soundOn, soundOff };
		menu.sound_btn = Make ("sound");
		menu.sound_btn.AddComponent<Image> ();
		menu.selection = Make ("selection", false);
		menu.quitshow = Make ("quit", false);
		// The selection's first child has no button; the second holds the locked button that the
		// saved level count unlocks.
		Make ("first").transform.SetParent (menu.selection.transform);
		var second = Make ("second");
		second.transform.SetParent (menu.selection.transform);
		moreLevels = second.AddComponent<Button> ();
		moreLevels.interactable = false;
	}

	Sprite SoundSprite { get { return menu.sound_btn.GetComponent<Image> ().sprite; } }

	[Fact]
	public void StartRestartsTimeShowsTheMenuAfterTwoSecondsAndFollowsTheVolume ()
	{
		// Both values are set to 0 before the first frame so that Start is seen restoring
		// timeScale and choosing the muted sprite from the volume.
		Time.timeScale = 0;
		AudioListener.volume = 0;
		Frames (1);
		Assert.Equal (1, Time.timeScale);
		Assert.Same (soundOff, SoundSprite);
		Assert.Equal (1, Asked ("ShowBannerAtTop"));
		// The menu is still hidden after 119 frames and shown by 122, about two scaled seconds
		// after Start.
		Frames (118);
		Assert.False (menu.menu.activeSelf);
		Frames (3);
		Assert.True (menu.menu.activeSelf);
	}

	[Fact]
	public void SoundMutesThenUnmutes ()
	{
		// The first frame is needed for Start to set the sprite from the volume.
		Frames (1);
		Assert.Same (soundOn, SoundSprite);
		menu.Sound ();
		Assert.Equal (0, AudioListener.volume);
		Assert.Same (soundOff, SoundSprite);
		menu.Sound ();
		Assert.Equal (1, AudioListener.volume);
		Assert.Same (soundOn, SoundSprite);
	}

	[Fact]
	public void EscapeOpensAndClosesTheQuitDialogQuitnoClosesItQuityesEndsTheRun ()
	{
		Frames (1);
		// Escape is asserted two frames after the press; the first of them is when GetKeyDown sees
		// it.
		Engine.Press (KeyCode.Escape);
		Frames (2);
		Assert.True (menu.quitshow.activeSelf);
		Assert.Equal (1, Asked ("ShowUnityAddAndHeyzapp"));
		Assert.Equal (1, Asked ("ShownativeaddLarge"));
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.False (menu.quitshow.activeSelf);
		Assert.Equal (1, Asked ("DestroyNativealarge"));
		// Reopens the dialog so that quitno has something to close.
		Engine.Press (KeyCode.Escape);
		Frames (1);
		menu.quitno ();
		Assert.False (menu.quitshow.activeSelf);
		Assert.False (Engine.quit);
		menu.quityes ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void PlayShowsTheSelectionBackTheMenuMoreTheStore ()
	{
		menu.play ();
		Assert.True (menu.selection.activeSelf);
		Assert.Equal (1, Asked ("ShowInterstitial"));
		menu.back ();
		Assert.False (menu.selection.activeSelf);
		Assert.True (menu.menu.activeSelf);
		menu.more ();
		Assert.True (Logged ("OpenURL: https://play.google.com/store/apps/developer?id=Sample+Studio"));
	}

	[Fact]
	public void EachLevelButtonSetsItsNumberAndLoadsTheLevelAtTheEndOfTheFrame ()
	{
		for (int i = 1; i <= 8; i++) {
			// Each pass loads scene 1 again to put loadedLevel back at 1, while the menu objects
			// stay referenced through the fields.
			Engine.Load (1);
			menu.selection.SetActive (true);
			typeof (main_manu).GetMethod ("level_" + i).Invoke (menu, null);
			Assert.True (menu.loading.activeSelf);
			Assert.False (menu.selection.activeSelf);
			Assert.Equal (i, main_manu.levelNo);
			// The level's load waits for the end of the frame, so loadedLevel still reads 1 right
			// after the call.
			Assert.Equal (1, Application.loadedLevel);
			Frames (1);
			Assert.Equal (2, Application.loadedLevel);
		}
	}

	[Fact]
	public void EightSavedLevelsUnlockTheSecondChildOfTheSelection ()
	{
		// Seven saved levels keep the button locked; eight unlock it.
		PlayerPrefs.SetInt ("levels", 7);
		Frames (1);
		Assert.False (moreLevels.interactable);
		PlayerPrefs.SetInt ("levels", 8);
		Frames (1);
		Assert.True (moreLevels.interactable);
	}
}

public class MainMenuTests : EngineTest {
	readonly MainMenu menu;

	public MainMenuTests ()
	{
		Engine.Load (1);
		menu = Make ("MainMenu").AddComponent<MainMenu> ();
		menu.MainPanel = Make ("main");
		menu.LevelSelection = Make ("levels", false);
		menu.Quitpanel = Make ("quit", false);
		menu.Loading = Make ("loading", false);
		menu.SOundOn = Make ("on");
		menu.SOundOff = Make ("off");
		menu.lockImages = new GameObject [7];
		for (int i = 0; i < 7; i++)
			menu.lockImages [i] = Make ("lock" + i);
	}

	[Fact]
	public void StartFollowsTheVolumeAndHidesTheLocksOfUnlockedLevels ()
	{
		AudioListener.volume = 0;
		PlayerPrefs.SetInt ("Level1", 2);
		PlayerPrefs.SetInt ("Level2", 2);
		PlayerPrefs.SetInt ("Level7", 8);
		Frames (1);
		Assert.False (menu.SOundOn.activeSelf);
		Assert.True (menu.SOundOff.activeSelf);
		Assert.False (menu.lockImages [0].activeSelf);
		Assert.True (menu.lockImages [1].activeSelf);
		Assert.True (menu.lockImages [2].activeSelf);
		Assert.False (menu.lockImages [6].activeSelf);
	}

	[Fact]
	public void SoundOnMutesAndSoundOffUnmutes ()
	{
		// SoundOn mutes and SoundOff unmutes, each saving the new volume under "volu".
		menu.SoundOn ();
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, PlayerPrefs.GetInt ("volu"));
		Assert.True (menu.SOundOff.activeSelf);
		Assert.False (menu.SOundOn.activeSelf);
		menu.SoundOff ();
		Assert.Equal (1, AudioListener.volume);
		Assert.Equal (1, PlayerPrefs.GetInt ("volu"));
		Assert.True (menu.SOundOn.activeSelf);
		Assert.False (menu.SOundOff.activeSelf);
	}

	[Fact]
	public void EscapeShowsTheQuitPanelNoHidesItYesEndsTheRun ()
	{
		Engine.Press (KeyCode.Escape);
		Frames (1);
		Assert.True (menu.Quitpanel.activeSelf);
		// MainPanel is hidden by hand so that No can be seen showing it again.
		menu.MainPanel.SetActive (false);
		menu.No ();
		Assert.False (menu.Quitpanel.activeSelf);
		Assert.True (menu.MainPanel.activeSelf);
		menu.Yes ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void PlayBackMoreAndEachLevelButtonLoadTheirLevel ()
	{
		menu.Play ();
		Assert.False (menu.MainPanel.activeSelf);
		Assert.True (menu.LevelSelection.activeSelf);
		menu.Back ();
		Assert.True (menu.MainPanel.activeSelf);
		Assert.False (menu.LevelSelection.activeSelf);
		menu.More ();
		Assert.True (Logged ("OpenURL: https://play.google.com/store/apps/developer?id=Sample+Studio"));
		string [] names = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
		for (int i = 1; i <= 8; i++) {
			Engine.Load (1);
			menu.LevelSelection.SetActive (true);
			menu.Loading.SetActive (false);
			// Level buttons are looked up by reflection as "Level" followed by the number's
			// English word.
			typeof (MainMenu).GetMethod ("Level" + names [i - 1]).Invoke (menu, null);
			Assert.Equal (i, MainMenu.LevelSelected);
			Assert.False (menu.LevelSelection.activeSelf);
			Assert.True (menu.Loading.activeSelf);
			Frames (1);
			Assert.Equal (2, Application.loadedLevel);
		}
	}
}
