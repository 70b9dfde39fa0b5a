// Tests for the results after a run (issue 12): the count banks the run, experience levels up with the
// level's rewards, Retry and level select.
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultsTests
{
	/// <summary>Level_01 reached from the boot scene (so TextData is there), with these prefs, past the
	/// frame in which DeathScript hides the results groups.</summary>
	internal static DomoScript StartLevel(params object[] prefs)
	{
		// The caller's prefs follow these defaults and take their place, so passing LevelsLoaded 5
		// replaces the default 20, which the sixth-load test then reads back as 6 after the two
		// loads.
		Game.Fresh(new object[] { "LevelsLoaded", 20, "Level", 1, "EXPGoal", 100 }.Concat(prefs).ToArray());
		Game.Load("FirstSceneToLoad");
		TSGame.GetInstance().level_name = "Level_01";
		Game.Load("Level_01");
		// One frame has to pass so the results groups are already hidden when a test starts its
		// run.
		Host.Frames(1);
		return Game.Find<DomoScript>("Domo");
	}

	/// <summary>Ends the run as DomoScript does when Domo drops 6 below its best height with no saver left.</summary>
	internal static void Fall(DomoScript domo, int height, int gems = 0, int diamonds = 0)
	{
		// The drop is measured from MaxHeight, so it is set together with the collected counts the
		// results will bank.
		domo.MaxHeight = height;
		domo.GemsCollected = gems;
		domo.DiamondsCollected = diamonds;
		// Domo is put 7 below the best height, one past the 6-unit drop, so height 40 puts it at y
		// 33 and the next frame ends the run.
		domo.transform.position = new Vector3(0, height - 7, 0);
		Host.Frames(1);
	}

	[Fact]
	public void TheResultsCountTheRunAndBankItsGemsAndDiamonds()
	{
		// Before the run there are 5 gems, 2 diamonds, a best height of 30 on level 1 and skin 3.
		var domo = StartLevel("Gems", 5, "Diamonds", 2, "LV1_MaxHeight", 30, "DomoSkin", 3);
		Assert.Equal(30, GameObject.Find("BestHeightLine").transform.position.y);
		// The run reaches height 40 and collects 30 gems and 3 diamonds.
		Fall(domo, 40, 30, 3);
		// The result counts need four seconds to finish before their labels and prefs are read.
		Host.Wait(4);
		Assert.Equal("30", Game.Find<UILabel>("GemsCollected").text);
		Assert.Equal("3", Game.Find<UILabel>("DiamondsCollected").text);
		Assert.Equal("40", Game.Find<UILabel>("DistanceJumped").text);
		// The run is added to the bank: 5 + 30 = 35 gems and 2 + 3 = 5 diamonds, and the best
		// height becomes 40 because 40 beats 30.
		Assert.Equal(35, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(40, PlayerPrefs.GetInt("LV1_MaxHeight"));
		Assert.True(Game.Find<TextManagerScript>("ResultsTextGroup").NewBestDistance.enabled);
		Assert.True(GameObject.Find("ResultsButtonsGroup").activeSelf);
		var skin = Game.Find<SkinChangeScript>("ScaleDomo");
		// Skin 3 has to show the PinkDomo texture.
		Assert.Same(skin.PinkDomo, skin.MyRenderer.material.mainTexture);
		Game.NoErrors();
	}

	[Fact]
	public void At120FramesASecondTheCountStillRunsAndBanksTheRun()
	{
		var domo = StartLevel("Gems", 5);
		Fall(domo, 40, 30);
		// 480 steps of 1/120 s make the same four seconds as Wait(4) in the test above.
		for (int f = 0; f < 480; f++) Engine.Step(1f / 120);
		Assert.Equal("40", Game.Find<UILabel>("DistanceJumped").text);
		Assert.Equal("30", Game.Find<UILabel>("GemsCollected").text);
		Assert.Equal(35, PlayerPrefs.GetInt("Gems"));
		Game.NoErrors();
	}

	[Fact]
	public void AnEatenItemWithNoCountLeftIsTalliedSoTheSpatFoodIsSavedAndTheButtonsRise()
	{
		var domo = StartLevel("FoodGoal", 1000);
		Input.PressKey("c");
		Host.Frames(1);
		// A cookie count of 9 is left at the moment the run ends.
		Game.Find<FoodManager>("FoodManager").SetFoodCount(FoodType.Cookie, 9);
		Fall(domo, 20);
		Host.Wait(10);
		// The saved spat food is that count of 9 times FoodValue[33].
		Assert.Equal(9 * domo.FoodValue[33], PlayerPrefs.GetInt("PreviousFoodSpat"));
		Assert.True(Game.Find<DeathScript>("Main Camera").TheResultsButtonsGroup.activeSelf);
		Game.NoErrors();
	}

	[Fact]
	public void ExperienceJustUnderTheGoalLevelsUpAndShowsThatLevelsRewards()
	{
		// 99 of the goal of 100 plus 11 gives 110, which passes the goal and makes level 2.
		var domo = StartLevel("CurrentEXP", 99);
		domo.EXP += 11;
		Host.Wait(1);
		Assert.Equal(2, Game.Find<ExperienceBarScript>("ExperienceBar").Level);
		Fall(domo, 20);
		Host.Wait(3);
		var data = Game.Find<TextDataScript>("TextData");
		var window = Engine.SceneObjects().First(g => g.name == "LevelUpRewards").GetComponent<LevelUpWindowScript>();
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		// The new goal comes from the TextData EXP table at the new level, 2.
		Assert.Equal(data.EXP[2], PlayerPrefs.GetInt("EXPGoal"));
		// An x of 0 means the level-up window has slid into view.
		Assert.Equal(0, GameObject.Find("LevelUpWindow").transform.localPosition.x);
		Assert.Equal("Sushi(Clone)", window.Reward1Object.name);
		Assert.Equal("MagnetDomo(Clone)", window.Reward2Object.name);
		Assert.Equal(data.FoodName[1], window.Reward1Label.text);
		Assert.Equal(data.CostumeName[2], window.Reward2Label.text);
		Assert.Contains(VendorLog.Lines, l => l.Contains("SendLevelDeathAmount"));
		Host.Wait(1);
		Assert.True(Host.Click("LevelUpButton"));
		// The button switches its collider off: a second tap reaches nothing.
		Assert.False(Host.Click("LevelUpButton"));
		// With the default LevelsLoaded, the level-up brings no tutorial window.
		Assert.Null(GameObject.Find("TutorialWindow"));
		Host.Wait(2);
		// What is left after the level-up is saved: 110 - 100 = 10.
		Assert.Equal(10, PlayerPrefs.GetInt("CurrentEXP"));
		Game.NoErrors();
	}

	[Fact]
	public void TheLevelUpOfTheSixthLoadBringsTheStoreTutorialWindowBack()
	{
		var domo = StartLevel("LevelsLoaded", 5, "CurrentEXP", 99);
		// The 5 passed in is 6 once the loads are done, and that is the sixth load.
		Assert.Equal(6, PlayerPrefs.GetInt("LevelsLoaded"));
		Assert.Null(GameObject.Find("TutorialWindow"));
		domo.EXP += 11;
		Fall(domo, 20);
		Host.Wait(4);
		Assert.Null(GameObject.Find("TutorialWindow"));
		Assert.True(Host.Click("LevelUpButton"));
		// Only the tap on the level-up button brings the tutorial window, with the first tutorial
		// line.
		Assert.Equal(LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_1"), Game.Find<UILabel>("TutorialWindow").text);
		Game.NoErrors();
	}

	[Fact]
	public void CupcakeTowerAndGiantDomoShowTheirOwnModelsOnTheWindowLayerAllTheWayDown()
	{
		var domo = StartLevel("Level", 3, "EXPGoal", 600, "CurrentEXP", 599);
		// The TextData unlock at index 3 is changed to Cupcake Tower, and the reward below shows
		// as CupcakeDozen.
		Game.Find<TextDataScript>("TextData").Unlock1[3] = "Cupcake Tower";
		var window = Engine.SceneObjects().First(g => g.name == "LevelUpRewards").GetComponent<LevelUpWindowScript>();
		// Head and Glasses are nested under GiantDomo so that the layer check also reaches
		// grandchildren.
		Kit.Obj("Glasses", Kit.Obj("Head", window.GiantDomo));
		// 599 + 1 meets the goal of 600, so level 3 becomes level 4.
		domo.EXP += 1;
		Fall(domo, 20);
		Host.Wait(3);
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal("CupcakeDozen(Clone)", window.Reward1Object.name);
		Assert.Equal("GiantDomo(Clone)", window.Reward2Object.name);
		// Every object in the reward's tree, nested ones included, has to be on layer 8.
		Assert.All(Engine.Tree(window.Reward2Object), g => Assert.Equal(8, g.layer));
		Game.NoErrors();
	}

	[Fact]
	public void RetryStartsTheLevelAgain()
	{
		var domo = StartLevel();
		// The old level object is kept so the test can show that Retry loads a new one.
		var level = GameObject.Find("Level_01");
		Fall(domo, 20);
		Host.Wait(1);
		Host.Click("RetryButton");
		Host.Wait(1);
		Assert.Equal("Level_01", Application.loadedLevelName);
		Assert.NotSame(level, GameObject.Find("Level_01"));
		// The fall counts as one death.
		Assert.Equal(1, PlayerPrefs.GetInt("Deaths"));
		Game.NoErrors();
	}

	[Fact]
	public void LevelSelectGoesBackToTheMenusLevelSelect()
	{
		Fall(StartLevel(), 20);
		Host.Wait(1);
		Host.Click("LevelSelectButton");
		// The pref is set at the click, and the menu loads one frame later.
		Assert.Equal(1, PlayerPrefs.GetInt("GoToLevelSelect"));
		Host.Frames(1);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Game.NoErrors();
	}
}
