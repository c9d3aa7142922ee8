// The three scenes in build order, built in code with just the objects, names, tags, children and fields that
// the game's scripts look up. Art is blank: named, empty sprites, materials and clips.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The builders only create objects: the GameObject constructor adds each new one to Host.objects,
/// and the scripts' public fields are set directly on the components.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("Splash", Splash);
		Host.RegisterScene("MainMenu", Menu);
		Host.RegisterScene("Level", Level);
	}

	/// <summary>
	/// The parent is set before the position, and the parent setter keeps the world position, so x
	/// and y are world coordinates: a marker made under Minimap with y -10 sits at world y -10.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (tag != null) go.tag = tag;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		go.SetActive(active);
		return go;
	}

	static Text Label(string name, GameObject parent, string text = "")
	{
		var label = Obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static Button Btn(string name, GameObject parent, bool interactable = true, bool active = true)
	{
		var button = Obj(name, parent, active).AddComponent<Button>();
		button.interactable = interactable;
		return button;
	}

	/// <summary>
	/// Trigger by default; floors, the loose ground, the bikes and their wheels pass false for
	/// solid colliders, while stars, fans, pipes, mines, checkpoints, the finish and the bike body
	/// stay triggers.
	/// </summary>
	static GameObject Touchable(GameObject go, bool trigger = true)
	{
		go.AddComponent<Collider>().isTrigger = trigger;
		return go;
	}

	/// <summary>
	/// A blank asset that holds only its name, which is what the show listing prints, e.g.
	/// material=SignalGreen.
	/// </summary>
	static T Art<T>(string name) where T : Object, new() { return new T { name = name }; }

	/// <summary>Background music and effects, with the sound settings.</summary>
	static void Sound()
	{
		var go = Obj("Music");
		go.AddComponent<AudioSource>();
		go.AddComponent<PlaySound>().CrowdSound = Art<AudioClip>("Crowd");
		go.AddComponent<MyAudioSettings>();
	}

	static void Splash()
	{
		var loading = Obj("Loading", Obj("Canvas"));
		var loader = loading.AddComponent<LoadLevel_splashScript>();
		loader.slider = Obj("Slider", loading).AddComponent<Slider>();
		loader.is_splash = true;
	}

	static void Menu()
	{
		Sound();
		var m = Obj("MenuManager").AddComponent<MainMenu>();
		var canvas = Obj("Canvas");
		m.backText = Label("BackText", canvas);
		m.coinsText = Label("Coins", canvas);
		m.LivesText = Label("Lives", canvas);
		m.hintsText = Label("Hint", canvas);
		m.temp = new[] { "Lean back to land on the rear wheel", "Collect all three stars", "A checkpoint keeps your place", "Keep clear of the mines" };

		m.NewGamePanel = Obj("NewGamePanel", canvas);
		// Ten buttons in this order, then the hidden NoVideo notice, which becomes child 10 of the
		// panel.
		foreach (var n in new[] { "career", "garage", "setting", "quit", "share", "more", "rateUs", "Removeads", "reward", "ExtraLife" })
			Btn(n, m.NewGamePanel);
		Obj("NoVideo", m.NewGamePanel, false);

		m.LevelSelctionPanel = Obj("LevelSelectionPanel", canvas, false);
		m.LevelStarSprite = new[] { Art<Sprite>("StarEmpty"), Art<Sprite>("StarFull") };
		// Two pages of 15 level buttons, levels 1 to 30, and only page 1 starts active; each
		// button starts not interactable with three empty stars, and p 1, i 0 names Level 16.
		m.LevelChildSelctionPanel = new GameObject[2];
		for (int p = 0; p < 2; p++)
		{
			var page = m.LevelChildSelctionPanel[p] = Obj("Page " + (p + 1), m.LevelSelctionPanel, p == 0);
			for (int i = 0; i < 15; i++)
			{
				var level = Btn("Level " + (p * 15 + i + 1), page, false).gameObject;
				for (int s = 0; s < 3; s++) Obj("Star", level).AddComponent<Image>().sprite = m.LevelStarSprite[0];
			}
		}
		Btn("Lback", m.LevelSelctionPanel);

		// The garage is the store panel: child 0 the bikes' names, 3 select, 4 purchase with its price, 5 the
		// "not enough coins" notice.
		var garage = m.garagePanel = m.StoreUpgradePanel = Obj("GaragePanel", canvas, false);
		var names = Obj("BikeNames", garage);
		// BikePlatform is made at the top level, not under the garage panel, so hiding the panel
		// does not hide the bike models.
		var platform = Obj("BikePlatform");
		m.Bikes = new GameObject[3];
		for (int b = 0; b < m.Bikes.Length; b++)
		{
			Obj("Bike " + b + " name", names, false);
			m.Bikes[b] = Obj("Bike " + b, platform, false);
		}
		Btn("nextB", garage);
		Btn("prevB", garage);
		Btn("select", garage);
		Label("Price", Btn("purchase", garage, active: false).gameObject);
		Obj("NotEnoughCoins", garage, false);
		m.LockedText = Obj("LockedText", garage, false);

		m.QuitPanel = Obj("QuitPanel", canvas, false);
		Btn("quitYes", m.QuitPanel);
		var settings = m.settingPanel = Obj("SettingPanel", canvas, false);
		m.Handle = Btn("Handle", settings);
		m.Gravity = Btn("Gravity", settings);
		m.ControlImage = new[] { Obj("HandleChosen", settings), Obj("TiltChosen", settings) };
		m.musicButton = Btn("music", settings);
		// Btn adds no Image, and Button.image reads the button's own Image, so the music button
		// gets one here for its on and off sprites.
		m.musicButton.gameObject.AddComponent<Image>();
		m.MusicOnOffSprite = new[] { Art<Sprite>("MusicOn"), Art<Sprite>("MusicOff") };
		m.LoadingPanel = Obj("LoadingPanel", canvas, false);
	}

	static void Level()
	{
		Sound();
		var g = Obj("GameManager", tag: "scripts").AddComponent<GamePlayDesign>();
		g.speed = 1;
		g.floors = new[] { Touchable(Obj("Floor 0", active: false, tag: "Ground"), false), Touchable(Obj("Floor 1", active: false, tag: "Ground"), false) };
		g.Fog = Obj("Fog");
		g.Snow = Obj("Snow");
		g.FSignal = Obj("Signal");
		// The signal starts red; SignalGreen is kept aside, and the tests expect it on the signal
		// once the countdown ends.
		g.FSignal.AddComponent<Renderer>().material = Art<Material>("SignalRed");
		g.SignalLightGreen = Art<Material>("SignalGreen");

		var canvas = Obj("Canvas");
		g.TimerText = Label("Countdown", canvas);
		g.HUD = Obj("HUD", canvas, false);
		g.GameTimerText = Label("RaceTime", g.HUD, "00:00");
		// Slot 1 stays null here and is filled by the LivesLeft label below, which is made after
		// the fail panel's four buttons so that they keep children 0 to 3.
		g.lives = new[] { Label("Lives", g.HUD), null };
		g.wheels1 = Obj("Wheel 1", g.HUD).transform;
		g.wheel2 = Obj("Wheel 2", g.HUD).transform;
		g.wheel3 = Obj("Wheel 3", g.HUD).transform;
		// Child 2 is the continue button, 3 the watch-video one, 7 the "no video" notice.
		g.LevelFailPanel = Obj("LevelFailPanel", canvas, false);
		foreach (var n in new[] { "home", "restart", "continue", "watchvideo" }) Btn(n, g.LevelFailPanel);
		g.lives[1] = Label("LivesLeft", g.LevelFailPanel);
		Btn("close", g.LevelFailPanel);
		Obj("Title", g.LevelFailPanel);
		Obj("NoVideo", g.LevelFailPanel, false);
		g.ContAndrewardVideoButton = new[] { g.LevelFailPanel.transform.GetChild(2).gameObject, g.LevelFailPanel.transform.GetChild(3).gameObject };
		g.LevelCompletePanel = Obj("LevelCompletePanel", canvas, false);
		g.LevelPausePanel = Obj("LevelPausePanel", canvas, false);

		var sources = Obj("AudioSources");
		Obj("StarSound", sources).AddComponent<AudioSource>();
		Obj("Explosion", sources).AddComponent<AudioSource>();
		Obj("CoinSmoke").AddComponent<ParticleSystem>();
		Obj("Main Camera").AddComponent<MouseLook>();
		var map = Obj("Minimap").AddComponent<CheckPointMap>();
		map.MPlayer = Obj("BikeMarker", map.gameObject, y: -10).transform;
		map.MStar1 = Obj("Star1Marker", map.gameObject, y: -10).transform;
		map.Mstar2 = Obj("Star2Marker", map.gameObject, y: -10).transform;
		map.Mstar3 = Obj("Star3Marker", map.gameObject, y: -10).transform;

		Material solid = Art<Material>("PipeSolid"), seeThrough = Art<Material>("PipeSeeThrough");
		g.LevelsToEnable = Obj("Levels");
		// Ten identical hidden levels under Levels, which sits at the origin, so these x values
		// are track positions: stars at -30, 10 and 60, fans at -20 and 85, the pipe at 20, the
		// checkpoint at 40, the mine at 70 and the finish at 100.
		for (int n = 1; n <= 10; n++)
		{
			var level = Obj("Level " + n, g.LevelsToEnable, false);
			Touchable(Obj("star1", level, tag: "star1", x: -30, y: 2));
			Touchable(Obj("star2", level, tag: "star2", x: 10, y: 4));
			Touchable(Obj("star3", level, tag: "star3", x: 60, y: 2));
			Touchable(Obj("fan", level, tag: "fan", x: -20));
			Touchable(Obj("fan2", level, tag: "fan2", x: 85));
			Touchable(Obj("pipe", level, tag: "pipe", x: 20)).AddComponent<Renderer>().material = solid;
			// FreezeAll is 126, which holds the FreezePosition bits (126 & 14 = 14), so
			// Rigidbody.Step leaves this ground in place, with no gravity, until its constraints
			// change.
			var loose = Touchable(Obj("loose ground", level, tag: "Ground", y: 1), false).AddComponent<Rigidbody>();
			loose.constraints = RigidbodyConstraints.FreezeAll;
			loose.drag = 5;
			var mine = Touchable(Obj("mine", level, x: 70));
			mine.AddComponent<landmines>();
			Obj("explosion", mine, false);
			Touchable(Obj("checkpoint", level, tag: "CheckPoint", x: 40));
			Touchable(Obj("finish", level, tag: "Finish", x: 100));
		}

		g.BikesToEnable = Obj("Bikes");
		for (int b = 0; b < 3; b++)
		{
			// Three hidden bikes tagged OurPlayer with solid colliders; each controller's body is
			// the Rigidbody added on the same line.
			var bike = Touchable(Obj("Bike " + b, g.BikesToEnable, false, "OurPlayer"), false);
			bike.AddComponent<Motorcycle_Controller>().body = bike.AddComponent<Rigidbody>();
			foreach (var n in new[] { "front wheel", "rear wheel" })
			{
				// The front wheel is at x 1 and the rear at -1, since the bike rides along +x.
				var wheel = Touchable(Obj(n, bike, x: n == "front wheel" ? 1 : -1), false).AddComponent<Wheels>();
				wheel.pipeOrigMat = solid;
				wheel.pipeTranMat = seeThrough;
			}
			// The body is a trigger one unit up carrying BodyTrigger, so its touching Ground is
			// what counts as a crash.
			Touchable(Obj("body", bike, tag: "BikeBody", y: 1)).AddComponent<BodyTrigger>();
		}
	}
}
