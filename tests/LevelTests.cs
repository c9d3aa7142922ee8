// The level: one test a job, then the rules they rest on.
using Xunit;
using static Play;

public class LevelTests
{
	/// <summary>
	/// How show lists bike 0: its name, then # and its tag, as the scene builder gives them.
	/// </summary>
	const string Bike = "Bike 0 #OurPlayer";

	[Fact]
	public void LevelStart_FloorBikeCountdownSignalAndTimer()
	{
		// Screens are taken 5, 6, 6.6, 7, 8 and 69 seconds after the level call: the countdown
		// steps 3, 2, 1, GO!, then it is gone, the signal is green, and the race timer, shown at
		// 00:00, passes a minute.
		var screens = Screens(Run("int lives 1\n", ToMenu, "call LevelSelection 2", "wait 5", "show", "wait 1", "show", "wait 0.6", "show",
			"wait 0.4", "show", "wait 1", "show", "wait 61", "show"));
		Assert.Contains("Floor 0 #Ground", screens[0]);
		Assert.DoesNotContain("Fog", screens[0]);
		Assert.DoesNotContain("Snow", screens[0]);
		Assert.Contains("  Level 2\n", screens[0]);
		// -47 is the start x; a continue without a checkpoint and a restart both put the bike back
		// there.
		Assert.Contains(Bike + " at (-47.00, 0.00, 0.00)", screens[0]);
		Assert.Contains("Countdown \"3\"", screens[0]);
		Assert.Contains("Countdown \"2\"", screens[1]);
		Assert.Contains("Countdown \"1\"", screens[2]);
		Assert.Contains("Countdown \"GO!\"", screens[3]);
		Assert.DoesNotContain("Countdown", screens[4]);
		Assert.Contains("Signal material=SignalGreen", screens[4]);
		Assert.Contains("HUD\n    RaceTime \"00:00\"\n    Lives \"3\"", screens[4]);
		Assert.Contains("RaceTime \"01:0", screens[5]);
	}

	[Fact]
	public void Riding_ButtonsMoveBrakeLeanJumpAndBoost()
	{
		// With mass 1, power 12 takes the bike past -45 in a second; brake drag 4 scales the speed
		// by 1 - 4dt each step, so the second braked second gains under 0.5; the left button held
		// 0.5 s at leanSpeed 90 gives 45 degrees; the jump impulse 6 lifts it over 0.3 and the
		// boost impulse 8 pushes it over 0.5, each in 0.1 s.
		var screens = Screens(Level("", 1, "call AccButton true", "wait 1", "show", "call AccButton false", "call BrakeingButton true", "wait 1", "show",
			"wait 1", "show", "call BrakeingButton false", "call LeftButton true", "wait 0.5", "call LeftButton false", "call JumpButton", "wait 0.1", "show",
			"call NosButton", "wait 0.1", "show"));
		Assert.True(At(screens[0], Bike) > -45);
		Assert.Contains("Wheel 1 rot (10.00, 0.00, 0.00)", screens[0]);
		Assert.True(At(screens[1], Bike) > At(screens[0], Bike));
		Assert.True(At(screens[2], Bike) - At(screens[1], Bike) < 0.5f);
		Assert.Contains("rot (0.00, 0.00, 45.00)", screens[3]);
		Assert.True(At(screens[3], Bike, 1) > 0.3f);
		Assert.True(At(screens[4], Bike) - At(screens[3], Bike) > 0.5f);
	}

	[Fact]
	public void Tilt_LeansTheBikeWhenChosen()
	{
		// With control true the device tilt replaces the buttons, so LeftButton does nothing; tilt
		// 1 gives a lean of -1, and -45 degrees in 0.5 s wraps to 315.
		string screen = Screens(Level("string control true\n", 1, "call LeftButton true", "tilt 1", "wait 0.5", "show"))[0];
		Assert.Contains("rot (0.00, 0.00, 315.00)", screen);
	}

	[Fact]
	public void FansLiftAndPushBack_PipesTurnSeeThroughUntilTheRearWheelLeaves()
	{
		// The pipe stays see-through after the front wheel leaves and turns solid only once the
		// rear wheel has left as well.
		var screens = Screens(Level("", 1, "touch \"front wheel\" fan", "wait 0.1", "show", "leave \"front wheel\" fan",
			"touch \"rear wheel\" fan2", "wait 0.1", "leave \"rear wheel\" fan2", "show",
			"touch \"front wheel\" pipe", "touch \"rear wheel\" pipe", "leave \"front wheel\" pipe", "show", "leave \"rear wheel\" pipe", "show"));
		Assert.True(At(screens[0], Bike, 1) > 0.1f);
		Assert.True(At(screens[1], Bike) < -49);
		Assert.Contains("pipe #pipe at (20.00, 0.00, 0.00) material=PipeSeeThrough", screens[2]);
		Assert.Contains("pipe #pipe at (20.00, 0.00, 0.00) material=PipeSolid", screens[3]);
	}

