// Tests of the "Main Menu" (issue 8): the mascot and its skins, credits, help and settings, level select
// with the padlock and Play; and the mended skin faults.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Boots the FirstSceneToLoad scene and then the Main Menu scene with only the prefs each test
/// gives. It drives the menu with Host clicks, touches and swipes, and checks world heights through
/// Y, PlayerPrefs and UI labels. The tests cover the mascot's bounce and skin cycling, the hat and
/// cape on a skin change, credits, help and settings, the debug counters, level select with the
/// padlock, and a swipe that cancels a Play fade.
/// </summary>
public class MenuTests
{
	/// <summary>Boot first (for TextData), then the menu, one frame run.</summary>
	static MenuDomoScript Menu(params object[] prefs)
	{
		// No starter profile is added here, so keys that are not given read as PlayerPrefs
		// defaults, such as 0 for GetInt.
		Game.Fresh(prefs);
		Game.Load("FirstSceneToLoad");
		Game.Load("Main Menu");
		return Game.Find<MenuDomoScript>("MenuDomo");
	}

	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, so Y throws instead of
	/// returning a height.
	/// </summary>
	static float Y(string name) { return GameObject.Find(name).transform.position.y; }

	[Fact]
	public void MascotBouncesAndThePlayPadTakesItAndTheCameraToLevelSelect()
	{
		Menu();
		Host.Wait(3);
		// The menu runs at twice normal speed.
		Assert.Equal(2, Time.timeScale);
		Assert.InRange(Y("MenuDomo"), -1.5f, 8);
		// This xUnit overload rounds both values to one decimal place, so the title must sit at
		// 3.95 to 4.05.
		Assert.Equal(4, Y("Title"), 1);
		Host.Run("touch 416 384"); // TapPlay at (2, -2), through ConvertTouchToClick
		// The camera target moves to 20 at once. The camera itself only gets there within 3 s.
		Assert.Equal(20, Y("CameraTarget"));
		Host.Wait(3);
		Assert.InRange(Y("Main Camera"), 19, 21);
		Assert.InRange(Y("MenuDomo"), 16, 26);
		Assert.Equal(2, Y("Title"), 1);
		Game.NoErrors();
	}

	[Fact]
	public void MascotTapsCycleThroughTheOwnedSkinsIncludingSkin22()
	{
		// Owned skins are 1, 3 and 22 while 1 is worn. The taps go 3, 22 and then back to 1, so
		// the lock check skips every skin in between.
		var domo = Menu("DomoSkin", 1, "DomoSkin_1_Unlocked", 1, "DomoSkin_3_Unlocked", 1, "DomoSkin_22_Unlocked", 1);
		var worn = Enumerable.Range(0, 3).Select(_ => { Host.Click("MenuDomo"); return PlayerPrefs.GetInt("DomoSkin"); }).ToList();
		Assert.Equal(new[] { 3, 22, 1 }, worn);
		// Two more taps go 1 to 3 and 3 to 22, so skin 22 ends up worn, showing the superhero cape
		// over the NormalDomo texture.
		Host.Click("MenuDomo");
		Host.Click("MenuDomo");
		Assert.True(domo.Superhero.enabled);
		Assert.Equal("NormalDomo", domo.MyRenderer.material.mainTexture.name);
	}

