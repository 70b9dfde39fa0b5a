// Tests for the gas meter, the fart saver, the hazards and the end of a run (issue 11).
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives runs on Level_01 to Level_04 through LevelRun and Host. It then checks the gas meter's
/// drain and mega fart, the fart saver prompt, asteroid and spike cloud hits, pooled hazards and
/// pickups that start fresh on reuse, and what the end of a run records. Each test starts from
/// fresh prefs through LevelRun.Start or Load and steps frames with Until, Climb, Meet or Drop. It
/// reads PlayerPrefs, VendorLog lines and scene objects, and ends with Game.NoErrors, so an error
/// logged at any point in the run fails it.
/// </summary>
public class HazardDeathTests
{
	/// <summary>Drops Domo below the fall line (6 under the best height), as a missed landing does.</summary>
	static void Drop(DomoScript domo)
	{
		// With MaxHeight 40, Domo is put at y 32, two units under the line at 34, so the drop
		// counts even if height creeps by a little.
		domo.transform.position = new Vector3(0, domo.MaxHeight - 8, 0);
		// A frame is needed so that DomoScript sees the new position before the caller asserts on
		// the outcome.
		Host.Frames(1);
	}

	[Fact]
	public void GasDrainsFlashesLowMegaFartsWhenFullAndEndsTheRunAsGasWhenEmpty()
	{
		// These food prefs follow LevelRun's own starter entries of 1 for the same keys in the
		// array handed to Game.Fresh.
		var domo = LevelRun.Start(1, "Donut", 0, "Cookie", 0, "HotDog", 0);
		Assert.Equal(domo.transform.position, GameObject.Find("Fart(Clone)").transform.position);
		// A meter above full mega farts on the next frame: 330 falls to 160, Domo rises at 17 to
		// 18 and becomes invincible.
		domo.FartMeter = 330;
		Host.Frames(1);
		Assert.Equal(160, domo.FartMeter);
		Assert.InRange(domo.rigidbody.velocity.y, 17, 18);
		Assert.True(domo.InvincibilityTimer > 0);
		domo.FartMeter = 40;
		// Over 2 s, 40 must fall to between 35 and 39, so the drain runs between 0.5 and 2.5 a
		// second.
		Host.Wait(2);
		Assert.InRange(domo.FartMeter, 35, 39);
		// The jukebox speeding up (pitch above 1) is the low gas warning.
		Assert.True(Game.Find<AudioSource>("Jukebox").pitch > 1);
		// The meter's flash must reach a green of exactly 0 within a second.
		Assert.True(LevelRun.Until(() => Game.Find<FartMeterScript>("FartMeter").FartMeter.color.g == 0, 1));
		domo.FartMeter = 1;
		Assert.True(LevelRun.Until(() => domo.GameOver, 5));
		Assert.Equal((int)Cause.GAS, domo.CauseOfDeath);
		// The analytics line carries the cause code first and ends with Level_01's stage name,
		// "Green Meadow".
		Assert.Contains(VendorLog.Lines, l => l.StartsWith("Domolytics.SendCauseOfDeath " + (int)Cause.GAS + " ") && l.EndsWith(" Green Meadow"));
		Game.NoErrors();
	}

