// The splash and the main menu: one test a job, then the rules they rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Each Fact drives the game through Play: Run starts example.dll in its own process, with the
/// prefs text as its PlayerPrefs file, so those tests share no saved state. Only the first test
/// runs scenes in this process through Host.
/// </summary>
public class MenuTests
{
	[Fact]
	public void Splash_SliderFollowsTheLoadingThenTheMenuOpens()
	{
		// The variable is process-wide. The CollectionBehavior attribute in Play.cs keeps tests
		// from running at the same time, so no other test runs while it is set.
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", Path.GetTempFileName());
		Scenes.Register();
		Host.Load(0);
		Host.Run(1);
		Assert.Contains("Slider value=0.20", Host.Show());
		// After 1 + 3.6 = 4.6 seconds in all, the splash has loaded scene index 1. The second case
		// below waits the same 4.6 seconds.
		Host.Run(3.6f);
		Assert.Equal(1, Application.loadedLevel);

		// As a level-loading panel (no splash flag), started while paused: it sets the level, restarts time and
		// loads no menu.
		Host.Load(0);
		// The flag is cleared after Load, so this instance runs the level-loading path instead of
		// the splash path.
		UnityEngine.Object.FindObjectOfType<LoadLevel_splashScript>().is_splash = false;
		// Pausing first lets the test see that time is set back to 1.
		Time.timeScale = 0;
		// The level goes in as the string "3", and MainMenu.CurrentLevel is expected to hold the
		// int 3.
		Host.Call("pass_loading_level", "3");
		Host.Run(4.6f);
		Assert.Equal(3, MainMenu.CurrentLevel);
		Assert.Equal(1, Time.timeScale);
		// The loaded level stays 0: this path loads no scene within the wait.
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("Slider", Host.Show());

		Host.Load(0);
		// Starts the coroutine by name with no argument; within 2.1 seconds scene index 1 must be
		// loaded.
		Host.Call("loading_menu_corotine", null);
		Host.Run(2.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MenuStart_ShowsSavedProgress()
	{
		// Prefs lines read type, key, value. The second "show" comes after career and then Lback.
		// With levels 15 and star15 2, Page 2 opens on Level 16 with two full stars and one empty,
		// and Level 17 stays locked.
		string screen = Screens(Run("int lives 3\nint coins 700\nint levels 15\nint star0 3\nint star15 2\nint bikes 2\n",
			ToMenu, "show", "call MainMenuButtons career", "call MainMenuButtons Lback", "show"))[1];
		Assert.Contains("Lives \"3 Lives\"", screen);
		Assert.Contains("Coins \"700\"", screen);
		Assert.Contains("BikePlatform\n  Bike 2\n", screen);
		Assert.Contains("Page 2\n      Level 16 [button]\n        Star sprite=StarFull\n        Star sprite=StarFull\n        Star sprite=StarEmpty\n      Level 17 [button off]\n      Level 18", screen);
		Assert.DoesNotContain("Page 1", screen);
	}

	[Fact]
	public void Hints_ChangeEveryThreeSecondsAndEachShows()
	{
		// Sixty rounds of a 3-second wait and a show cover 180 seconds, so each of the four hints
		// must appear at least once.
		string output = Run("", [ToMenu, .. Enumerable.Repeat(new[] { "wait 3", "show" }, 60).SelectMany(c => c)]);
		Assert.All(new[] { "Lean back", "Collect all", "A checkpoint", "Keep clear" }, hint => Assert.Contains("Hint \"" + hint, output));
	}

	[Fact]
	public void MenuButtons_OpenTheirPanelsAndBackCloses()
	{
		// Five shows would give six parts. Only five parts come back, so nothing printed after
		// quitYes, and the last part holds Application.Quit.
		string output = Run("", ToMenu, "call MainMenuButtons career", "show", "key Escape", "call MainMenuButtons setting", "show",
			"call MainMenuButtons back", "call MainMenuButtons quit", "show", "key Escape", "show", "call MainMenuButtons quitYes", "show");
		var screens = Screens(output);
		Assert.Contains("BackText \"LEVELS\"\n", screens[0]);
		Assert.Contains("LevelSelectionPanel", screens[0]);
		Assert.Contains("BackText \"Setting\"", screens[1]);
		Assert.Contains("SettingPanel", screens[1]);
		Assert.Contains("QuitPanel", screens[2]);
		Assert.DoesNotContain("NewGamePanel", screens[2]);
		Assert.DoesNotContain("QuitPanel", screens[3]);
		Assert.Contains("NewGamePanel", screens[3]);
		Assert.Contains("Application.Quit", screens[4]);
		Assert.Equal(5, screens.Length);
	}

	[Fact]
	public void Settings_ToggleAndSaveMusicAndControl()
	{
		string output = Run("string control true\n", ToMenu, "call MainMenuButtons setting", "call MainMenuButtons control",
			"call MainMenuButtons music", "show", "prefs");
		// The string pref "true" flips to "false" and Gravity becomes the choice. Music is saved
		// as the int 1 while its sprite shows MusicOff.
		Assert.Contains("Handle [button off]\n    Gravity [button]\n    HandleChosen\n    music [button] sprite=MusicOff\n", output);
		Assert.Contains("control = false\n", output);
		Assert.Contains("music = 1\n", output);
	}

	[Fact]
	public void Garage_BrowsesBuysAndSelects()
	{
		// From the start bike, prevB reaches Bike 2 at 1000. With 600 coins the purchase shows
		// NotEnoughCoins and LockedText, both gone after 1.1 seconds. Bike 1 then costs 500 (600 →
		// 100), and select saves bikes = 1.
		var screens = Screens(Run("int coins 600\n", ToMenu, "call MainMenuButtons garage", "call MainMenuButtons prevB", "show",
			"call MainMenuButtons purchase", "show", "wait 1.1", "show",
			"call MainMenuButtons prevB", "call MainMenuButtons purchase", "show", "call MainMenuButtons select", "prefs"));
		Assert.Contains("Bike 2 name\n    nextB [button]\n    prevB [button]\n    select [button off]\n    purchase [button]\n      Price \"1000\"\n", screens[0]);
		Assert.Contains("NotEnoughCoins\n    LockedText\n", screens[1]);
		Assert.DoesNotContain("NotEnoughCoins", screens[2]);
		Assert.DoesNotContain("LockedText", screens[2]);
		Assert.Contains("Coins \"100\"", screens[3]);
		Assert.Contains("Bike 1 name\n    nextB [button]\n    prevB [button]\n    select [button]\n", screens[3]);
		Assert.Contains("bike1 = 1\nbikes = 1\ncoins = 100\n", screens[4]);
	}

	[Fact]
	public void Garage_BrowsesOnFromTheSavedBike()
	{
		// The garage opens on the saved bike 1, so nextB lands on bike 2 at its price of 1000.
		string screen = Screens(Run("int bikes 1\n", ToMenu, "call MainMenuButtons garage", "call MainMenuButtons nextB", "show"))[0];
		Assert.Contains("Bike 2 name", screen);
		Assert.Contains("Price \"1000\"", screen);
	}

	[Fact]
	public void MenuRewards_GiveCoinsAndLives()
	{
		// Coins go from 50 to 250 and lives from 2 to 3. NoVideo appears after rewardFail and is
		// gone after close; the last part shows the saved values.
		var screens = Screens(Run("int coins 50\nint lives 2\n", ToMenu, "call MainMenuButtons reward", "call ExtraLife", "call rewardCoins",
			"call rewardFail", "show", "call MainMenuButtons close", "show", "prefs"));
		Assert.Contains("ad: menu video", screens[0]);
		Assert.Contains("Coins \"250\"", screens[0]);
		Assert.Contains("Lives \"3 Lives\"", screens[0]);
		Assert.Contains("NoVideo", screens[0]);
		Assert.DoesNotContain("NoVideo", screens[1]);
		Assert.Contains("coins = 250\nlives = 3\n", screens[2]);
	}

	[Fact]
	public void PurchasesAndLinks_StoreAnswersUnpaidSoAdsStay()
	{
		// The purchase is reported unpaid, so Removeads is never saved. The interstitial is
		// searched for only after "not paid", so a later level selection still shows one.
		string output = Run("", ToMenu, "call Removeads", "call shareBtnClicked", "call moreBtnClicked", "call MainMenuButtons rateUs",
			"call LevelSelection 1", "prefs");
		Assert.Contains("store: the purchase of removeads was not paid", output);
		Assert.Contains("share: ", output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=", output);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output);
		Assert.Contains("ad: interstitial", output.Substring(output.IndexOf("not paid")));
		Assert.DoesNotContain("Removeads =", output);
	}

	[Fact]
	public void LevelSelection_ShowsLoadingThenOpensTheLevel_InterstitialOnlyFirst()
	{
		string output = Run("", ToMenu, "call LevelSelection 3", "show", "wait 5", "show", "call GameButtonDesign home", ToMenu, "show",
			"call LevelSelection 2", "wait 5", "show");
		var screens = Screens(output);
		Assert.Contains("LoadingPanel", screens[0]);
		Assert.Contains("Level 3\n", screens[1]);
		Assert.Contains("LevelSelectionPanel", screens[2]);
		Assert.Contains("Level 2\n", screens[3]);
		// Two parts from the split mean exactly one interstitial across both level selections.
		Assert.Equal(2, output.Split("ad: interstitial").Length);
	}

	[Theory]
	[InlineData(0, "3")]
	[InlineData(1, "5")]
	[InlineData(2, "9")]
	public void LivesPerBike_AddSavedLives(int bike, string lives)
	{
		// Going by the test name, each bike adds the saved single life, so bikes 0, 1 and 2 bring
		// 2, 4 and 8 of their own.
		string screen = Screens(Level("int lives 1\nint bikes " + bike + "\n", 1, "show"))[0];
		Assert.Contains("Lives \"" + lives + "\"", screen);
		Assert.Contains("Bike " + bike + " #OurPlayer", screen);
	}

	[Fact]
	public void QuitAds_RotateAndWrapAfterFour()
	{
		// Each round opens the quit prompt and closes it again after 0.3 seconds. Three rounds
		// save QuitAdsShow = 3, and a fourth wraps it to 0.
		string[] back = { "key Escape", "wait 0.3", "key Escape" };
		Assert.Contains("QuitAdsShow = 3\n", Run("", [ToMenu, .. back, .. back, .. back, "prefs"]));
		Assert.Contains("QuitAdsShow = 0\n", Run("", [ToMenu, .. back, .. back, .. back, .. back, "prefs"]));
	}
}
