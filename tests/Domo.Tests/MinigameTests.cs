// Tests for the food scale and the puck minigame on the results (issue 13).
using System.Linq;
using UnityEngine;
using Xunit;

public class MinigameTests
{
	/// <summary>A Level_01 run that ate ten cookies (DomoScript's own "c" key) ends; the spat food fills the
	/// low FoodGoal, the scale earns a puck and the board comes up (with these prizes, if given).</summary>
	static BounceScript OpenMinigame(int[] prizes, params object[] prefs)
	{
		var domo = ResultsTests.StartLevel(new object[] { "FoodGoal", 20 }.Concat(prefs).ToArray());
		var board = Game.Find<DeathScript>("Main Camera").ResultsObjects.transform.Find("Pivot").GetComponent<ScaleScript>().Minigame;
		if (prizes != null) board.transform.Find("MinigamePuck").GetComponent<BounceScript>().Rewards = prizes;
		Input.PressKey("c");
		Host.Frames(1);
		ResultsTests.Fall(domo, 20);
		Host.Wait(6);
		return Game.Find<BounceScript>("MinigamePuck");
	}

	/// <summary>Aims the waiting puck into the slot at x (centres -0.6 to 0.6 by 0.2), under the pegs, and
	/// waits for the dragger to drop it and the prize to be shown.</summary>
	static void DropInto(BounceScript puck, float x)
	{
		puck.Dragger.transform.position = new Vector3(x, puck.Dragger.transform.position.y, 0);
		puck.transform.localPosition = new Vector3(x, -1.2f, 0);
		Host.Wait(puck.TheDraggerScript.Countdown + 2.5f);
	}

	/// <summary>Holds an arrow key until the dropper is against that clamp edge (x -0.6 or 0.6), lets the
	/// countdown drop the puck through the pegs and waits for its prize.</summary>
	static void DropFromEdge(BounceScript puck, string key)
	{
		Input.HoldKey(key, true);
		Host.Frames(30);
		Input.HoldKey(key, false);
		Host.Wait(puck.TheDraggerScript.Countdown + 4);
	}

	[Fact]
	public void EatenFoodFillsTheGoalOpensTheMinigameAndContinueRaisesTheGoal()
	{
		var puck = OpenMinigame(null, "Gems", 10);
		Assert.Equal(1, PlayerPrefs.GetInt("Pucks"));
		Assert.Equal("20/20", Game.Find<UILabel>("Counter").text);
		Host.Wait(10);
		Assert.True(Game.Find<SmoothFollow>("Main Camera").Minigame);
		Assert.Equal(0, PlayerPrefs.GetInt("Pucks"));
		var gems = puck.TheGemCounterScript.Gems;
		Assert.Equal(10 + gems, PlayerPrefs.GetInt("Gems"));
		Assert.Equal("" + gems, Game.Find<UILabel>("GemsWon").text);
		Assert.Equal(puck.DiamondsWon, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(puck.SaversWon, PlayerPrefs.GetInt("FartSaverBoosts"));
		Host.Click("MinigameContinueButton");
		Assert.Equal(1020, PlayerPrefs.GetInt("FoodGoal"));
		Assert.Equal(0, PlayerPrefs.GetInt("PreviousFoodSpat"));
		Assert.Equal("0/1020", Game.Find<UILabel>("Counter").text);
		Assert.True(GameObject.Find("ResultsButtonsGroup").activeSelf);
		Host.Wait(1);
		Assert.Null(GameObject.Find("Minigame(Clone)"));
		Assert.Null(GameObject.Find("MinigameWindow(Clone)"));
		Game.NoErrors();
	}

	[Fact]
	public void TheDiamondPrizeAndASaverArePaidOnceWithTheTotals()
	{
		var puck = OpenMinigame(new[] { 5, 5, 5, 5, 5, 5 }, "Pucks", 3, "PuckLimit", 3, "DiamondReward", 3, "Diamonds", 4);
		DropInto(puck, 0);
		DropInto(puck, -0.6f);
		// Pucks held against either edge fall past the pegs into the outer slots and are paid.
		DropFromEdge(puck, "left");
		DropFromEdge(puck, "right");
		Assert.Equal(0, PlayerPrefs.GetInt("Pucks"));
		Assert.Equal(4 + 3, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(3, PlayerPrefs.GetInt("FartSaverBoosts"));
		Assert.Equal("3", Game.Find<UILabel>("DiamondsWon").text);
		Assert.Equal("3", Game.Find<UILabel>("SaversWon").text);
		Host.Click("PuckDebugButton");
		Assert.Equal(3, PlayerPrefs.GetInt("Pucks"));
		Game.NoErrors();
	}
}
