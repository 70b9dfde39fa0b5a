// Tests for what Domo picks up in a level (issue 10): food, gems and diamonds, pucks, the D-O-M-O letters, costumes.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts Level_01 runs with LevelRun and brings each pickup to Domo, either through Meet or by
/// moving the spawned object onto Domo. It then checks the gas, EXP, counters, PlayerPrefs and
/// labels that the pickup changes. The tests cover food, gem formations that turn into a diamond,
/// the puck limit, the D-O-M-O letters and their reset, and the space suit's wear time and lower
/// gravity.
/// </summary>
public class PickupTests
{
	[Fact]
	public void DomoEatsTheFoodItMeetsForGasExpAndAPopup()
	{
		var domo = LevelRun.Start(1);
		float gas = 0;
		// The stop condition saves the meter each frame until food is eaten, so gas holds the
		// reading from before the meal.
		LevelRun.Climb(domo, 15, () => { if (domo.FoodEaten > 0) return true; gas = domo.FartMeter; return false; });
		Assert.True(domo.FoodEaten > 0);
		var weights = Game.Find<TextDataScript>("TextData").FoodWeight;
		// Donut, Cookie and HotDog (LastFoodEaten 1-3) read FoodValue slots 32-34.
		Assert.Equal(weights[31 + domo.LastFoodEaten], domo.LastValue);
		// The meter rises by LastValue less up to 1.1, which allows for one frame of drain.
		Assert.InRange(domo.FartMeter - gas, domo.LastValue - 1.1f, domo.LastValue);
		Assert.Equal(domo.LastValue, domo.EXP);
		var manager = Game.Find<FoodManager>("FoodManager");
		Assert.Equal(1, manager.GetFoodEaten());
		// Exactly one of the three foods is counted, whichever was eaten.
		Assert.Equal(1, new[] { FoodType.Donut, FoodType.Cookie, FoodType.HotDog }.Sum(t => manager.GetFoodCount(t)));
		Assert.Equal("+" + domo.LastValue, Game.Find<UILabel>("FloatingNumber(Clone)").text);
		// Eaten food is deactivated, not destroyed, so it stays among the scene objects.
		Assert.Contains(Engine.SceneObjects(), g => g.CompareTag("Food") && !g.activeSelf);
		Host.Wait(1);
		Assert.NotNull(GameObject.Find("Nom(Clone)"));
		Game.NoErrors();
	}

