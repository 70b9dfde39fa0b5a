/*
 * Boots the game from FirstSceneToLoad under the test host and checks the logo fade timing, the
 * skip by space, the loading tip drawn from TextData, and the objects and stats that carry into
 * Main Menu. Each test starts from Game.Fresh, so no prefs are left from another test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootShowsLogoThenTipThenLoadsMainMenuKeepingServices()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		var logo = Game.Find<LogoSequenceScript>("Panel");
		// At one second the logo is mostly opaque and the tip is hidden. By 4.8 seconds the logo
		// has faded but the boot scene remains, and Main Menu follows within 0.3 seconds more.
		Host.Wait(1);
		Assert.True(logo.LORNETIALogo.color.a > 0.5f);
		Assert.False(logo.LoadingScreenTip.activeSelf);
		Host.Wait(3.8f);
		Assert.True(logo.LORNETIALogo.color.a < 0.5f);
		Assert.Equal("FirstSceneToLoad", Application.loadedLevelName);
		Host.Wait(0.3f);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		foreach (var kept in new[] { "DomoGame", "TextData", "Analytics", "NewsManager" }) Assert.NotNull(GameObject.Find(kept));
		// GetInt also gives 0 for a missing key, so only the HasKey check proves the boot wrote a
		// stat.
		Assert.Equal(0, PlayerPrefs.GetInt("TOTAL_GEMS_EARNED"));
		Assert.True(PlayerPrefs.HasKey("TOTAL_DISTANCE"));
		Game.NoErrors();
	}

	[Fact]
	public void SpaceSkipsTheLogoAndTheTipComesFromTextData()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		Input.PressKey("space");
		Host.Frames(1);
		Game.Find<LogoSequenceScript>("Panel").LoadingTimer = -1; // holds the load for a second
		Host.Frames(1);
		var tip = GameObject.Find("LoadingScreenTip").GetComponent<LoadingTipScript>();
		var data = GameObject.Find("TextData").GetComponent<TextDataScript>();
		// ID 0 is never drawn: the tip must come from rows 1 to the last, and the label shows
		// exactly that row's text.
		Assert.InRange(tip.ID, 1, data.LoadingText.Length - 1);
		Assert.Equal(data.LoadingText[tip.ID], tip.Label.text);
		Host.Wait(1.1f);
		Assert.Equal("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EveryTipCanBeDrawnIncludingTheLast()
	{
		Game.Fresh();
		Game.Load("FirstSceneToLoad");
		Input.PressKey("space");
		Host.Frames(1);
		var tip = GameObject.Find("LoadingScreenTip").GetComponent<LoadingTipScript>();
		tip.TextData = GameObject.Find("TextData").GetComponent<TextDataScript>();
		// Of 400 draws, the distinct IDs must number one less than the table length and include
		// the last index. Together with the range check above, this means every row from 1 up can
		// be drawn.
		var seen = Enumerable.Range(0, 400).Select(_ => { tip.UpdateLoadingTip(); return tip.ID; }).Distinct().ToList();
		Assert.Equal(tip.TextData.LoadingText.Length - 1, seen.Count);
		Assert.Contains(tip.TextData.LoadingText.Length - 1, seen);
	}
}
