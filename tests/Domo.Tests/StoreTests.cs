// Tests of the store (issue 14): the FeltStore overlay opened as the menu's padlock opens it, buying,
// equipping, the diamond packs, too few gems, and the old "Store" scene.
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests
{
	/// <summary>Boot (for TextData), then the menu's level select on level 2, whose padlock, with too few
	/// diamonds, opens the store overlay on its diamond page.</summary>
	static StoreManagerScript Open(params object[] prefs)
	{
		// GoToLevelSelect 1 makes the menu open on its level select.
		Game.Fresh(new object[] { "GoToLevelSelect", 1 }.Concat(prefs).ToArray());
		Game.Load("FirstSceneToLoad");
		Game.Load("Main Menu");
		// ArrowNext moves to level 2, and its padlock opens the store; the 40 frames let the
		// overlay settle.
		Host.Click("ArrowNext");
		Host.Click("Padlock");
		Host.Frames(40);
		return Game.Find<StoreManagerScript>("StoreManager");
	}

	static string Text(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }
	/// <summary>
	/// True when any vendor log line contains the text.
	/// </summary>
	static bool Logged(string line) { return VendorLog.Lines.Any(l => l.Contains(line)); }

	[Fact]
	public void TabsSwitchPagesAndAFoodAndASkinAreBoughtWithGemsThenTheSkinIsWornAfterExit()
	{
		var store = Open("Gems", 2000, "Level", 5);
		// Category 5 is the diamond page, the one the padlock opens.
		Assert.Equal(5, store.Category);
		Assert.Equal("Diamonds", Text("CategoryName"));
		Assert.Equal("2000", Text("StoreGems"));
		Host.Click("Tab3");
		Host.Frames(40);
		Assert.Equal("Grocery", Text("CategoryName"));
		// Tab3 slides the category group to x -1536.
		Assert.Equal(-1536f, store.CategoryGroup.transform.localPosition.x);
		Assert.Equal("Veggie Sushi", Text("Item301/Name"));
		Assert.Equal("10", Text("Item301/Cost"));
		// The log is cleared so only this purchase's lines are checked.
		VendorLog.Lines.Clear();
		Host.Click("Button301");
		// The food costs 10: 2000 - 10 = 1990.
		Assert.Equal(1990, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sushi"));
		Assert.Equal(1, PlayerPrefs.GetInt("301_Purchased"));
		Assert.True(Logged("SendIAP FOOD Sushi"));
		Assert.Equal("Owned: ", Text("Button301/Label"));
		Host.Click("Tab4");
		Host.Click("Button402");
		// The skin costs 500: 1990 - 1490.
		Assert.Equal(1490, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(1, PlayerPrefs.GetInt("DomoSkin_2_Unlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("402_Purchased"));
		Assert.True(Logged("SendIAP SKINS DomoSkin_2"));
		// A second click on an owned skin puts it on: DomoSkin becomes 2 and the label reads On.
		Host.Click("Button402");
		Assert.Equal(2, PlayerPrefs.GetInt("DomoSkin"));
		Assert.Equal("On", Text("Button402/Label"));
		Host.Click("ExitButton");
		Host.Frames(30);
		Assert.Null(GameObject.Find("StoreRoot"));
		Assert.Equal(1, PlayerPrefs.GetInt("FoodUnlocked"));
		// After exit the menu Domo wears skin 2, the SkeletonDomo texture.
		Assert.Equal("SkeletonDomo", Game.Find<MenuDomoScript>("MenuDomo").MyRenderer.material.mainTexture.name);
		Game.NoErrors();
	}

	[Fact]
	public void ADiamondPackShowsItsPriceAndATapCreditsNothingWhenBillingAnswersNotPaid()
	{
		Open("Diamonds", 3);
		Assert.Equal("Handful of Diamonds", Text("Item501/Name"));
		Assert.Equal("$0.99", Text("Item501/Cost"));
		Assert.All(Enumerable.Range(502, 4), id => Assert.StartsWith("$", Text("Item" + id + "/Cost")));
		Host.Click("Button501");
		// The billing stub answers not paid for the prefixed diamonds_1 product.
		Assert.True(Logged("PurchaseProduct " + TSGame.GetIAPProductIDPrefix() + "diamonds_1 not paid"));
		Assert.Equal(3, PlayerPrefs.GetInt("Diamonds"));
		// Nothing is credited, so there are still 3 diamonds and level 2 is not unlocked.
		Assert.False(PlayerPrefs.HasKey("Level_02_Unlocked"));
		Game.NoErrors();
	}

	[Fact]
	public void TooFewGemsTakeNothingAndOpenTheGemPage()
	{
		var store = Open("Gems", 5, "Level", 5);
		Host.Click("Tab3");
		VendorLog.Lines.Clear();
		Host.Click("Button301");
		// 5 gems are fewer than the cost of 10, so the store switches to category 6 and takes
		// nothing.
		Assert.Equal(6, store.Category);
		Assert.Equal(5, PlayerPrefs.GetInt("Gems"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sushi"));
		Assert.False(Logged("SendIAP"));
		Game.NoErrors();
	}

	[Fact]
	public void EachCostumeButtonShowsOwnedForTheSuitItSells()
	{
		// With ChefSuitLevel 1 only button 103 is owned, and 104 and 105 still offer Get.
		Open("ChefSuitLevel", 1, "Level", 10);
		Assert.Equal("Owned: ", Text("Button103/Label"));
		Assert.Equal("Get", Text("Button104/Label"));
		Assert.Equal("Get", Text("Button105/Label"));
	}

	[Fact]
	public void TheMenusHideForGoalsButtonOpensTheStoreSceneWhichListsDragsAndExitsToTheMenu()
	{
		Game.Fresh("Level", 1);
		Game.Load("FirstSceneToLoad");
		Game.Load("Main Menu");
		Host.Run("touch 224 120"); // HideForGoals at (-2, -7.5)
		Assert.Equal("Store", Application.loadedLevelName);
		Assert.Equal("Magnet Domo", Text("Menu1Item2/Name"));
		Assert.Equal("Veggie Sushi", Text("Menu2Item1/Name"));
		// A 40-pixel drag down the list pulls it 10.5 down; let go, it springs back to 0.
		var list = GameObject.Find("Menu2").transform;
		Input.MouseButton(0, true, new Vector3(100, 100, 0));
		Host.Frames(1);
		Input.MouseButton(0, true, new Vector3(100, 60, 0));
		Host.Frames(30);
		// Roughly 10.5 down, allowing 0.1 either way.
		Assert.InRange(list.position.y, -10.6f, -10.4f);
		Assert.True(list.GetComponent<MenuDragScript>().Scrolling);
		Input.MouseButton(0, false, new Vector3(100, 60, 0));
		Host.Frames(30);
		// After release the list must have come back to within 0.1 below 0.
		Assert.InRange(list.position.y, -0.1f, 0f);
		Assert.False(list.GetComponent<MenuDragScript>().Scrolling);
		// The check for errors comes before the exit, which leaves the Store scene.
		Game.NoErrors();
		Host.Click("ExitButton");
		Host.Frames(1);
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}
}
