// The scenes as the host builds them: each name the scripts load, with the objects the scripts find by
// name or hold in fields. Boot scene: "FirstSceneToLoad".
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	public static readonly Dictionary<string, Action> All = new Dictionary<string, Action>
	{
		{ "FirstSceneToLoad", Boot },
		{ "Main Menu", MainMenu },
		{ "Store", Store },
		{ "Level_01", () => Level(1) },
		{ "Level_02", () => Level(2) },
		{ "Level_03", () => Level(3) },
		{ "Level_04", () => Level(4) },
	};

	/// <summary>The logo and loading tip, and the objects the game keeps across loads.</summary>
	static void Boot()
	{
		var panel = Kit.Obj("Panel", null, typeof(LogoSequenceScript));
		Kit.Obj("Logo", panel, typeof(LogoScript));
		var tip = Kit.Obj("LoadingScreenTip", panel, typeof(LoadingTipScript));
		panel.GetComponent<LogoSequenceScript>().Set("LoadingScreenTip", tip);
		Kit.Obj("DomoGame", null, typeof(TSGame));
		TextData();
		Kit.Obj("Analytics", null, typeof(Analytics));
		Kit.Obj("NewsManager", null, typeof(NewsManager));
	}

	/// <summary>TextData with the Blueprints file names and the array sizes the tables fill.</summary>
	static void TextData()
	{
		var td = Kit.Obj("TextData", null, typeof(TextDataScript)).GetComponent<TextDataScript>();
		td.Set("NotificationsFileName", "Notifications.txt", "CostumesFileName", "Costumes.txt", "BoostsFileName", "Boosts.txt",
			"FoodFileName", "Food.txt", "SkinsFileName", "Skins.txt", "DiamondsFileName", "Diamonds.txt", "GemsFileName", "Gems.txt",
			"LoadingFileName", "LoadingTips.txt", "CreditsFileName", "Credits.txt", "EXPFileName", "EXP.txt", "MiscFileName", "Misc.txt",
			"NewsFileName", "News.txt");
		Size(td, 6, "Notifications");
		Size(td, 6, "CostumeName", "CostumeDesc", "CostumePrice", "CostumeCurrency", "CostumeUnlock");
		Size(td, 6, "BoostName", "BoostDesc", "BoostPrice", "BoostCurrency");
		Size(td, 35, "FoodName", "FoodDesc", "FoodWeight", "FoodPrice", "FoodCurrency", "FoodUnlock");
		Size(td, 28, "SkinName", "SkinDesc", "SkinPrice", "SkinCurrency", "SkinUnlock");
		Size(td, 6, "DiamondName", "DiamondProductID", "DiamondDesc", "DiamondQuantity", "DiamondPrice");
		Size(td, 6, "GemName", "GemProductID", "GemDesc", "GemQuantity", "GemPrice");
		Size(td, 15, "LoadingText", "LoadingModel", "LoadingImage");
		Size(td, 14, "CreditsText", "CreditsSize");
		Size(td, 28, "EXP", "Unlock1", "Unlock2");
		Size(td, 5, "MiscPrice");
		var news = new NewsMessage[2];
		for (int i = 0; i < news.Length; i++) news[i] = new NewsMessage();
		td.Set("NewsMessages", news);
	}

	static void Size(object target, int n, params string[] fields)
	{
		foreach (var f in fields)
		{
			var t = target.GetType().GetField(f).FieldType.GetElementType();
			target.Set(f, Array.CreateInstance(t, n));
		}
	}

}
