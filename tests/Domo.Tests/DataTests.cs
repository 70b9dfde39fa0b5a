/*
 * Checks that TextDataScript fills its tables from the blueprint JSON for English and Japanese. It
 * also checks that a row whose ID falls outside a table ends that load without an engine error.
 */
using UnityEngine;
using Xunit;

public class DataTests
{
	static TextDataScript Loaded()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		Host.Frames(2);
		return GameObject.Find("TextData").GetComponent<TextDataScript>();
	}

	[Theory]
	[InlineData("English")]
	[InlineData("Japanese")] // reads Blueprints_JA
	public void TextDataLoadsEveryTableFromBlueprints(string language)
	{
		StandIn.Settings.Language = language;
		TextDataScript d;
		// The language setting is shared by the whole process, so the finally puts English back
		// even when the load throws.
		try { d = Loaded(); } finally { StandIn.Settings.Language = "English"; }
		Assert.Equal(language == "Japanese" ? "Blueprints_JA" : "Blueprints", d.BluePrintPath);
		Game.NoErrors();
		Assert.Equal(250, d.EXP[2]);
		Assert.Equal("Donut", d.FoodName[32]);
		Assert.True(d.FoodWeight[1] > 0);
		Assert.Equal("Gems", d.SkinCurrency[2]);
		Assert.True(d.SkinPrice[2] > 0);
		// The checks start at index 1, so slot 0 of each table may stay empty.
		foreach (var arr in new System.Array[] { d.Notifications, d.CostumeName, d.BoostName, d.FoodName, d.SkinName, d.DiamondName, d.GemName, d.LoadingText, d.CreditsText, d.EXP, d.Unlock1 })
			for (int i = 1; i < arr.Length; i++) Assert.NotNull(arr.GetValue(i));
		Assert.False(string.IsNullOrEmpty(d.NewsMessages[0].Title));
	}

	[Fact]
	public void ARowWhoseIdDoesNotFitStopsTheLoadInsteadOfThrowing()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		var d = GameObject.Find("TextData").GetComponent<TextDataScript>();
		// Only slots 0 to 2 exist. The test expects slot 2 to be filled and no exception to be
		// logged for any larger ID.
		d.Notifications = new string[3];
		d.StartCoroutine(d.NotificationData());
		Host.Frames(2);
		Game.NoErrors();
		Assert.NotNull(d.Notifications[2]);
	}
}