	[Fact]
	public void HatAndCapeGoOffBeforeTheNextSkinOnTheMascotAndOnTheSkinChanger()
	{
		var domo = Menu("DomoSkin", 21, "DomoSkin_2_Unlocked", 1, "DomoSkin_21_Unlocked", 1);
		Assert.True(domo.Hat.enabled);
		Host.Click("MenuDomo");
		Assert.Equal(2, PlayerPrefs.GetInt("DomoSkin"));
		Assert.False(domo.Hat.enabled);
		// A second object is built with SkinChangeScript, so that the same skin switch is checked
		// on the skin changer as well as on the mascot.
		var other = Engine.Build(() => { var g = Kit.Obj("ScaleDomo", null, typeof(SkinChangeScript)); Kit.FillBlanks(); return g.GetComponent<SkinChangeScript>(); });
		foreach (int skin in new[] { 21, 22 })
		{
			// Each costume skin is put on both objects and then swapped for plain skin 2, which
			// must turn off every hat and cape on both.
			PlayerPrefs.SetInt("DomoSkin", skin); domo.ChangeSkin(); other.ChangeSkin();
			Assert.True(skin == 21 ? other.Hat.enabled : other.Superhero.enabled);
			PlayerPrefs.SetInt("DomoSkin", 2); domo.ChangeSkin(); other.ChangeSkin();
			Assert.False(domo.Hat.enabled || domo.Superhero.enabled || other.Hat.enabled || other.Superhero.enabled);
		}
	}

	[Fact]
	public void CreditsOpenRollTheTextDataCreditsAndClose()
	{
		Menu();
		Host.Click("CreditsButton");
		var credits = Game.Find<CreditsScript>("Credits");
		Assert.False(GameObject.Find("Panel").transform.Find("BottomLeftButtons").gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("BackFromCreditsButton/Animation/UISlicedSprite"));
		var labels = credits.GetComponentsInChildren(typeof(UILabel)).Cast<UILabel>().Select(l => l.text).ToList();
		// The labels hold every CreditsText entry except the first, in the same order.
		Assert.Equal(credits.TextData.CreditsText.Skip(1), labels);
		float start = credits.transform.localPosition.y;
		Host.Wait(2);
		// Within 2 s the credits scroll more than 40 upward and the camera drops to between -32
		// and -25.
		Assert.True(credits.transform.localPosition.y > start + 40);
		Assert.InRange(Y("Main Camera"), -32, -25);
		Host.Click("BackFromCreditsButton");
		Host.Wait(3);
		Assert.False(credits.Scroll);
		Assert.InRange(Y("Main Camera"), -1, 1);
		Assert.NotNull(GameObject.Find("CreditsButton"));
		Game.NoErrors();
	}

	[Fact]
	public void HelpAndSettingsOpenCloseSoundTogglesMusicRowIsHiddenInTheMenuAndResetWritesTheStarterProfile()
	{
		// With MusicMuted set, the jukebox's AudioSource stays disabled.
		Menu("MusicMuted", 1);
		Host.Click("HelpButton");
		Assert.NotNull(GameObject.Find("HowToPlay/HowToPlayPage"));
		Host.Click("HelpClose");
		Assert.Null(GameObject.Find("HowToPlay"));
		Host.Click("HelpButton");
		Host.Click("SettingsButton");
		Host.Frames(1);
		Assert.Null(GameObject.Find("HowToPlay"));
		Assert.Null(GameObject.Find("UI_Camera"));
		Assert.Null(GameObject.Find("MusicButton")); // AudioSettingsScript hides its row where MenuDomo is
		Assert.False(GameObject.Find("Jukebox").GetComponent<AudioSource>().enabled);
		Host.Click("SoundButton");
		Assert.Equal(1, PlayerPrefs.GetInt("SFXVolume"));
		Assert.Equal("sound_on", Game.Find<UISprite>("SoundButton").spriteName);
		Host.Click("ResetButton");
		// Reset writes the starter values: LevelsLoaded 8 and skin 22 unlocked. It also deletes
		// the MusicMuted key outright.
		Assert.Equal(8, PlayerPrefs.GetInt("LevelsLoaded"));
		Assert.Equal(1, PlayerPrefs.GetInt("DomoSkin_22_Unlocked"));
		Assert.False(PlayerPrefs.HasKey("MusicMuted"));
		Host.Click("SettingsClose");
		Assert.Null(GameObject.Find("SettingsWindow"));
		Assert.NotNull(GameObject.Find("UI_Camera"));
		Host.Run("touch 128 192"); // TapOptions at (-4, -6)
		Host.Wait(1.5f);
		Assert.NotNull(GameObject.Find("OptionsMenu"));
		Game.NoErrors();
	}

