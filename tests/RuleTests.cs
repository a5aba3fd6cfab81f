/*
 * Checks three rules through JobTests' Start and Run. The first is the level-select strip and its
 * arrow buttons at either end. The second covers the gun's clip, reload, gun switch and zoom. The
 * third is movement by the stick and a jump. These tests share JobTests' static state, so they
 * rely on the same assembly-wide serial setting.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: the level select arrows and the gun.</summary>
public class RuleTests
{
	[Fact]
	public void LevelSelectArrowsHideAtEitherEndAndTheStripStopsThere()
	{
		JobTests.Start("SelectLevelPage");
		Transform levels = GameObject.Find("levels").transform;
		Assert.Null(GameObject.Find("PrewBtn"));
		// The 0.3 s waits let each slide finish before the next click. Three clicks take the strip
		// from 0 to -30, and three back clicks return it to 0.
		JobTests.Run("click:NextBtn", "wait:0.3", "click:NextBtn", "wait:0.3", "click:NextBtn", "wait:0.3");
		Assert.Null(GameObject.Find("NextBtn"));
		Assert.Equal(-30, levels.position.x);
		JobTests.Run("click:PrewBtn", "wait:0.3", "click:PrewBtn", "wait:0.3", "click:PrewBtn", "wait:0.3");
		Assert.Null(GameObject.Find("PrewBtn"));
		Assert.NotNull(GameObject.Find("NextBtn"));
		Assert.Equal(0, levels.position.x);
	}

	[Fact]
	public void AnEmptyClipFiresNothingUntilReloadAndGunsAndZoomSwitch()
	{
		JobTests.Start("level1");
		// If all six shots fired they would make three kills. Two kills with health at 50 means
		// five landed: four for the kills and one hit. A 0.3 s reload then lets a seventh shot
		// make the third kill.
		JobTests.Run("touch:ShootingBtn", "touch:ShootingBtn", "touch:ShootingBtn", "touch:ShootingBtn", "touch:ShootingBtn", "touch:ShootingBtn");
		Assert.Equal(2, Status.zombieCount);
		Assert.Equal(50, DummyTarget.health);
		JobTests.Run("touch:BulletReloadBtn", "touch:ShootingBtn");
		Assert.Equal(3, Status.zombieCount);

		GameObject[] guns = GameObject.Find("Player").GetComponent<GunHanddle>().guns;
		// Each press swaps which of the two guns is active.
		JobTests.Run("touch:GunChangeBtn");
		Assert.Equal(new[] { false, true }, new[] { guns[0].activeSelf, guns[1].activeSelf });
		JobTests.Run("touch:GunChangeBtn");
		Assert.Equal(new[] { true, false }, new[] { guns[0].activeSelf, guns[1].activeSelf });

		// Zoom toggles the field of view between 20 and 60.
		JobTests.Run("touch:ZommingBtn");
		Assert.Equal(20, Camera.main.fieldOfView);
		JobTests.Run("touch:ZommingBtn");
		Assert.Equal(60, Camera.main.fieldOfView);
	}

	[Fact]
	public void TheStickMovesAndTurnsThePlayerAndAJumpLandsAgain()
	{
		JobTests.Start("level1");
		Transform player = GameObject.Find("Player").transform;
		// The drag moves 200 across and 100 up. The player therefore moves more along x than along
		// z, both positive, and turns to a positive yaw.
		JobTests.Run("drag:100,100,300,200");
		Assert.True(player.position.x > 0 && player.position.z > 0 && player.position.x > player.position.z);
		Assert.True(player.GetComponent<FPSController>().yaw > 0);
		// After 0.2 s the player is above the ground, and after a further 2 s it is back at
		// exactly 0.
		JobTests.Run("jump", "wait:0.2");
		Assert.True(player.position.y > 0);
		JobTests.Run("wait:2");
		Assert.Equal(0, player.position.y);
	}
}
