// The "Main Menu" scene's own part (issue 8): mascot and camera, credits, how to play, settings, level select
// with padlock and play, the counters; the store overlay (with "StoreButton" and "StoreRoot") comes from FeltStore().
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>World heights: the menu at camera y 0 (the mascot bounces on TapPlay at -2), level select at 20
	/// (platforms at 16.5), credits at -31 (or 39 from level select). NGUI widgets sit under "Panel".</summary>
	static partial void MenuCore()
	{
		var ui = Kit.Obj("UI_Camera", null, typeof(Camera), typeof(UICamera));
		var cam = Kit.Obj("Main Camera", null, typeof(Camera), typeof(MainMenuSmoothFollow), typeof(ConvertTouchToClick)).Tag("MainCamera").At(0, 0, -10);
		var target = Kit.Obj("CameraTarget", null, typeof(AppearAtLevelSelect));
		cam.C<MainMenuSmoothFollow>().Set("target", target.transform);
		var jukebox = Kit.Obj("Jukebox", null, typeof(AudioSource));
		jukebox.C<AudioSource>().playOnAwake = true;

		// The mascot: Model carries the animations; the skin parts are blank children of their fields.
		var domo = Kit.Obj("MenuDomo", null, typeof(Rigidbody), typeof(BoxCollider), typeof(MenuDomoScript)).At(2, 2);
		domo.rigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
		domo.C<MenuDomoScript>().Set("Model", Kit.Obj("Model", domo, typeof(Animation)), "SkinList", new int[28], "CameraTarget", target);
		target.C<AppearAtLevelSelect>().Set("MainCamera", cam, "Domo", domo);
		Kit.Obj("Title", null, typeof(AppearAtMainMenu)).At(0, 6).C<AppearAtMainMenu>().Set("MainCamera", cam);
		var tapPlay = MenuButton3D("TapPlay", typeof(TapPlay), 2, -2, true);
		tapPlay.transform.localScale = new Vector3(5, 1, 5);
		tapPlay.C<TapPlay>().Set("MenuDomo", domo, "CameraTarget", target);
		MenuButton3D("TapOptions", typeof(TapOptions), -4, -6, false).C<TapOptions>().Set("OptionsMenu", Kit.Obj("OptionsMenu", null, typeof(MeshRenderer)).Off());
		// The way to the "Store" scene: follows 7.5 below the camera, left of x 0.
		MenuButton3D("HideForGoals", typeof(HideForGoals), -2, -7.5f, false).C<HideForGoals>().Set("MainCamera", cam);

		var panel = Kit.Obj("Panel", null);
		Kit.Obj("JumpButton", panel, typeof(UISprite), typeof(JumpButtonScript)).C<JumpButtonScript>().Set("CameraTarget", target, "MenuDomo", domo);
		MenuLabel("MenuGemCounter", panel, typeof(GemCounterScript));
		MenuLabel("MenuDiamondCounter", panel, typeof(DiamondCounterScript));
		// Debug buttons beside the counts.
		Kit.Obj("GetGemsButton", panel, typeof(UISprite), typeof(GetGemsScript));
		Kit.Obj("GetDiamondsButton", panel, typeof(UISprite), typeof(GetDiamondsButtonScript));
		// PadlockScript finds the overlay's "StoreButton" by name in Awake and slides "StoreRoot" in.
		var felt = Scenes.FeltStore();

		// Credits, help and settings buttons sit in one group that the credits hide while they roll.
		var bottom = Kit.Obj("BottomLeftButtons", panel);
		var roll = Kit.Obj("CreditsPanel", null).At(0, -1.5f);
		var credits = Kit.Obj("Credits", roll, typeof(CreditsScript)).C<CreditsScript>().Set("CreditsLabel", Kit.Prefab("CreditsLabel", typeof(UILabel)));
		roll.transform.localScale = Vector3.one * 0.0135f; // NGUI pixels: -3000 and 2180 put the roll just below the camera at -31 and 39
		var back = Kit.Obj("BackFromCreditsButton", panel, typeof(UISprite), typeof(CreditsButtonScript)).Off();
		Kit.Obj("UISlicedSprite", Kit.Obj("Animation", back), typeof(UISprite));
		foreach (var b in new[] { back, Kit.Obj("CreditsButton", bottom, typeof(UISprite), typeof(CreditsButtonScript)) })
			b.C<CreditsButtonScript>().Set("ID", b == back ? 0 : 1, "BackFromCreditsButton", back, "BottomLeftButtons", bottom, "UI_Camera", ui, "Credits", credits, "CameraTarget", target.transform);
		var how = Kit.Obj("HowToPlay", panel).Off();
		var dark = Kit.Obj("HowToPlayDarkness", panel, typeof(UISprite)).Off();
		Kit.Obj("HowToPlayPage", how, typeof(UISprite));
		Kit.Obj("HelpClose", how, typeof(UISprite), typeof(HelpButtonScript)).C<HelpButtonScript>().Set("ID", 0, "HowToPlay", how, "HowToPlayDarkness", dark);
		Kit.Obj("HelpButton", bottom, typeof(UISprite), typeof(HelpButtonScript)).C<HelpButtonScript>().Set("ID", 1, "HowToPlay", how, "HowToPlayDarkness", dark);
		// The music button's AudioSettingsScript hides its parent (MusicToggle) wherever MenuDomo exists.
		var settings = Kit.Obj("SettingsWindow", panel).Off();
		MenuAudio("MusicButton", Kit.Obj("MusicToggle", settings), 1, "music", jukebox);
		MenuAudio("SoundButton", settings, 2, "sound", jukebox);
		Kit.Obj("ResetButton", settings, typeof(UISprite), typeof(ResetButton));
		Kit.Obj("SettingsClose", settings, typeof(UISprite), typeof(ShowWindowScript)).C<ShowWindowScript>().Set("ID", 2, "Window", settings, "UI_Camera", ui);
		Kit.Obj("SettingsButton", bottom, typeof(UISprite), typeof(MainMenuSettingsButtonScript)).C<MainMenuSettingsButtonScript>()
			.Set("UI_Camera", ui, "SettingsWindow", settings, "HowToPlay", how, "HowToPlayDarkness", dark);

		// Level select: the swipe carousel, its arrows (NGUI and 3-D), the platforms, padlock and play.
		var select = Kit.Obj("LevelSelect", null, typeof(SwipeScript)).At(0, 20);
		var swipe = select.C<SwipeScript>();
		var padlock = Kit.Obj("Padlock", panel, typeof(UISprite), typeof(PadlockScript));
		var price = Kit.Obj("UnlockPrice", padlock, typeof(UILabel));
		var play = Kit.Obj("PlayButton", panel, typeof(UISprite), typeof(PlayButtonScript));
		swipe.Set("Padlock", padlock, "PriceLabel", price, "PlayButton", play);
		domo.C<MenuDomoScript>().Set("PlayButton", play);
		padlock.C<PadlockScript>().Set("LevelSelectScript", swipe, "Price", price, "Store", felt.transform.Find("StoreRoot").gameObject);
		var loading = Kit.Obj("LoadingScreen", null, typeof(MeshRenderer)).Off();
		play.C<PlayButtonScript>().Set("LoadingScreen", loading, "NowLoading", Kit.Obj("NowLoading", panel, typeof(UISprite)).Off(),
			"LoadingScreenTip", Kit.Obj("LoadingScreenTip", panel, typeof(LoadingTipScript)).Off(), "UICamera", ui, "SwipeScript", swipe);
		var name = Kit.Obj("LevelName", panel, typeof(UISprite), typeof(LevelNameScript));
		name.C<LevelNameScript>().Set("SwipeScript", swipe, "Graphic", name);
		foreach (int v in new[] { -1, 1 })
			Kit.Obj(v < 0 ? "ArrowPrevious" : "ArrowNext", panel, typeof(UISprite), typeof(ArrowScript)).C<ArrowScript>().Set("Value", v, "SwipeScript", swipe, "LoadingScreen", loading);
		MenuButton3D("LeftArrow", typeof(LeftArrowScript), -6, 20, false).C<LeftArrowScript>().Set("LevelSelect", select);
		MenuButton3D("RightArrow", typeof(RightArrowScript), 6, 20, false).C<RightArrowScript>().Set("LevelSelect", select);
		MenuButton3D("TapPlayButton", typeof(TapPlayButton), -4, 13, false).C<TapPlayButton>().Set("MenuDomo", domo, "LoadingScreen", loading, "CameraTarget", target, "LevelSelect", select);
		float[] x = { 0, 10, -10, -10 }, y = { 16.5f, 16.5f, 17.5f, 100 };
		for (int i = 0; i < 4; i++)
		{
			var p = Kit.Obj("Level_0" + (i + 1) + "_Platform", null, typeof(BoxCollider), typeof(LevelSelectPlatformScript), typeof(PlatformMoverScript)).At(x[i], y[i]);
			p.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(6, 0.5f, 1));
			p.C<PlatformMoverScript>().Set("LevelSelect", select);
		}
	}

	/// <summary>A 3-D button that ConvertTouchToClick reaches (a box collider in front of the scene, at z -1).</summary>
	static GameObject MenuButton3D(string name, Type script, float x, float y, bool trigger)
	{
		var b = Kit.Obj(name, null, typeof(BoxCollider), typeof(MeshRenderer), typeof(AudioSource), script).At(x, y, -1);
		b.C<BoxCollider>().isTrigger = trigger;
		return b;
	}

	static void MenuLabel(string name, GameObject parent, Type script)
	{
		var l = Kit.Obj(name, parent, typeof(UILabel), script);
		((MonoBehaviour)l.GetComponent(script)).Set("Label", l);
	}

	static void MenuAudio(string name, GameObject parent, int id, string sprite, GameObject jukebox)
	{
		var b = Kit.Obj(name, parent, typeof(UISprite), typeof(AudioSource), typeof(AudioButtonScript), typeof(AudioSettingsScript));
		b.C<AudioButtonScript>().Set("ID", id, "Sprite", b, "OnSpriteName", sprite + "_on", "OffSpriteName", sprite + "_off");
		b.C<AudioSettingsScript>().Set("ID", id, "Jukebox", jukebox);
	}
}