	[Fact]
	public void TheDebugButtonsAddGemsAndDiamondsToTheCounts()
	{
		Menu("Gems", 5);
		Host.Click("GetGemsButton");
		Host.Click("GetDiamondsButton");
		Host.Frames(30);
		// The 5 gems given become 1005, so the gem button adds 1000. The diamond count starts from
		// no key, so it shows 500.
		Assert.Equal("1005", Game.Find<UILabel>("MenuGemCounter").text);
		Assert.Equal("500", Game.Find<UILabel>("MenuDiamondCounter").text);
		Game.NoErrors();
	}

	[Fact]
	public void LevelSelectMovesToLevel2UnlocksItForDiamondsAndPlayStartsIt()
	{
		// The GoToLevelSelect flag opens the menu on level select with the camera at 20, and
		// reading the flag resets it to 0.
		Menu("GoToLevelSelect", 1, "Diamonds", 25);
		Assert.Equal(20, Y("Main Camera"));
		Assert.Equal(0, PlayerPrefs.GetInt("GoToLevelSelect"));
		Host.Run("swipe -200");
		Host.Wait(2);
		Assert.Equal(2, Game.Find<SwipeScript>("LevelSelect").LevelSelected);
		Assert.Equal("CrystalCavern", Game.Find<UISprite>("LevelName").spriteName);
		Assert.InRange(GameObject.Find("Level_02_Platform").transform.position.x, -0.5f, 0.5f);
		Assert.Equal("20", Game.Find<UILabel>("UnlockPrice").text);
		Assert.Null(GameObject.Find("PlayButton"));
		Host.Click("Padlock");
		// 25 diamonds less the unlock price of 20 leaves 5.
		Assert.Equal(5, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_02_Unlocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("ChefSuitLevel"));
		Assert.Null(GameObject.Find("Padlock"));
		Host.Click("PlayButton");
		// The loading screen shows within 0.6 s, and Level_02 is loaded a second later.
		Host.Wait(0.6f);
		Assert.NotNull(GameObject.Find("LoadingScreen"));
		Game.NoErrors();
		Host.Wait(1);
		Assert.Equal("Level_02", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2Played"));
		Assert.Equal("Level_02", TSGame.GetInstance().level_name);
	}

	[Fact]
	public void NoTwoPlatformsShareASlotAndASwipeTakesBackAPlayFadeAlreadyBegun()
	{
		Menu("GoToLevelSelect", 1);
		// Each arrow press is given 3 s to settle. Then no two platforms below y 50 may round to
		// the same x.
		foreach (string arrow in "N N N P P P P N".Split(' '))
		{
			Host.Click(arrow == "N" ? "ArrowNext" : "ArrowPrevious");
			Host.Wait(3);
			var shown = Enumerable.Range(1, 4).Select(n => GameObject.Find("Level_0" + n + "_Platform").transform.position)
				.Where(p => p.y < 50).Select(p => (int)System.Math.Round(p.x)).ToList();
			Assert.Equal(shown.Distinct().Count(), shown.Count);
		}
		Host.Click("PlayButton");
		// Twelve frames is enough time to be partway into the Play fade.
		Host.Frames(12);
		Assert.NotNull(GameObject.Find("LoadingScreen"));
		Host.Run("swipe -200");
		Host.Wait(2);
		Assert.Null(GameObject.Find("LoadingScreen"));
		Assert.Null(GameObject.Find("NowLoading"));
		Host.Click("ArrowPrevious"); // the arrows are dead while the loading screen shows
		Assert.Equal(1, Game.Find<SwipeScript>("LevelSelect").LevelSelected);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Game.NoErrors();
	}
}
