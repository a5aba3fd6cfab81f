using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job, each through the example's scenes and steps.</summary>
public class JobTests
{
	/// <summary>
	/// Each Start replaces this writer, so an assertion on printed sees only what was written since
	/// the latest Start.
	/// </summary>
	static StringWriter printed;

	/// <summary>A fresh engine and game state, then the scene as the example loads it.</summary>
	public static void Start(string scene, int unlocked = 0, int level = 1)
	{
		// The engine is reset before the game statics and the unlocked count are written. Scenes
		// are registered before Steps.Load, which needs them to find the scene.
		Engine.Reset();
		Status.currentlevel = level;
		Status.zombieCount = Status.levelScore = Status.totalScore = 0;
		DummyTarget.health = 100;
		FPSInputController.Gamepause = false;
		Loading.levelName = "";
		// The default of 0 writes nothing, so a test that omits unlocked sees whatever the scene
		// itself stores, as the menu test's expected 1 shows.
		if (unlocked > 0) PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, unlocked);
		printed = new StringWriter();
		Console.SetOut(printed);
		Scenes.Register();
		Steps.Load(scene);
	}

	/// <summary>
	/// Runs each step to completion in the given order, so later steps see the state earlier ones
	/// left.
	/// </summary>
	public static void Run(params string[] steps) { Array.ForEach(steps, Steps.Run); }

	static string Scene { get { return Application.loadedLevelName; } }
	static int Unlocked { get { return PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs); } }

	[Fact]
	public void MenuSeedsOneUnlockedLevelAsksForItsAdAndOpensEachPage()
	{
		// Each pair holds a button to click and the scene it should open. Start runs inside the
		// loop, so every click begins from a fresh menu.
		foreach (string[] pair in new[] { new[] { "playbtn", "SelectLevelPage" }, new[] { "settingbtn", "SettingPage" }, new[] { "storebtn", "StorePage" } })
		{
			Start("MenuPage");
			Assert.Equal(1, Unlocked);
			Assert.Contains("MENU", printed.ToString());
			Run("click:" + pair[0]);
			Assert.Equal(pair[1], Scene);
		}
	}

	[Fact]
	public void SettingsHomeOpensTheMenu()
	{
		Start("SettingPage");
		Run("click:homebtn");
		Assert.Equal("MenuPage", Scene);
	}

	[Fact]
	public void LevelSelectHidesTheUnlockedLocksAndACardOpensItsMission()
	{
		Start("SelectLevelPage", unlocked: 3);
		// With 3 unlocked, the locks for levels 2 and 3 are gone and level 4's remains.
		Assert.Null(GameObject.Find("lock2"));
		Assert.Null(GameObject.Find("lock3"));
		Assert.NotNull(GameObject.Find("lock4"));
		Run("click:Level2");
		Assert.Equal("AmbulanceMission", Scene);
	}

	[Fact]
	public void MissionStartOpensLoadingForItsLevel()
	{
		Start("SchoolBusMission");
		Run("click:StartBtn");
		Assert.Equal("level3", Loading.levelName);
		Assert.Equal(3, Status.currentlevel);
		// The printed line shows the mission passed through Loading before ending on level3.
		Assert.Contains("scene Loading loaded", printed.ToString());
		Assert.Equal("level3", Scene);
	}

	[Fact]
	public void LoadingOpensTheNamedLevelAboutASecondLater()
	{
		Start("MenuPage");
		Loading.levelName = "level4";
		Application.LoadLevel("Loading");
		// The first frame lets Loading start. Frames are then counted until the scene changes, and
		// the cap of 120 stops the loop if it never does. The range 58 to 62 allows two frames of
		// slack either side of 60.
		Steps.Frame();
		int frames = 0;
		while (Scene == "Loading" && frames < 120)
		{
			Steps.Frame();
			frames++;
		}
		Assert.Equal("level4", Scene);
		Assert.InRange(frames, 58, 62);
	}

	[Fact]
	public void ShootingHurtsTheZombieThenKillsIt()
	{
		Start("level1");
		// One shot takes health from 100 to 50, and the health bar width follows it. The second
		// shot kills, raising zombieCount to 1 and removing Zombie1.
		Run("touch:ShootingBtn");
		Assert.Equal(50, DummyTarget.health);
		Assert.Equal(50, GameObject.Find("HealthBar").guiTexture.pixelInset.width);
		Run("touch:ShootingBtn");
		Assert.Equal(1, Status.zombieCount);
		Assert.Null(GameObject.Find("Zombie1"));
		Assert.Contains(GUI.drawn, label => label.StartsWith("label 100 "));

		// Two fingers land together, one on the button, then a third lands while it is held.
		Start("level1");
		Vector2 button = Steps.Where("ShootingBtn");
		// In frame one, finger 0 lands on the button beside finger 1, and in frame two, finger 0
		// is held while finger 2 lands. Health at 50 with no kill means exactly one shot fired
		// across both frames.
		Input.touches = new[] { new Touch { fingerId = 0, position = button }, new Touch { fingerId = 1 } };
		Steps.Frame();
		Input.touches = new[] { new Touch { fingerId = 0, position = button, phase = TouchPhase.Stationary }, new Touch { fingerId = 2 } };
		Steps.Frame();
		// Input is static, so the touches are cleared to keep them from leaking into later steps.
		Input.touches = new Touch[0];
		Assert.Equal(0, Status.zombieCount);
		Assert.Equal(50, DummyTarget.health);
	}

	[Fact]
	public void PauseStopsTimeResumesAndRestartsTheLevel()
	{
		Start("level3", level: 3);
		Run("click:PausePageBtn");
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(GameObject.Find("PausePage"));
		Run("click:PCloseBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("PausePage"));
		Run("click:PausePageBtn", "click:PRestBtn");
		Assert.Contains("scene Loading loaded", printed.ToString());
		Assert.Equal("level3", Scene);
		// Each pair holds a pause button to slide onto and the scene it should load, starting from
		// a fresh paused level.
		foreach (string[] pair in new[] { new[] { "PRestBtn", "Loading" }, new[] { "PHomeBtn", "MenuPage" } })
		{
			Start("level3", level: 3);
			Run("click:PausePageBtn");
			SlideOnto(pair[0]);
			Assert.Contains("scene " + pair[1] + " loaded", printed.ToString());
		}
	}

	/// <summary>A finger that lands beside a pause page button and slides onto it.</summary>
	static void SlideOnto(string button)
	{
		// The mouse is pressed at the origin for one frame, then moved onto the button while still
		// held and kept there for 2 s. It is released last so later steps see it up.
		Input.mousePosition = Vector2.zero;
		Input.mouseHeld = true;
		Steps.Frame();
		Input.mousePosition = Steps.Where(button);
		Run("wait:2");
		Input.mouseHeld = false;
	}

	[Theory]
	[InlineData(1, "LevelCompletePage")]
	[InlineData(8, "GameWin")]
	public void TheTargetsKillsEndTheLevelThreeSecondsLater(int level, string end)
	{
		Start("MenuPage", level: level);
		// The count is set before the level loads, so it begins at 2. The first wait of 3.2 s
		// passes the level's opening. The four shots give two more kills at two shots a kill,
		// which the test expects to reach the target. Waits of 2.9 s and then 0.2 s bracket the
		// three-second delay before the end scene.
		Status.zombieCount = 2;
		Steps.Load("level" + level);
		Run("wait:3.2");
		Assert.Equal("level" + level, Scene);
		Run("touch:ShootingBtn", "touch:ShootingBtn", "touch:ShootingBtn", "touch:ShootingBtn", "wait:2.9");
		Assert.Equal("level" + level, Scene);
		Run("wait:0.2");
		Assert.Equal(end, Scene);
	}

	[Fact]
	public void LevelCompleteUnlocksTheNextLevelAndLeadsOn()
	{
		// At level 2, an unlocked count of 1 rises to 3. At level 1, a count of 3 stays at 3, so
		// it is never lowered.
		Start("LevelCompletePage", unlocked: 1, level: 2);
		Assert.Equal(3, Unlocked);
		Start("LevelCompletePage", unlocked: 3, level: 1);
		Assert.Equal(3, Unlocked);
		Run("click:Nextbtn");
		Assert.Equal("AmbulanceMission", Scene);
		// Retry reloads the same level and keeps currentlevel at 2.
		Start("LevelCompletePage", level: 2);
		Run("click:Retrybtn");
		Assert.Equal("level2", Scene);
		Assert.Equal(2, Status.currentlevel);
	}

	[Fact]
	public void LevelFailRetriesTheLevelOrGoesHome()
	{
		Start("LevelFailPage", level: 5);
		Run("click:Retrybtn");
		Assert.Equal("level5", Loading.levelName);
		Assert.Equal("level5", Scene);
		Start("LevelFailPage");
		Run("click:homebtn");
		Assert.Equal("MenuPage", Scene);
	}

	[Fact]
	public void GameWinUnlocksAndGoesHome()
	{
		Start("GameWin", unlocked: 8, level: 8);
		// Winning at level 8 raises the unlocked count to 9.
		Assert.Equal(9, Unlocked);
		Run("click:Homebtn");
		Assert.Equal("MenuPage", Scene);
	}

	[Theory]
	[InlineData("Bird")]
	[InlineData("TinyBird")]
	public void TheBirdRisesUpToItsCapAndTheAxisMovesAndTurnsIt(string scene)
	{
		Start(scene);
		Transform bird = GameObject.Find("Bird").transform;
		// After holding for 0.3 s the bird is between 0.5 and 2.4. A further second of holding
		// stops it exactly at half the camera's orthographicSize.
		Run("hold:0.3");
		Assert.InRange(bird.position.y, 0.5f, 2.4f);
		Run("hold:1");
		Assert.Equal(Camera.main.orthographicSize / 2, bird.position.y);
		// Half a second of axis -1 moves x to about -1.5, about 3 units a second, and flips
		// localScale.x to -1. Axis 1 brings it back to about 0. At that rate, 34 s would reach
		// 102, yet x ends between 100 and 100.1.
		Run("axis:-1:0.5");
		Assert.InRange(bird.position.x, -1.6f, -1.4f);
		Assert.Equal(-1, bird.localScale.x);
		Run("axis:1:0.5");
		Assert.InRange(bird.position.x, -0.1f, 0.1f);
		Assert.Equal(1, bird.localScale.x);
		Run("axis:1:34");
		Assert.InRange(bird.position.x, 100f, 100.1f);
	}

	[Fact]
	public void APipeIsRemovedOncePastOrFrozenAndRemovedWhenHit()
	{
		Start("Bird");
		// After holding for 1 s and waiting 2.2 s, ZombieSpawner is gone while gquad remains.
		Run("hold:1", "wait:2.2");
		Assert.Null(GameObject.Find("ZombieSpawner"));
		Assert.NotNull(GameObject.Find("gquad"));
		Start("Bird");
		Run("wait:1.6");
		Transform pipe = GameObject.Find("Pipe").transform;
		// Once gquad is gone, the pipe's x is recorded. It is unchanged half a second later, and
		// ZombieSpawner is gone a second after that.
		float hitAt = pipe.localPosition.x;
		Assert.Null(GameObject.Find("gquad"));
		Run("wait:0.5");
		Assert.Equal(hitAt, pipe.localPosition.x);
		Run("wait:1");
		Assert.Null(GameObject.Find("ZombieSpawner"));
	}

	[Fact]
	public void ButtonCalculationsGiveTheCommentsExample()
	{
		guiControl.buttoncalculations(100, 50, 1000, 500);
		Assert.Equal(new[] { 2f, 50f, 10f, 20f }, new[] { guiControl.xval, guiControl.xdashval, guiControl.ydashval, guiControl.zval });
	}
}
