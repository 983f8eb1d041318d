/*
 * Plays the Demo scene through play.Run, which takes command lines and returns the text they
 * produce, and looks for expected fragments. xUnit makes a new instance for each test, so every
 * test starts from Demo just loaded and run for 0.1 s. Within a test, each check sees the state
 * the earlier commands left.
 */
using Xunit;

public class DemoTests
{
	readonly Play play = new Play();

	public DemoTests()
	{
		play.Run("load Demo", "wait 0.1");
	}

	[Fact]
	public void QPlaysTheTexturesForwardOnceAndEBack()
	{
		Assert.Contains("g_diffuseTex frame7", play.Run("press Q", "wait 1", "show Wall"));
		Assert.Contains("g_diffuseTex frame3", play.Run("press E", "wait 0.45", "show Wall"));
		Assert.Contains("g_diffuseTex frame0", play.Run("wait 1", "show Wall"));
	}

	[Fact]
	public void KeysSetTheLightingModes()
	{
		Assert.Contains("g_diffuseMethod 2", play.Run("press X", "show Wall"));
		Assert.Contains("g_diffuseMethod 0", play.Run("press Z", "show Wall"));
		Assert.Contains("g_specularMethod 3", play.Run("press C", "show Wall"));
		Assert.Contains("g_specularMethod 4", play.Run("press V", "show Wall"));
		Assert.Contains("g_specularMethod 5", play.Run("press B", "show Wall"));
	}

	[Fact]
	public void OpacityStaysWithinZeroToOneAndTheLightMoves()
	{
		Assert.Contains("_Opacity 1", play.Run("hold M 1", "show Wall"));
		Assert.Contains("_Opacity 0.75", play.Run("hold N 0.5", "show Wall"));
		// EndsWith rather than Contains, because _Opacity 0 is also the start of _Opacity 0.75.
		Assert.EndsWith("_Opacity 0", play.Run("hold N 3", "show Wall").TrimEnd());
		Assert.Contains("position (-4, 5, 0)", play.Run("hold V 0.5", "show Light"));
		Assert.Contains("position (4, 5, 0)", play.Run("hold B 1", "show Light"));
	}

	[Fact]
	public void NumberKeysAskForTheBuildScenes()
	{
		string[] scenes = { "Demo", "MenuPage", "LevelComplete", "LevelFail", "Loading" };
		for (int key = 1; key <= 5; key++)
		{
			string output = play.Run("load Demo", "press Alpha" + key);
			// Key n asks for build index n - 1. Frames prints LoadLevel with that index, then Load
			// prints the scene name. Carriage returns are removed so the \n match holds whatever
			// the line ending.
			Assert.Contains("LoadLevel " + (key - 1) + "\nloaded " + scenes[key - 1], output.Replace("\r", ""));
		}
	}

	[Fact]
	public void MouseTurnsTheViewWithPitchClamped()
	{
		Assert.Contains("angles (0, 15, 0)", play.Run("mouse 1 0", "show Camera"));
		// The second turn builds on the first: yaw stays 15, and 300 is -60 written in the 0..360
		// range.
		Assert.Contains("angles (300, 15, 0)", play.Run("mouse 0 10", "show Camera"));
	}

	[Fact]
	public void ArrowsMoveAlongTheObjectsOwnAxesAndKeysTurnIt()
	{
		Assert.Contains("position (2, 1, 0)", play.Run("hold RightArrow 1", "show Plane"));
		Assert.Contains("angles (0, 0, 90)", play.Run("hold I 1", "show Plane"));
		Assert.Contains("position (2, 3, 0)", play.Run("hold RightArrow 1", "show Plane"));
		Assert.Contains("angles (0, 0, 0)", play.Run("hold K 1", "show Plane"));
		Assert.Contains("angles (45, 0, 0)", play.Run("hold J 0.5", "show Plane"));
		Assert.Contains("angles (0, 0, 0)", play.Run("hold L 0.5", "show Plane"));
	}

	[Fact]
	public void TransitionStepsTheWallToTheFrameForTheFraction()
	{
		// With 10 frames, t = 0.5 aims at (int)(0.5 * 9) = 4. Then t = 0 aims at frame 0, starting
		// from frame 4.
		Assert.Contains("transition at frame 4 of 10 after 0.8 s", play.Run("transition 0.5 2"));
		Assert.Contains("transition at frame 0 of 10 after 0.8 s", play.Run("transition 0 2"));
	}
}