	[Fact]
	public void GemsCountAndAnEmptiedFormationTurnsIntoADiamondThatBursts()
	{
		var domo = LevelRun.Start(1);
		// Domo is left nearly still near its peak (vertical speed under 1), so pickups placed on
		// Domo stay in contact.
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 1, 5));
		int gems = domo.GemsCollected;
		LevelRun.Meet(domo, Game.Find<CloudSpawnerScript>("CloudSpawner").SmallGemFormation);
		// A small gem formation holds 4 gems.
		Assert.Equal(gems + 4, domo.GemsCollected);
		Assert.Equal("" + domo.GemsCollected, Game.Find<UILabel>("GemCounter").text);
		Host.Frames(1);
		var diamond = Game.Find<DiamondScript>("Diamond(Clone)");
		// The diamond's collider turns on only after a delay of up to 2 s, so it can be collected
		// only then.
		Assert.True(LevelRun.Until(() => diamond.MyCollider.enabled, 2));
		diamond.transform.position = domo.transform.position;
		Host.Frames(1);
		Assert.Equal(1, domo.DiamondsCollected);
		Assert.Equal("1", Game.Find<UILabel>("DiamondCounter").text);
		// The collected diamond bursts into 8 active small diamonds and deactivates itself.
		Assert.Equal(8, Engine.SceneObjects().Count(g => g.name == "SmallDiamond(Clone)" && g.activeInHierarchy));
		Assert.False(diamond.gameObject.activeSelf);
		Game.NoErrors();
	}

	[Fact]
	public void APuckPickupCountsWhileBelowThePuckLimit()
	{
		var domo = LevelRun.Start(1, "PuckLimit", 1);
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 1, 5));
		GameObject.Find("PuckSpawner").transform.position = domo.transform.position;
		Host.Frames(1);
		var puck = GameObject.Find("Puck(Clone)");
		// A puck spawns at x 3 whatever the spawner's x is.
		Assert.Equal(3, puck.transform.position.x);
		puck.transform.position = domo.transform.position;
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Pucks"));
		// At the limit a puck is still taken, but not counted.
		LevelRun.Meet(domo, LevelRun.CloudPrefab("Puck"));
		Host.Frames(1);
		Assert.Equal(1, PlayerPrefs.GetInt("Pucks"));
		// At the limit, neither the pref nor PucksCollected goes past 1, yet the puck is taken
		// away.
		Assert.Equal(1, domo.PucksCollected);
		Assert.Null(GameObject.Find("Puck(Clone)"));
		Game.NoErrors();
	}

	[Fact]
	public void TheLettersDOMOLightInTurnAndTheLastOneGives1000Exp()
	{
		var domo = LevelRun.Start(1);
		var letters = Game.Find<DomoLetterScript>("DomoLetters");
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 1, 5));
		int exp = domo.EXP;
		var letter = LevelRun.Meet(domo, LevelRun.CloudPrefab("Floating_D"));
		foreach (var next in new[] { "Floating_O1", "Floating_M", "Floating_O2" })
		{
			var spawned = GameObject.Find(next + "(Clone)");
			// Each letter appears 20 units above the one before it.
			Assert.Equal(letter.transform.position.y + 20, spawned.transform.position.y);
			spawned.transform.position = domo.transform.position;
			Host.Frames(1);
			letter = spawned;
		}
		Assert.Equal(4, letters.Letter);
		// Spelling DOMO lights all 4 letters, adds 1000 EXP and counts one spelling.
		Assert.Equal(exp + 1000, domo.EXP);
		Assert.Equal(1, domo.DomoSpelled);
		Host.Frames(1);
		Assert.Equal(1, letters.O2.renderer.material.color.a);
		Host.Wait(1.2f);
		// About 1.2 s after completion, the letters reset to 0.
		Assert.Equal(0, letters.Letter);
		Game.NoErrors();
	}

	[Fact]
	public void TheLettersStayLitASecondAtEveryCompletion()
	{
		LevelRun.Load(1);
		var letters = Game.Find<DomoLetterScript>("DomoLetters");
		letters.Letter = 4;
		Host.Wait(1.2f);
		Assert.Equal(0, letters.Letter);
		// Completing the word a second time must hold it lit again and not reset it straight away.
		letters.Letter = 4;
		Host.Frames(2);
		Assert.Equal(4, letters.Letter);
	}

	[Fact]
	public void APickedUpSpaceSuitIsWornForItsTimeAndLowersGravity()
	{
		var domo = LevelRun.Start(1, "AstronautSuitLevel", 1);
		Assert.True(LevelRun.Until(() => domo.rigidbody.velocity.y < 1, 5));
		LevelRun.Meet(domo, LevelRun.CloudPrefab("SpaceSuitPickup"));
		Host.Frames(1);
		// CostumeTimer starts at 200 while the pickup pose is played.
		Assert.True(domo.PowerUpTimer > 0 && domo.CostumeTimer == 200);
		Assert.Equal("domo_pose", domo.DomoModel.animation.Current);
		Assert.Equal(domo.transform, GameObject.Find("SpiralSpaceSuit(Clone)").transform.parent);
		Host.Wait(2.5f);
		Assert.Equal(0, domo.PowerUpTimer);
		Assert.True(domo.SpaceSuit.renderer.enabled);
		// Worn, the suit lowers gravity to 0.75 × -9.81 = -7.3575.
		Assert.Equal(-7.3575f, Physics.gravity.y);
		// Climbing until CostumeTimer reaches 0 keeps Domo alive through the whole wear time.
		LevelRun.Climb(domo, 20, () => domo.CostumeTimer == 0);
		Assert.True(domo.CostumeOver);
		Assert.False(domo.SpaceSuit.renderer.enabled);
		Assert.Equal(-9.81f, Physics.gravity.y);
		Game.NoErrors();
	}

	[Fact]
	public void AnOwnedSpaceSuitComesUpOnTheClouds()
	{
		LevelRun.Load(1, "AstronautSuitLevel", 1);
		var cloud = ObjectRecycler.GOInstantiate(Game.Find<CloudSpawnerScript>("CloudSpawner").Cloud, new Vector3(0, 50, 0), Quaternion.identity).GetComponent<CloudScript>();
		// Spawn is rerolled up to 2000 times, since whether it places the owned suit changes from
		// call to call.
		for (int i = 0; i < 2000 && GameObject.Find("SpaceSuit(Clone)") == null; i++) cloud.Spawn();
		Assert.NotNull(GameObject.Find("SpaceSuit(Clone)"));
	}
}
