using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays a level as the example's start does, and reads the lines that its frames write.</summary>
public class LevelTests {
	/// <summary>
	/// Tests that need other statics or another screen size assign a new Level before playing.
	/// </summary>
	Level level = new Level(800, 480);

	string Play (params string[] commands) {
		// Each call gets a fresh writer, so the text holds only the lines of these commands'
		// frames. Run's result is ignored here.
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach (string command in commands)
			level.Run(command);
		return output.ToString();
	}

	/// <summary>
	/// Splitting gives one more piece than there are matches: "a x b x" split on "x" gives three
	/// pieces, so 2.
	/// </summary>
	static int Count (string text, string part) {
		return text.Split(part).Length - 1;
	}

	[Fact]
	public void HudStartsAfreshAndShowsTimeTargetHealthAndButtons () {
		// These statics are set to other values before the build; the asserts that follow check
		// that the HUD's start resets them (h01 and Target : 0/5).
		gui_script.HEALTH = 0;
		gui_script.currentscore = 3;
		level = new Level(800, 480);
		string frame = Play("wait 9");
		foreach (string part in new[] { "Button (735, 9) 60x60 pause", "DrawTexture (10, 4) 180x39 h01", " fir", " zoom", "Time : 02:30", "Target : 0/5" })
			Assert.Contains(part, frame);
		// (10, 400) lies in no button, so nothing is pressed.
		Assert.DoesNotContain("pressed", Play("tap 10 400"));
	}

	[Fact]
	public void ZoomSliderShowsInSliderSkin () {
		Assert.Contains("VerticalSlider (720, 144) 80x96", Play("zoom"));
		Assert.Same(level.hud.SliderSkin, GUI.skin);
		// zoom flips a static flag, so a second zoom hides the slider again.
		Assert.DoesNotContain("VerticalSlider", Play("zoom"));
	}

	[Fact]
	public void PauseShowsItsDialogAndResumeAddsTheWholeSecondsPaused () {
		// (760, 40) lies in the pause button at (735, 9) 60x60, since 735 ≤ 760 < 795 and 9 ≤ 40 <
		// 69.
		string paused = Play("wait 40", "tap 760 40", "wait 12");
		foreach (string part in new[] { "Pause_Dialog", "Resume_n", "Retry_n", "Menu_n", "AdMob banner shown", "Heyzap interstitial shown" })
			Assert.Contains(part, paused);
		Assert.False(level.hud.audio.isPlaying);
		Assert.Contains("Time : 01:58", Play("tap 430 175", "wait 1"));
		Assert.Equal(172, level.hud.timeDuration);
		Assert.True(level.hud.audio.isPlaying);
	}