	[Fact]
	public void Stars_CollectedWithSoundSmokeAndMarkerHidden()
	{
		// The smoke moves to star1's spot at (-30, 2); level 1's best stars are saved under star0,
		// as in the finish test.
		var screens = Screens(Level("", 1, "touch \"rear wheel\" star1", "show", "wait 0.1", "show", "touch BikeBody Finish", "wait 2.1", "prefs"));
		Assert.DoesNotContain("star1 #star1", screens[0]);
		Assert.Contains("StarSound (playing)", screens[0]);
		Assert.Contains("CoinSmoke at (-30.00, 2.00, 0.00) (playing)", screens[0]);
		Assert.DoesNotContain("Star1Marker", screens[1]);
		Assert.Contains("Star2Marker", screens[1]);
		Assert.Contains("star0 = 1\n", screens[2]);
	}

	[Fact]
	public void Minimap_BikeMarkerFollowsTheBike()
	{
		string screen = Screens(Level("", 1, "call AccButton true", "wait 1", "show"))[0];
		Assert.Equal(At(screen, Bike), At(screen, "BikeMarker"));
		Assert.True(At(screen, "BikeMarker") > -45);
	}

	[Fact]
	public void LooseGround_FallsAfterAWheelHitsItThenIsGone()
	{
		var screens = Screens(Level("", 1, "touch \"front wheel\" \"loose ground\"", "wait 0.3", "show", "wait 0.2", "show", "wait 2", "show"));
		Assert.Contains("loose ground #Ground at (0.00, 1.00, 0.00)", screens[0]);
		Assert.True(At(screens[1], "loose ground") < 1);
		Assert.DoesNotContain("loose ground", screens[2]);
	}

	[Fact]
	public void Mine_ExplodesFailsAndNoButtonMovesTheBikeUntilTheNextTry()
	{
		// After the mine, neither the accelerate button nor a jump moves the bike from -47; a
		// continue resets the crash, so the same button moves it again.
		var screens = Screens(Level("", 1, "touch OurPlayer mine", "show", "call AccButton true", "call JumpButton", "wait 1", "show",
			"call GameButtonDesign continue", "wait 0.1", "call AccButton true", "wait 1", "show"));
		Assert.Contains("explosion", screens[0]);
		Assert.Contains("Explosion (playing)", screens[0]);
		Assert.Contains("LevelFailPanel", screens[1]);
		Assert.Contains(Bike + " at (-47.00, 0.00, 0.00)", screens[1]);
		Assert.True(At(screens[2], Bike) > -45);
	}

	[Fact]
	public void Crash_BodyOnTheGroundFailsHalfASecondLater()
	{
		// The crowd sound is heard at once, while the fail panel appears between 0.4 and 0.6
		// seconds after the body touches the ground.
		var screens = Screens(Level("", 1, "touch BikeBody Ground", "wait 0.4", "show", "wait 0.2", "show"));
		Assert.DoesNotContain("LevelFailPanel", screens[0]);
		Assert.Contains("sound: Crowd", screens[0]);
		Assert.Contains("LevelFailPanel\n    home", screens[1]);
	}

	[Fact]
	public void ContinueKeepsStarsOnlyFromACheckpoint_RestartClearsBoth()
	{
		// The first continue has no checkpoint, so star1 comes back and the bike returns to -47;
		// after the checkpoint at x 40 the star and its marker stay taken, and a restart brings
		// back both.
		var screens = Screens(Level("", 1, "touch \"rear wheel\" star1", "touch OurPlayer mine", "wait 0.6", "call GameButtonDesign continue", "wait 0.1", "show",
			"touch BikeBody checkpoint", "touch \"rear wheel\" star1", "touch OurPlayer mine", "wait 0.6", "call GameButtonDesign continue", "wait 0.1", "show",
			"call GameButtonDesign restart", "wait 0.1", "show"));
		Assert.Contains("star1 #star1", screens[0]);
		Assert.Contains(Bike + " at (-47.00", screens[0]);
		Assert.DoesNotContain("star1 #star1", screens[1]);
		Assert.DoesNotContain("Star1Marker", screens[1]);
		Assert.Contains(Bike + " at (40.00", screens[1]);
		Assert.Contains("star1 #star1", screens[2]);
		Assert.Contains(Bike + " at (-47.00", screens[2]);
	}

	[Fact]
	public void Finish_CompletesSavesStarsAndUnlocksTheNextLevel()
	{
		// The complete panel appears between 1.9 and 2.1 seconds; next opens the level selection
		// with two of level 1's stars filled and level 2 interactable, and levels 1 and star0 2
		// are saved.
		var screens = Screens(Level("", 1, "touch \"rear wheel\" star1", "touch \"rear wheel\" star2", "touch BikeBody Finish", "wait 1.9", "show",
			"wait 0.2", "show", "call GameButtonDesign next", "wait 0.1", "show", "prefs"));
		Assert.DoesNotContain("LevelCompletePanel", screens[0]);
		Assert.Contains("sound: Crowd", screens[0]);
		Assert.Contains("LevelCompletePanel", screens[1]);
		Assert.Contains("  LevelSelectionPanel\n    Page 1\n      Level 1 [button]\n        Star sprite=StarFull\n        Star sprite=StarFull\n        Star sprite=StarEmpty\n      Level 2 [button]\n", screens[2]);
		Assert.Contains("levels = 1\nstar0 = 2\n", screens[3]);
	}

