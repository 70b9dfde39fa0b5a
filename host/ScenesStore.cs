// The store: the "FeltStore" overlay that the menu and the results open, and the "Store" scene (the old
// 3-D list that HideForGoals loads).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>The store's six pages in category order; CategoryGroup moves page n to x 0.</summary>
	static readonly string[] StorePages = { "CostumePage", "BoostPage", "GroceryPage", "SkinPage", "DiamondPage", "GemPage" };

	/// <summary>What each page sells: Type (ItemID = Type * 100 + ID), the last ID and the page.
	/// Type 6 are the extras (ItemIDs 601-604, pucks), which keep their own price.</summary>
	static readonly int[][] StoreStock = { new[] { 1, 5, 1 }, new[] { 2, 5, 2 }, new[] { 6, 4, 2 }, new[] { 3, 32, 3 }, new[] { 4, 27, 4 }, new[] { 5, 5, 5 } };

	/// <summary>StoreManagerScript's food model fields, in FoodFrame (and ItemID 301..331) order.</summary>
	static readonly string[] StoreFoods = { "Sushi", "GingerBreadMan", "CottonCandy", "Pie", "Creampuff", "Chips", "Pretzel", "Cupcake",
		"Popsicle", "Takoyaki", "Popcorn", "IceCreamSandwich", "Fries", "IceCream", "Taco", "OnionRings", "Omelette", "Pizza", "ChickenLeg",
		"FriedTofu", "Burger", "Cappacino", "BananaSplit", "ShavedIce", "PotatoMeatStew", "Ramen", "Boba", "CakeSlice", "DonutDozen",
		"CupcakeDozen", "BirthdayCake" };

	static readonly string[] StoreBoostCounts = { "DoubleGemsOwned", "TripleGemsOwned", "DoubleDiamondsOwned", "FartSaversOwned", "HeadStartsOwned" };
	/// <summary>The extras' gem prices (Misc.txt; the inspector held them, nothing reads MiscPrice).</summary>
	static readonly int[] StoreExtraPrices = { 500, 1000, 2000, 100 };

	/// <summary>The store tutorial's text window with its skip button (in the overlay and in the levels).</summary>
	static void TutorialWindow(GameObject parent)
	{
		var tutorial = Kit.Obj("TutorialWindow", parent, typeof(UILabel), typeof(TutorialWindowScript));
		tutorial.C<TutorialWindowScript>().Set("Label", tutorial);
		tutorial.C<UILabel>().text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_1");
		Kit.Obj("SkipTutorialButton", tutorial, typeof(SkipTutorialButtonScript));
	}

	/// <summary>The "FeltStore" overlay (issue 14). Always there: "StoreButton" (billing prices and answers,
	/// found by name) and the store tutorial window. "StoreRoot" (StoreScript) starts shut: PadlockScript
	/// opens it with SetActive(true) and Slide(); it holds "StoreManager", "ButtonManager", the tabs Tab1..Tab6, the pages
	/// with items "Item{ItemID}" (each with "ItemBG" and its buy button "Buy/Button{ItemID}") and "ExitButton".</summary>
	public static GameObject FeltStore()
	{
		var felt = Kit.Obj("FeltStore", null);
		Kit.Obj("StoreButton", felt, typeof(StoreButtonScript));
		// What the exit button switches for the scene's UI camera: the overlay cannot know it.
		var cams = Kit.Obj("StoreUICamera", felt, typeof(UICamera));
		TutorialWindow(felt);

		var root = Kit.Obj("StoreRoot", felt, typeof(StoreScript)).Off();
		var buttons = Kit.Obj("ButtonManager", root, typeof(ButtonManagerScript));
		var pages = Kit.Obj("StorePages", root);
		var marks = new List<object> { "CategoryGroup", pages };
		for (int n = 1; n <= 6; n++) Kit.Obj(StorePages[n - 1], pages).transform.localPosition = new Vector3((n - 1) * 768, 0, 0);
		foreach (var s in StoreStock)
			for (int id = 1; id <= s[1]; id++) StoreItem(marks, buttons, pages.transform.GetChild(s[2] - 1).gameObject, s[0], id);
		// Made after the items, so its Start (UpdateButtons) follows the buy buttons' Start (CheckIfLocked
		// writes "Get" or "Locked") and the owned marks stay on a first opening.
		var manager = Kit.Obj("StoreManager", root, typeof(StoreManagerScript)).C<StoreManagerScript>().Set(marks.ToArray());
		var diamonds = Kit.Obj("StoreDiamonds", root, typeof(UILabel), typeof(DiamondCounterScript));
		diamonds.C<DiamondCounterScript>().Set("Label", diamonds);
		manager.Set("Category", 1, "FeltStore", felt, "CategoryName", Kit.Obj("CategoryName", root, typeof(UILabel)),
			"GemCounter", Kit.Obj("StoreGems", root, typeof(UILabel)), "DiamondCounter", diamonds);
		root.C<StoreScript>().Set("StoreManager", manager, "Panel", Kit.Obj("StorePanel", root, typeof(UISprite)));
		for (int n = 1; n <= 6; n++)
		{
			var tab = Kit.Obj("Tab" + n, root, typeof(UISprite), typeof(CategoryScript));
			tab.C<CategoryScript>().Set("StoreManager", manager, "Category", n);
			manager.Set("Tab" + n + "Sprite", tab, "Tab" + n + "Icon", Kit.Obj("Icon", tab, typeof(UISprite)));
		}
		Kit.Obj("ExitButton", root, typeof(ExitButtonScript)).C<ExitButtonScript>()
			.Set("Store", root, "StoreManager", manager, "DomoCamera", cams, "UI_Camera", cams);
		return felt;
	}

	/// <summary>One item with its labels (StoreItemScript fills them), the ItemBG panel that opens its
	/// details (ShrinkPreviousScript; ID 1 on costumes and 2 on food for the tutorial) and its buy button
	/// two levels below; the StoreManagerScript fields it fills go to marks.</summary>
	static void StoreItem(List<object> marks, GameObject buttons, GameObject page, int type, int id)
	{
		int itemId = type * 100 + id;
		var item = Kit.Obj("Item" + itemId, page, typeof(StoreItemScript));
		item.transform.localPosition = new Vector3(0, -100 * id, 0);
		var info = Kit.Obj("Info", item);
		var cost = Kit.Obj("Cost", item, typeof(UILabel));
		// TextDataObject: Awake looks TextData up in its place.
		item.C<StoreItemScript>().Set("Type", type == 6 ? 0 : type, "ID", id, "Desc", Kit.Obj("Desc", info, typeof(UILabel)), "Cost", cost, "TextDataObject", item);
		var bg = Kit.Obj("ItemBG", item, typeof(UIButtonTween), typeof(ShrinkPreviousScript));
		bg.C<UIButtonTween>().Set("tweenTarget", info);
		bg.C<ShrinkPreviousScript>().Set("ButtonManager", buttons, "ButtonTween", bg, "ID", type == 1 ? 1 : type == 3 ? 2 : 0);
		var button = Kit.Obj("Button" + itemId, Kit.Obj("Buy", item), typeof(UISprite), type == 5 ? typeof(BuyDiamondButtonScript) : typeof(BuyButtonScript));
		var label = Kit.Obj("Label", button, typeof(UILabel));
		if (type == 5) { button.C<BuyDiamondButtonScript>().Set("ID", "" + id, "PriceLabel", cost); return; }
		// Its collider is what CheckIfLocked turns off on a locked item.
		button.AddComponent<BoxCollider>();
		button.C<BuyButtonScript>().Set("ItemID", itemId, "Sprite", button, "Text", label, "MyCollider", button);
		if (type == 6)
		{
			item.C<StoreItemScript>().Set("Currency", "Gems", "Price", StoreExtraPrices[id - 1]);
			button.C<BuyButtonScript>().Set("Currency", "Gems", "Price", StoreExtraPrices[id - 1]);
		}
		if (type == 2) marks.AddRange(new object[] { StoreBoostCounts[id - 1], Kit.Obj("Owned", item, typeof(UILabel)) });
		if (type == 1 || type == 3 && id <= 31 || type == 4) marks.AddRange(new object[] { "Button" + itemId + "_Label", label });
		if (type == 1 || type == 3 && id <= 31 || type == 4 && id <= 22) marks.AddRange(new object[] { "Button" + itemId + "_Sprite", button });
		if (type != 3 || id > 31) return;
		// The food model StoreManagerScript places at the item's frame.
		var model = Kit.Prefab(StoreFoods[id - 1], typeof(StoreFoodScript));
		model.C<StoreFoodScript>().Set("ChickenLeg", id == 19);
		marks.AddRange(new object[] { StoreFoods[id - 1], model, "FoodFrame" + id, Kit.Obj("Frame", item).transform });
	}

	/// <summary>The "Store" scene: the old 3-D list (ListControllerScript, two MenuDragScript lists of
	/// costumes and food with spinning models), its category buttons, the back button and an exit button
	/// that, with no store overlay here, goes back to the menu.</summary>
	static void Store()
	{
		var ui = Kit.Obj("UI_Camera", null, typeof(Camera), typeof(UICamera));
		var list = Kit.Obj("ListController", null, typeof(ListControllerScript)).C<ListControllerScript>();
		list.Set("CategoryName", Kit.Obj("CategoryName", null, typeof(TextMesh)));
		for (int n = 1; n <= 6; n++) list.Set("Category" + n, Kit.Obj("Category" + n, null, typeof(MeshRenderer)), "Menu" + n, Kit.Obj("Menu" + n, null));
		for (int m = 1; m <= 2; m++)
		{
			var menu = GameObject.Find("Menu" + m);
			menu.C<MenuDragScript>().Set("ListController", list);
			for (int i = 1; i <= (m == 1 ? 5 : 30); i++)
			{
				var item = Kit.Obj("Menu" + m + "Item" + i, menu, typeof(StoreItemScript));
				item.transform.localPosition = new Vector3(0, -30 * (i - 1), 0);
				item.C<StoreItemScript>().Set("Type", m == 1 ? 1 : 3, "ID", i);
				list.Set("Menu" + m + "_StoreItem" + i, item);
				if (m == 2) Kit.Obj("Model", item, typeof(StoreFoodScript)).C<StoreFoodScript>().Set("ChickenLeg", i == 19);
			}
		}
		Kit.Obj("BackButton", null, typeof(AudioSource), typeof(MeshRenderer), typeof(BoxCollider), typeof(BackButtonScript));
		Kit.Obj("ExitButton", null, typeof(ExitButtonScript)).C<ExitButtonScript>().Set("DomoCamera", ui, "UI_Camera", ui);
	}
}
