// Tests for the level scenes' run start, climb and cloud generation (issue 9), with the helper the play tests share.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Runs on a level as the game plays them: the boot scene (TextData), then Level_0N with a starter
/// profile past the tutorials (and these prefs), the jump and the countdown.</summary>
public static class LevelRun
{
	public static DomoScript Load(int level, params object[] prefs)
	{
		Game.Fresh(new object[] { "Level", 1, "LevelsLoaded", 9, "ControlScheme", 1, "Donut", 1, "Cookie", 1, "HotDog", 1 }.Concat(prefs).ToArray());
		VendorLog.Lines.Clear();
		Game.Load("FirstSceneToLoad");
		TSGame.GetInstance().level_name = "Level_0" + level;
		Game.Load("Level_0" + level);
		return Game.Find<DomoScript>("Domo");
	}

	/// <summary>Loads the level, presses Jump and waits through the countdown: Domo is launched.</summary>
	public static DomoScript Start(int level, params object[] prefs)
	{
		var domo = Load(level, prefs);
		Host.Click("Jump");
		Host.Wait(3);
		return domo;
	}

	/// <summary>Runs frames until the condition holds (true) or the seconds are up (false).</summary>
	public static bool Until(Func<bool> done, float seconds)
	{
		for (int f = 0; f < seconds / Host.Step; f++) { if (done()) return true; Host.Frames(1); }
		return done();
	}

	/// <summary>Tilts Domo, frame by frame, toward the highest cloud it can still land on (until the condition holds).</summary>
	public static void Climb(DomoScript domo, float seconds, Func<bool> until = null)
	{
		for (int f = 0; f < seconds / Host.Step && (until == null || !until()); f++)
		{
			Vector3 p = domo.transform.position;
			float vy = domo.rigidbody.velocity.y, apex = p.y + Math.Max(vy, 0) * vy / 19.62f;
			var target = GameObject.FindGameObjectsWithTag("Cloud").Select(c => c.transform.position)
				.Where(c => c.y < apex - 0.8f && c.y > domo.MaxHeight - 5.5f).OrderByDescending(c => c.y).FirstOrDefault();
			Input.acceleration = new Vector3(target == default(Vector3) ? 0 : Mathf.Clamp((target.x - p.x) * 0.3f, -0.5f, 0.5f), 0, 0);
			Host.Frames(1);
		}
		Input.acceleration = Vector3.zero;
	}

	/// <summary>A prefab the level's clouds spawn.</summary>
	public static GameObject CloudPrefab(string field)
	{
		var cloud = Game.Find<CloudSpawnerScript>("CloudSpawner").Cloud.GetComponent<CloudScript>();
		return (GameObject)typeof(CloudScript).GetField(field).GetValue(cloud);
	}

	/// <summary>Puts a copy of the prefab where Domo is and runs a frame, so Domo meets it.</summary>
	public static GameObject Meet(DomoScript domo, GameObject prefab)
	{
		var g = ObjectRecycler.GOInstantiate(prefab, domo.transform.position, Quaternion.identity);
		Host.Frames(1);
		return g;
	}
}

