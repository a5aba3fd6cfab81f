// The scenes, as the engine would load them: one builder a scene the scripts load, registered by
// name with the engine stand-in. Art is blank; objects carry the names the scripts look up.
using System;
using UnityEngine;

public static class Scenes
{
	static readonly string[] missions = { "MilitaryTruckMission", "AmbulanceMission", "SchoolBusMission", "GirlSaveMission", "DoubleDeckerMission", "TouristsMission", "ResueHelicopterMission", "PoliceCarMission" };

	static GameObject Make(string name, float x, float y, Transform parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		o.AddComponent<Renderer>();
		return o;
	}

	static GameObject Button(string name, float x, float y, float width = 1.5f, float height = 0.8f, Transform parent = null)
	{
		GameObject o = Make(name, x, y, parent);
		o.transform.localScale = new Vector3(width, height, 1);
		o.AddComponent<BoxCollider>();
		return o;
	}

	static GameObject Hud(string name, float x, float y, Transform parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3(x, y, 0);
		o.AddComponent<GUITexture>();
		return o;
	}

	static void MainCamera(float size)
	{
		GameObject o = new GameObject("Main Camera");
		o.tag = "MainCamera";
		o.transform.position = new Vector3(0, 0, -10);
		o.AddComponent<Camera>().orthographicSize = size;
	}