	[Fact]
	public void BestStarsAndUnlockedLevels_AreNeverLowered()
	{
		// Finishing level 1 with no stars leaves the larger saved star0 2 and levels 5 as they
		// were.
		string output = Level("int star0 2\nint levels 5\n", 1, "touch BikeBody Finish", "wait 2.1", "prefs");
		Assert.Contains("levels = 5\nstar0 = 2\n", output);
	}

	[Fact]
	public void Pause_StopsTimeOnlyAfterTheAds_ResumeAndBHideHud()
	{
		// While paused the bike moves under 3 in 2 s, against over 10 in the 1 s after resuming;
		// one pause counts gameAdsValue to 1, and B hides the HUD.
		var screens = Screens(Level("", 1, "call AccButton true", "wait 1", "key Escape", "wait 0.1", "show", "wait 2", "show",
			"key Escape", "wait 1", "show", "key B", "show", "prefs"));
		Assert.Contains("LevelPausePanel", screens[0]);
		Assert.DoesNotContain("HUD", screens[0]);
		Assert.Contains("ad: interstitial", screens[0]);
		Assert.True(At(screens[1], Bike) - At(screens[0], Bike) < 3);
		Assert.Contains("HUD", screens[2]);
		Assert.True(At(screens[2], Bike) - At(screens[1], Bike) > 10);
		Assert.DoesNotContain("HUD", screens[3]);
		Assert.Contains("gameAdsValue = 1\n", screens[4]);
	}

	[Fact]
	public void PauseAds_RotateAndWrapAfterFour()
	{
		// Each pause adds one to gameAdsValue: three pauses save 3, and a fourth wraps it to 0.
		string[] pause = { "key Escape", "wait 0.3", "key Escape" };
		Assert.Contains("gameAdsValue = 3\n", Level("", 1, [.. pause, .. pause, .. pause, "prefs"]));
		Assert.Contains("gameAdsValue = 0\n", Level("", 1, [.. pause, .. pause, .. pause, .. pause, "prefs"]));
	}

	[Fact]
	public void LevelRewards_VideoGivesContinueBack_NoLivesShowZero_InappGivesTen()
	{
		// After two continues the third fail offers only the video; watching it brings continue
		// back, rewardFail shows NoVideo, close hides it, the next continue shows Lives 0, and
		// InappReward raises lives to 10.
		string fail = "touch OurPlayer mine", wait = "wait 0.6", carryOn = "call GameButtonDesign continue";
		var screens = Screens(Level("", 1, fail, wait, carryOn, "wait 4", fail, wait, carryOn, "wait 4", fail, wait, "show",
			"call GameButtonDesign watchvideo", "show", "call rewardFail", "show", "call GameButtonDesign close", "show",
			carryOn, "wait 4", "show", "call InappReward", "wait 4", "show", "prefs"));
		Assert.Contains("watchvideo", screens[0]);
		Assert.DoesNotContain("continue", screens[0]);
		Assert.Contains("ad: rewarded video", screens[1]);
		Assert.Contains("continue", screens[1]);
		Assert.DoesNotContain("watchvideo", screens[1]);
		Assert.Contains("NoVideo", screens[2]);
		Assert.DoesNotContain("NoVideo", screens[3]);
		Assert.Contains("Lives \"0\"", screens[4]);
		Assert.Contains("Lives \"10\"", screens[5]);
		Assert.Contains("lives = 10\n", screens[6]);
	}

	[Fact]
	public void Sound_SavedTogglesSilenceMusicAndEffects()
	{
		string output = Run("", ToMenu, "call ToggleSaveSoundEffectsSettings", "call ToggleSaveBackgroundSoundSettings", "call LevelSelection 1",
			"wait 8", "touch BikeBody Finish", "wait 2.1", "show", "prefs");
		// Only the output from the first Currentlives on is checked, which leaves the menu's own
		// lines out.
		string level = output.Substring(output.IndexOf("Currentlives"));
		Assert.DoesNotContain("sound: Crowd", level);
		Assert.Contains("2 Level ==\nMusic\n", level);
		Assert.Contains("BackgroundSound = 0\nSFX = 0\n", level);
	}

	[Fact]
	public void Camera_TurnsWithTheMouseAndClampsPitch()
	{
		// Pitch 300 is -60 after the wrap into 0..360; Mouse X at 1 for 0.1 s turns the camera to
		// a yaw of 75.
		string screen = Screens(Level("", 1, "axis \"Mouse X\" 1", "wait 0.1", "axis \"Mouse X\" 0", "axis \"Mouse Y\" 10", "wait 0.1", "show"))[0];
		Assert.Contains("Main Camera rot (300.00, 75.00, 0.00)", screen);
	}
}