public class LevelTests
{
	[Fact]
	public void BoostsAreBoughtAndPickedThenJumpAndTheCountdownLaunchDomo()
	{
		var domo = LevelRun.Load(1, "Gems", 250);
		Host.Click("BuyHeadStart");
		Host.Click("HeadStartBoost");
		Host.Click("BuyDoubleGems");
		Host.Click("DoubleGemsBoost");
		Assert.Equal(50, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(0, PlayerPrefs.GetInt("HeadStartBoosts"));
		Assert.True(domo.HeadStart && domo.DoubleGems && GameObject.Find("Boost_1") != null);
		Assert.Equal("50", Game.Find<UILabel>("GemBalance").text);
		Host.Click("BuyTripleGems");
		Host.Wait(1);
		Assert.Equal(0, GameObject.Find("NotEnoughGems").transform.localPosition.x);
		Assert.Equal(0, PlayerPrefs.GetInt("TripleGemBoosts"));
		// Shut with No and asked again while it slides away, the prompt comes back in.
		Host.Click("NotEnoughGemsNo");
		Host.Frames(2);
		Host.Click("BuyTripleGems");
		Host.Wait(1);
		Assert.Equal(0, GameObject.Find("NotEnoughGems").transform.localPosition.x);
		Assert.True(Game.Find<DarknessScript>("BoostDarkness").Activate);
		Host.Click("NotEnoughGemsYes");
		Host.Wait(1);
		Assert.Equal(0, GameObject.Find("BuyGemsWindow").transform.localPosition.x);
		Assert.Equal("$0.99", Game.Find<UILabel>("GemPrice1").text);
		Host.Click("GemWindowDone");
		Host.Wait(1);
		Host.Run("click Jump");
		Assert.Null(GameObject.Find("BoostGroup"));
		Assert.Null(GameObject.Find("Jump"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsPlayed"));
		Assert.False(domo.StartGame);
		Host.Wait(3);
		Assert.Null(GameObject.Find("Countdown"));
		Assert.True(domo.StartGame && domo.DisablePlatforms);
		Assert.True(domo.rigidbody.velocity.y > 30);
		Assert.NotNull(GameObject.Find("Score_HUD"));
		Game.NoErrors();
	}

	[Fact]
	public void TiltSteersDomoUpTheCloudsWithTheCameraAndHeightFollowing()
	{
		var domo = LevelRun.Start(1);
		LevelRun.Climb(domo, 8);
		Assert.True(domo.transform.position.y > 35);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Cloud"), c => c.transform.position.y > domo.transform.position.y + 5);
		Assert.InRange(Camera.main.transform.position.y, domo.transform.position.y - 5, domo.transform.position.y + 5);
		Assert.InRange(int.Parse(Game.Find<UILabel>("HeightMeter").text), domo.MaxHeight - 1, domo.MaxHeight + 1);
		float gas = domo.FartMeter;
		Input.PressKey("space");
		Host.Frames(1);
		Assert.True(GameObject.Find("DoubleJumpRainbow") != null && gas - domo.FartMeter >= 5);
		// Steered hard right, Domo leaves the screen and comes back on the left.
		Input.acceleration = new Vector3(1, 0, 0);
		Assert.True(LevelRun.Until(() => domo.transform.position.x < -4, 3));
		Game.NoErrors();
	}

	[Fact]
	public void UnderTheTapSchemeATouchHeldOnOneHalfOfTheScreenSteersDomoThatWay()
	{
		var domo = LevelRun.Start(1, "ControlScheme", 0);
		float x = domo.transform.position.x;
		Host.Run("touch 600 480 20");
		Assert.True(domo.transform.position.x > x + 1);
		x = domo.transform.position.x;
		Host.Run("touch 40 480 40");
		Assert.True(domo.transform.position.x < x - 1);
		Game.NoErrors();
	}

	[Fact]
	public void CloudsFillTheClimbWithTheLevelsOwnMixAndTheRemoverTakesWhatIsLeftBelow()
	{
		var domo = LevelRun.Load(3, "HeadStartBoosts", 1);
		Host.Click("HeadStartBoost");
		Host.Click("Jump");
		// The head start keeps platforms off below 185 and leaves one at 198, and Domo lands near 200; the start cloud at 15 is released.
		Assert.True(LevelRun.Until(() => domo.StartGame && !domo.DisablePlatforms, 10));
		Host.Frames(1);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Cloud"), g => g.name == "Level03_EmptyCloud(Clone)" && g.transform.position.y == 198);
		Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Cloud"), g => g.transform.position.y < 185);
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 0, 5));
		Assert.InRange(domo.transform.position.y, 198, 206);
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y > 0, 2));
		Assert.InRange(domo.transform.position.y, 197, 206);
		// Higher up, the spawner mixes in the level's other platforms.
		domo.rigidbody.velocity = new Vector3(0, 150, 0);
		Assert.True(LevelRun.Until(() => domo.transform.position.y > 800, 10));
		var live = Engine.SceneObjects().Where(g => g.activeInHierarchy).ToList();
		foreach (var name in new[] { "Level03_Cloud", "Level03_CrumbleCloud", "Level03_MovingCrumbleCloud", "Level03_TeleportationCloud" })
			Assert.Contains(live, g => g.name == name + "(Clone)");
		Game.NoErrors();
	}

	[Fact]
	public void APooledPlatformStartsEachUseAfresh()
	{
		LevelRun.Load(1);
		var prefab = Game.Find<CloudSpawnerScript>("CloudSpawner").Cloud;
		Func<float, CloudScript> use = y =>
		{
			var cloud = ObjectRecycler.GOInstantiate(prefab, new Vector3(0, y, 0), Quaternion.identity);
			ObjectRecycler.Release(cloud);
			return cloud.GetComponent<CloudScript>();
		};
		Assert.True(LevelRun.Until(() => use(150).Direction != 0, 1));
		Assert.True(LevelRun.Until(() => use(150).Direction == 0, 1));
		// A fast high platform comes back low and still; a long one comes back short with the prefab's collider.
		Assert.Equal(0f, use(50).Speed);
		Assert.True(LevelRun.Until(() => use(50).Width == 3, 1));
		var small = use(50);
		Assert.True(LevelRun.Until(() => (small = use(50)).Width == 1, 1));
		Assert.Equal(0.05f, small.MyCollider.size.x);
		Assert.Same(small.originalMesh, small.MeshComponent.mesh);
		Game.NoErrors();
	}

	[Fact]
	public void TheBackupPutsOnePlatformWhereNoneIsEvenWhenFramesOutrunPhysics()
	{
		LevelRun.Load(1);
		GameObject.Find("CloudSpawnerBackup").transform.position = new Vector3(0, 1000, 0);
		for (int i = 0; i < 8; i++) Engine.Step(0.005f);
		Assert.Single(Engine.SceneObjects(), g => g.activeInHierarchy && g.GetComponent<EmptyCloudScript>() != null && g.transform.position.y == 1000);
		Game.NoErrors();
	}
}
