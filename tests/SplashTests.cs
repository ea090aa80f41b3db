/*
 * Checks the three splash scripts, each of which loads scene 1 either at a fixed frame or after a
 * scaled wait; the objects are built directly in the empty scene 0 left by Engine.Reset.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SplashTests : EngineTest {
	[Fact]
	public void LoadingFillsBy016AFrameAndLoadsTheMenuAt100 ()
	{
		var splash = Make ("splash").AddComponent<loading> ();
		splash.myslider = Make ("slider").AddComponent<Slider> ();
		splash.myText = Make ("percent").AddComponent<Text> ();
		// A steady 0.16 a frame fits both points: 313 × 0.16 ≈ 50 shows "50%", and the load comes
		// at frame 625, when the bar reaches 100.
		Frames (313);
		Assert.Equal ("50%", splash.myText.text);
		Frames (311);
		Assert.Equal (0, Application.loadedLevel);
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void SliderLoadingRestartsTimeAndLoadsTheMenuAtFrame157 ()
	{
		// A timeScale of 0 before the first frame shows that Start restores it to 1.
		Time.timeScale = 0;
		var splash = Make ("splash").AddComponent<SliderLoading> ();
		splash.myslider = Make ("slider").AddComponent<Slider> ();
		Frames (156);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (0, Application.loadedLevel);
		Frames (1);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LoadingWaitsOneScaledSecondThenLoadsTheMenu ()
	{
		var splash = Make ("splash").AddComponent<Loading> ();
		splash.loading_panal = Make ("panel", false);
		splash.loading ();
		Assert.True (splash.loading_panal.activeSelf);
		// The 120 frames at timeScale 0 add nothing to the one-second wait, since deltaTime is 0;
		// after that, 59 frames fall short and 61 are enough.
		Time.timeScale = 0;
		Frames (120);
		Time.timeScale = 1;
		Frames (59);
		Assert.Equal (0, Application.loadedLevel);
		Frames (2);
		Assert.Equal (1, Application.loadedLevel);
	}
}