	[Fact]
	public void ASaverTapRelaunchesDomoAndWithoutATapTheRunEnds()
	{
		// Two saver boosts are owned, so one tap leaves 1 in prefs and "1" on the saver's label.
		var domo = LevelRun.Start(1, "FartSaverBoosts", 2);
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 0, 5));
		// Some gas is left, so that a refill to at least 159 shows up as the saver's own work.
		domo.FartMeter = 50;
		Drop(domo);
		var saver = Game.Find<FartSaverScript>("FartSaver");
		// The prompt is shown and gravity is off, so Domo hangs until tapped.
		Assert.True(saver.Display && !domo.rigidbody.useGravity);
		Host.Run("click FartSaver");
		Assert.Equal(1, PlayerPrefs.GetInt("FartSaverBoosts"));
		Assert.Equal("1", saver.FartSaverAmount.text);
		Assert.True(domo.FartMeter >= 159 && domo.rigidbody.velocity.y > 25 && !domo.GameOver);
		// The relaunch must peak and fall again within 8 s before the second drop.
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 0, 8));
		Drop(domo);
		// After the second drop the prompt is left untapped: the run is still on at 2 s and over
		// by 2.5 s.
		Host.Wait(2);
		Assert.False(domo.GameOver);
		Host.Wait(0.5f);
		Assert.True(domo.GameOver);
		Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));
		// The prompt that runs out ends the run as a fall, with its time.
		Assert.Equal((int)Cause.FELL, domo.CauseOfDeath);
		// The recorded run time must fall between 3 and 12 s.
		Assert.InRange(PlayerPrefs.GetInt("PerLevel_1_Time"), 3, 12);
		Game.NoErrors();
	}

	[Fact]
	public void AHazardHitCostsFiveGemsAndGasInjuresAndKnocksDomoUp()
	{
		var domo = LevelRun.Start(3);
		LevelRun.Climb(domo, 3);
		// The asteroid comes at Domo's height every 10 s; aimed at Domo, it hits and (on Level_03) explodes.
		GameObject.Find("AsteroidSpawner").transform.position = new Vector3(domo.transform.position.x, 0, 60);
		// Only 3 gems are held against a cost of five, so the count stops at 0 rather than going
		// negative.
		domo.GemsCollected = 3;
		float gas = 0;
		// The lambda saves the meter on every frame before the hit, so gas ends as the reading
		// just before the gems went.
		Assert.True(LevelRun.Until(() => { if (domo.GemsCollected == 0) return true; gas = domo.FartMeter; return false; }, 5));
		Assert.Equal("0", Game.Find<UILabel>("GemCounter").text);
		// The hit costs 32 to 33.1 gas, which allows for one frame of drain on top of the hit.
		Assert.InRange(gas - domo.FartMeter, 32, 33.1f);
		Assert.True(domo.InjuryTimer > 0 && domo.rigidbody.velocity.y > 9);
		Assert.NotNull(GameObject.Find("DamageGems(Clone)"));
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Host.Frames(1);
		// A frame after the hit, no asteroid clone is active.
		Assert.Null(GameObject.Find("Asteroid(Clone)"));
		// A spike cloud's warning shows a second after it comes, mirrored on this level.
		var spike = Game.Find<CloudSpawnerScript>("CloudSpawner").CloudPair.transform.Find("SpikeCloud");
		// The pair is put 10 above Domo, in plain view, so its warning fires.
		var pair = ObjectRecycler.GOInstantiate(spike.parent.gameObject, domo.transform.position + new Vector3(0, 10, 0), Quaternion.identity);
		var warning = GameObject.Find("Warning");
		Assert.True(LevelRun.Until(() => warning.GetComponent<WarningScript>().Timer > 0, 2));
		Assert.Equal(-pair.transform.Find("SpikeCloud").localPosition.x, warning.transform.position.x, 3);
		Host.Frames(1);
		// One frame after its timer starts, the warning is fully opaque (alpha 1).
		Assert.Equal(1, warning.renderer.material.color.a);
		Game.NoErrors();
	}

	[Fact]
	public void HazardsAndPickupsTheRecyclerHandsBackStartAfresh()
	{
		var domo = LevelRun.Start(2);
		// Domo lands twice on a crumble cloud: it crumbles, goes back to the pool, and crumbles again on its next use.
		var crumble = Game.Find<CloudSpawnerScript>("CloudSpawner").CrumbleCloud;
		GameObject cloud = null;
		for (int use = 0; use < 2; use++)
		{
			Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 0, 5));
			var next = LevelRun.Meet(domo, crumble);
			// On the second pass the recycler must hand back the very cloud that crumbled on the
			// first pass.
			Assert.True(cloud == null || next == cloud);
			cloud = next;
			// Each landing must crumble the cloud and deactivate it within a second.
			Assert.True(LevelRun.Until(() => !cloud.activeSelf, 1));
		}
		// A lava rock released once it fell back into view is launched again.
		var rockPrefab = Game.Find<LavaRockSpawnerScript>("LavaRockSpawner").LavaRock;
		var rock = ObjectRecycler.GOInstantiate(rockPrefab, domo.transform.position, Quaternion.identity).GetComponent<LavaRockScript>();
		Assert.True(LevelRun.Until(() => rock.Falling, 10));
		ObjectRecycler.Release(rock.gameObject);
		// Releasing the rock and fetching at once returns the same object, so the reset on reuse
		// is what is being tested.
		Assert.Same(rock.gameObject, ObjectRecycler.GOInstantiate(rockPrefab, domo.transform.position, Quaternion.identity));
		Host.Frames(1);
		// The reused rock is no longer falling and is thrown up faster than 50.
		Assert.True(!rock.Falling && rock.rigidbody.velocity.y > 50);
		// A puck heads for its new spawn height; a diamond follows Domo only while a space suit is worn.
		var puck = ObjectRecycler.GOInstantiate(LevelRun.CloudPrefab("Puck"), new Vector3(3, 150, 0), Quaternion.identity);
		Host.Frames(1);
		ObjectRecycler.Release(puck);
		// The returned object is not kept, because the pool hands back the released puck; it
		// should end near 403, about 3 above its new spawn at 400.
		ObjectRecycler.GOInstantiate(LevelRun.CloudPrefab("Puck"), new Vector3(3, 400, 0), Quaternion.identity);
		Host.Wait(1);
		Assert.InRange(puck.transform.position.y, 402.5f, 403.5f);
		var diamondPrefab = Game.Find<CloudSpawnerScript>("CloudSpawner").Coin1.GetComponent<CoinGroupScript>().Diamond;
		domo.SpaceSuitTimer = 5;
		var diamond = ObjectRecycler.Fetch(diamondPrefab, domo.transform.position, Quaternion.identity).GetComponent<DiamondScript>();
		Assert.True(diamond.FollowDomo);
		diamond.SpawnChildren();
		domo.SpaceSuitTimer = 0;
		// Fetched again with no suit on, the same diamond stays active but stops following.
		ObjectRecycler.Fetch(diamondPrefab, domo.transform.position, Quaternion.identity);
		Assert.True(diamond.gameObject.activeSelf && !diamond.FollowDomo);
		Game.NoErrors();
	}

	[Fact]
	public void AFallEndsTheRunAndRecordsDeathsHeightStatsAndAnalytics()
	{
		// 2500 diamonds are held so that the analytics bin field read below must come out as 2.
		var domo = LevelRun.Start(1, "Diamonds", 2500);
		LevelRun.Climb(domo, 3);
		Drop(domo);
		Assert.True(domo.GameOver);
		Assert.Equal((int)Cause.FELL, domo.CauseOfDeath);
		Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));
		Assert.Equal(1, PlayerPrefs.GetInt("PerLevel_1_Deaths"));
		// One fall adds one to Deaths, to the per level deaths and to Run Count.
		Assert.Equal(1, PlayerPrefs.GetInt("Run Count"));
		Assert.Equal(domo.MaxHeight, PlayerPrefs.GetInt("LV1_LastHeight"));
		Assert.Contains(VendorLog.Lines, l => l.StartsWith("Domolytics.SendDistanceJumped " + domo.MaxHeight + " ") && l.EndsWith("Green Meadow"));
		var bin = typeof(Analytics).GetField("BinDiamonds", BindingFlags.NonPublic | BindingFlags.Instance);
		Assert.Equal(2, bin.GetValue(Game.Find<Analytics>("Analytics")));
		// The results text group must appear within 2 s of the fall.
		Host.Wait(2);
		Assert.NotNull(GameObject.Find("ResultsTextGroup"));
		Game.NoErrors();
	}

	[Fact]
	public void ARunOnLevel04SavesItsLastHeightAndNamesItsStage()
	{
		var domo = LevelRun.Start(4);
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 0, 5));
		Drop(domo);
		Assert.Equal(domo.MaxHeight, PlayerPrefs.GetInt("LV4_LastHeight"));
		// Level_04 reports its stage as "DomoWeen" and writes its own LV4_LastHeight key.
		Assert.Contains(VendorLog.Lines, l => l.StartsWith("Domolytics.SendDistanceJumped ") && l.EndsWith(" DomoWeen"));
		Game.NoErrors();
	}
}