	static T Page<T>(string name) where T : Component
	{
		MainCamera(3);
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>The background, title and bottom bar every page animates.</summary>
	static void Decor(string background, out GameObject bg, out GameObject title, out GameObject downBar)
	{
		bg = Make(background, 0, 0);
		title = Make("title", 0, 2);
		downBar = Make("downBar", 0, -2.6f);
	}

	static Texture2D[] Blank(string name)
	{
		return new[] { new Texture2D { name = name + "1" }, new Texture2D { name = name + "2" } };
	}

	public static void Register()
	{
		Engine.scenes["MenuPage"] = () => {
			MenuPage page = Page<MenuPage>("MenuPage");
			Decor("menuBg", out page._menuBg, out page._title, out page._downBar);
			page._bulletBg = Make("bulletBg", -3, 0);
			page._playBtn = Button("playbtn", 0, -1.5f);
			page._settingBtn = Button("settingbtn", 4, 0.5f);
			page._storeBtn = Button("storebtn", 4, -0.5f);
			page._moregamesBtn = Button("moregamesbtn", 4, -1.5f);
		};
		Engine.scenes["SettingPage"] = () => {
			SettingPage page = Page<SettingPage>("SettingPage");
			Decor("settingBg", out page._settingBg, out page._title, out page._downBar);
			page._soundBtn = Button("soundbtn", 2.2f, 2.5f, 1);
			page._homebtn = Button("homebtn", 3.4f, 2.5f, 1);
			page._moregamesBtn = Button("moregamesbtn", 4.6f, 2.5f, 1);
		};
		Engine.scenes["SelectLevelPage"] = () => {
			SelectLevelPage page = Page<SelectLevelPage>("SelectLevelPage");
			Decor("SLBg", out page._SLBg, out page._title, out page._downBar);
			page._homeBtn = Button("homebtn", 3.4f, 2.5f, 1);
			page._moregames = Button("moregamesbtn", 4.6f, 2.5f, 1);
			page.prewBtn = Button("PrewBtn", -4.5f, -2.2f, 1);
			page.nextBtn = Button("NextBtn", 4.5f, -2.2f, 1);
			page.levels = Make("levels", 0, 0);
			GameObject[] cards = new GameObject[9], locks = new GameObject[9];
			for (int i = 1; i <= 8; i++) {
				float x = 10 * ((i - 1) / 2) + (i % 2 == 1 ? -2.5f : 2.5f);
				cards[i] = Button("Level" + i, x, 0, 3, 2, page.levels.transform);
				if (i > 1) locks[i] = Make("lock" + i, x, 0, page.levels.transform);
			}
			page.level1 = cards[1]; page.level2 = cards[2]; page.level3 = cards[3]; page.level4 = cards[4];
			page.level5 = cards[5]; page.level6 = cards[6]; page.level7 = cards[7]; page.level8 = cards[8];
			page.lock2 = locks[2]; page.lock3 = locks[3]; page.lock4 = locks[4]; page.lock5 = locks[5];
			page.lock6 = locks[6]; page.lock7 = locks[7]; page.lock8 = locks[8];
		};
		for (int i = 0; i < missions.Length; i++) {
			int level = i + 1;
			Engine.scenes[missions[i]] = () => {
				SavingMission page = Page<SavingMission>("SavingMission");
				page.levelNum = level;
				page._helpBg = Make("helpBg", 0, 0.5f);
				page._startBtn = Button("StartBtn", 0, -2);
			};
		}
		Engine.scenes["Loading"] = () => Page<Loading>("Loading").wheelTexture = new Texture2D { name = "wheel" };
		for (int i = 1; i <= 8; i++) Engine.scenes["level" + i] = Level;
		Engine.scenes["LevelCompletePage"] = () => {
			LevelCompletPage page = Page<LevelCompletPage>("LevelCompletePage");
			Decor("LCBg", out page._LCBg, out page._title, out page._downBar);
			page._homebtn = Button("Homebtn", -3, -2);
			page._moregames = Button("Moregamesbtn", -1, -2);
			page._retryBtn = Button("Retrybtn", 1, -2);
			page._nextBtn = Button("Nextbtn", 3, -2);
		};
		Engine.scenes["LevelFailPage"] = () => {
			LevelFailPage page = Page<LevelFailPage>("LevelFailPage");
			Decor("LFBg", out page._LFBg, out page._title, out page._downBar);
			page._homeBtn = Button("homebtn", -2, -2);
			page._moregames = Button("moregamesbtn", 0, -2);
			page._retryBtn = Button("Retrybtn", 2, -2);
		};
		Engine.scenes["GameWin"] = () => {
			GameWin page = Page<GameWin>("GameWin");
			Decor("GWBg", out page._GWBg, out page._title, out page._downBar);
			page._homebtn = Button("Homebtn", -1, -2);
			page._moregames = Button("Moregamesbtn", 1, -2);
		};
		Engine.scenes["Bird"] = () => Bird(typeof(BIRDCONTROLLER), typeof(animateFlip));
		Engine.scenes["TinyBird"] = () => Bird(typeof(BIRDCONTROLLERadv), typeof(animateFlipAdv));
	}

	static void Level()
	{
		MainCamera(5);
		GameObject player = new GameObject("Player");
		GameObject gun1 = Make("Gun1", 0.5f, -0.5f, player.transform), gun2 = Make("Gun2", 0.5f, -0.5f, player.transform);
		gun2.SetActive(false);
		player.AddComponent<GunHanddle>().guns = new[] { gun1, gun2 };
		player.AddComponent<FPSInputController>();
		Hud("PausePageBtn", 0.9f, 0.85f);
		Hud("ShootingBtn", 0.85f, 0.1f);
		Hud("ZommingBtn", 0.72f, 0.1f);
		Hud("BulletReloadBtn", 0.85f, 0.3f);
		Hud("GunChangeBtn", 0.72f, 0.3f);
		Hud("HealthBar", 0.05f, 0.9f);
		Hud("HealthSymbol", 0.01f, 0.88f);
		GameObject pausePage = new GameObject("PausePage");
		pausePage.AddComponent<Pause>();
		Hud("PausePageBg", 0.25f, 0.1f, pausePage.transform);
		Hud("PHomeBtn", 0.3f, 0.6f, pausePage.transform);
		Hud("PMoreGameBtn", 0.5f, 0.6f, pausePage.transform);
		Hud("PSoundBtn", 0.7f, 0.6f, pausePage.transform);
		Hud("PRestBtn", 0.3f, 0.3f, pausePage.transform);
		Hud("PCloseBtn", 0.6f, 0.3f, pausePage.transform);
		new GameObject("ZombieTarget").AddComponent<ZombieTarget>().ZombiesTarget = 2;
		for (int i = 1; i <= 3; i++) {
			GameObject zombie = Button("Zombie" + i, 0, 0, 1, 2);
			zombie.transform.position = new Vector3(0, 0, 5 * i);
			zombie.AddComponent<DummyTarget>();
		}
	}

	static void Bird(Type controller, Type flip)
	{
		MainCamera(5);
		new GameObject("mainHandler").AddComponent<mainHandler>();
		GameObject bird = Make("Bird", 0, 0);
		bird.tag = "Player";
		Rigidbody body = bird.AddComponent<Rigidbody>();
		body.isKinematic = true;
		body.useGravity = false;
		bird.AddComponent<AudioSource>().enabled = false;
		animateFlip frames = (animateFlip)bird.AddComponent(flip);
		frames.idleLeft = Blank("idleLeft");
		frames.idleRight = Blank("idleRight");
		frames.flyLeft = Blank("flyLeft");
		frames.flyRight = Blank("flyRight");
		bird.AddComponent(controller);
		GameObject spawner = new GameObject("ZombieSpawner");
		spawner.AddComponent<ZombieSpawner>()._gquad = Make("gquad", 0, -4);
		Button("Pipe", 8, 0, 1, 3, spawner.transform).AddComponent<PlayPipe>();
	}
}