	[Fact]
	public void TimeOverEndsPlayAndRetryStartsTheLevelAgain () {
		// 159 seconds, then one more, run the timer out.
		string over = Play("wait 159", "wait 1");
		Assert.All(level.tagged, o => Assert.False(o.activeSelf));
		Assert.False(level.hud.audio.isPlaying);
		Assert.Contains("AdMob interstitial shown", over);
		Assert.Contains("GameOver_Dialog", over);
		Assert.Contains("Loaded scene 1: Level1", Play("tap 430 200"));
		Assert.Contains("Time : 02:39", Play("tap 10 400"));
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelAndNextLoadsIt () {
		Assert.Contains("LevelComplete_Dialog", Play("score 5", "wait 1"));
		Assert.Equal(2, PlayerPrefs.GetInt("LockedLevel2"));
		Assert.True(level.tagged[0].activeSelf);
		Assert.False(level.tagged[1].activeSelf || level.tagged[2].activeSelf);
		Assert.Contains("Loaded scene 2: Level2", Play("tap 430 175"));
	}

	[Fact]
	public void CrashEndsPlayAndMenuLoadsTheMenu () {
		// Health 0 draws h12 at once; the game-over dialog comes on the next frame.
		Assert.Contains("DrawTexture (10, 4) 180x39 h12", Play("health 0"));
		Assert.Contains("GameOver_Dialog", Play("wait 1"));
		Assert.All(level.tagged, o => Assert.False(o.activeSelf));
		Assert.False(level.hud.audio.isPlaying);
		// Menu loads scene 0, which Frame treats as the end, so Run returns false.
		Assert.False(level.Run("tap 430 325"));
		Assert.Equal("manue", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(111, "h01")]
	[InlineData(95, "h03")]
	[InlineData(11, "h11")]
	[InlineData(1, "h11")]
	[InlineData(0, "h12")]
	public void HealthBarDrawsTheTextureOfTheHealthAndOnlyZeroKills (int health, string texture) {
		Assert.Contains("DrawTexture (10, 4) 180x39 " + texture, Play("health " + health));
		Assert.Equal(health <= 0, gui_script.kill);
	}

	[Theory]
	[InlineData("tap 760 40", "tap 430 275", 1)]
	[InlineData("tap 760 40", "tap 430 375", 0)]
	[InlineData("score 5", "tap 430 375", 1)]
	[InlineData("score 5", "tap 430 275", 0)]
	[InlineData("health 0", "tap 430 200", 1)]
	[InlineData("wait 160", "tap 430 325", 0)]
	public void DialogButtonsRestartTheLevelOrLoadTheMenu (string end, string tap, int scene) {
		Assert.Contains("Loaded scene " + scene + ":", Play(end, "wait 1", tap));
	}

	[Fact]
	public void LevelCompleteUnlocksTheLevelAfterTheLoadedOne () {
		// The load is queued; the next frame's EndFrame loads Level3 and Frame rebuilds the scene.
		Application.LoadLevel(3);
		Play("wait 1", "score 5", "wait 1");
		Assert.Equal(4, PlayerPrefs.GetInt("LockedLevel4"));
	}

	[Fact]
	public void HudScalesToTheScreen () {
		level = new Level(1600, 960);
		Assert.Contains("Button (1470, 19) 120x120 pause", Play("wait 1"));
		Assert.Equal(44, level.hud.labels.fontSize);
	}

	[Theory]
	[InlineData(150, "02:30")]
	[InlineData(59, "00:59")]
	[InlineData(600, "10:00")]
	public void FormatTimeGivesMinutesAndSeconds (int seconds, string text) {
		Assert.Equal(text, TimerFormat.FormatTime(seconds));
	}

	[Fact]
	public void EachDialogShowsTheBannerAndOneInterstitialAndPauseAHeyzapOne () {
		// Frames after the game-over dialog appears still write "banner shown" and "interstitial
		// shown" only once. The banner writes only on a change of visibility, and an interstitial
		// stays unloaded once shown.
		string over = Play("wait 160", "wait 1", "wait 1", "wait 1");
		Assert.Equal(1, Count(over, "AdMob banner shown"));
		Assert.Equal(1, Count(over, "AdMob interstitial shown"));
		string retry = Play("tap 430 200");
		Assert.Contains("AdMob banner hidden", retry);
		// Retry hides the banner, and HideBanner loads a new interstitial.
		Assert.Contains("AdMob interstitial loaded", retry);
		Assert.Equal(1, Count(Play("wait 160", "wait 1", "wait 1"), "AdMob interstitial shown"));
		Assert.Contains("Heyzap interstitial shown", Play("tap 430 200", "tap 760 40", "wait 1"));
	}

	[Fact]
	public void WaterTilesRenderAReflectionFromTheMirroredCamera () {
		string frames = Play("wait 1", "wait 1");
		// Two frames times two tiles gives 4. The camera at y 10, mirrored through tiles at y 1,
		// is at 2·1 − 10 = −8, and its forward y turns from −0.71 to 0.71.
		Assert.Equal(4, Count(frames, "Render Reflection Main Camera at (0, -8, -10) forward (0, 0.71, 0.71)"));
		// The reflection camera is made once and reused.
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "Reflection Main Camera");
		Assert.Equal(DepthTextureMode.Depth, level.mainCamera.depthTextureMode);
	}

	[Fact]
	public void UnparentedTileUsesItsOwnComponentsAndATileWithNoneDoesNothing () {
		// This tile sits on the object that holds the water components itself.
		GameObject water = new GameObject("Water");
		water.AddComponent<PlanarReflection>();
		water.AddComponent<WaterBase>();
		WaterTile own = water.AddComponent<WaterTile>();
		WaterTile bare = new GameObject("Bare").AddComponent<WaterTile>();
		Camera.current = new GameObject("Camera").AddComponent<Camera>();
		own.Start();
		bare.Start();
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		bare.OnWillRenderObject();
		// A tile with no water components renders nothing and leaves depth off.
		Assert.Equal("", output.ToString());
		Assert.Equal(DepthTextureMode.None, Camera.current.depthTextureMode);
		own.OnWillRenderObject();
		Assert.StartsWith("Render Reflection Camera at", output.ToString());
		Assert.Equal(DepthTextureMode.Depth, Camera.current.depthTextureMode);
	}

	[Fact]
	public void WaterAtLowQualityLeavesTheCameraDepthOff () {
		// At Low, WaterBase leaves the camera's depth mode unchanged.
		level.tiles[0].waterBase.waterQuality = WaterQuality.Low;
		Play("wait 1");
		Assert.Equal(DepthTextureMode.None, level.mainCamera.depthTextureMode);
	}
}
