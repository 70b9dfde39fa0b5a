// The level's pause button and pause menu, the settings menu during a run, and the jukebox's music (issue 15).
using System;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Objects of the play and results parts (HUD, boosts, "LoadingPanel") are found by name, as they are
	/// built first. Fields that the scripts' Main or click look up again still point at real objects, so no blank
	/// child with a running script or a looked-up name ("PauseMenu", "SettingsMenu", "Tilt") comes with a clone.</summary>
	static partial void LevelPause(GameObject root, int n)
	{
		var panel = GameObject.Find("Panel");
		var domo = GameObject.Find("Domo");
		var jukebox = GameObject.Find("Jukebox");
		// Follows Domo: below height 4 the pause and resume buttons take it for the pre-run (boosts, jump).
		var cam = Kit.Obj("Domo Camera", domo, typeof(Camera));
		cam.GetComponent<Camera>().depth = 1;
		jukebox.GetComponent<JukeboxScript>().Set("Domo", domo, "TheDomoScript", domo);

		// Settings: in the scene under Panel, at scale 0 until the pause menu's settings button grows it.
		var settings = Kit.Obj("SettingsMenu", panel, typeof(SettingsMenuScript));
		Kit.Obj("ControlTilt", settings, typeof(UISprite), typeof(ControlSchemeScript)).C<ControlSchemeScript>().Set("Type", 1, "Domo", domo, "TheDomoScript", domo);
		Kit.Obj("ControlTap", settings, typeof(UISprite), typeof(ControlSchemeScript)).C<ControlSchemeScript>().Set("Type", 0, "Domo", domo, "TheDomoScript", domo);
		NumberField("TiltDegrees", settings, typeof(TiltDegreeScript), domo);
		NumberField("TiltScalar", settings, typeof(TiltScalarScript), domo);
		AudioToggle("MusicButton", settings, 1, "music_on", "music_off", jukebox);
		AudioToggle("SoundButton", settings, 2, "sound_on", "sound_off", jukebox);
		// Back: hides the settings and brings the pause menu in again (resume and retry are there).
		var back = Kit.Obj("SettingsBack", settings, typeof(UISprite), typeof(ShowWindowScript), typeof(PauseButtonScript));
		back.GetComponent<ShowWindowScript>().Set("ID", 1, "Window", settings, "UI_Camera", GameObject.Find("UI_Camera"));

		// The pause menu the pause button clones under Panel.
		var menu = Kit.Prefab("PauseMenu", typeof(PauseMenuScript));
		var hud = new object[] { "Score_HUD", "Food_HUD", "Pause_HUD", "FartMeter_HUD", "FartSaver" };
		var resume = Kit.Obj("ResumeButton", menu, typeof(UISprite), typeof(ResumeButtonScript)).C<ResumeButtonScript>();
		var food = GameObject.Find("FoodDisplay");
		resume.Set("PauseMenuScript", menu, "Domo", cam, "TheDomoScript", domo, "Food_Items_Display", food, "TheFoodDisplayScript", food, "Tilt", menu);
		foreach (string h in hud) resume.Set(h, GameObject.Find(h));
		// The settings button shows the settings window first, so SettingsButtonScript finds it by name.
		var sb = Kit.Obj("SettingsButton", menu, typeof(UISprite), typeof(ShowWindowScript), typeof(SettingsButtonScript));
		sb.GetComponent<ShowWindowScript>().Set("ID", 0, "Window", settings, "UI_Camera", GameObject.Find("UI_Camera"));
		sb.GetComponent<SettingsButtonScript>().Set("PauseMenu", menu, "PauseMenuScript", menu, "SettingsMenu", settings, "settings_script", settings);
		Kit.Obj("PauseRetry", menu, typeof(UISprite), typeof(RetryScript)).C<RetryScript>().Set("PauseMenu", menu, "LoadingScreen", GameObject.Find("LoadingPanel"));

		// The pause button on the HUD (the play part's "Pause_HUD", which the button hides).
		var button = Kit.Obj("PauseButton", GameObject.Find("Pause_HUD") ?? panel, typeof(UISprite), typeof(PauseButtonScript), typeof(PauseButtonJiggleScript));
		foreach (var p in new[] { button, back })
		{
			var s = p.GetComponent<PauseButtonScript>().Set("Domo", cam, "Panel", panel, "PauseMenuObject", menu, "PauseMenu", menu,
				"SettingsMenuObject", settings, "SettingsMenu", settings, "BoostGroup", GameObject.Find("BoostGroup"), "JumpButton", GameObject.Find("JumpButton"));
			foreach (string h in hud) s.Set(h, GameObject.Find(h));
		}
	}

	/// <summary>A settings number field: NGUI's UIInput shows the typed text in its label, then sends OnSubmit.</summary>
	static void NumberField(string name, GameObject parent, Type script, GameObject domo)
	{
		var f = Kit.Obj(name, parent, typeof(TypedInput), script);
		var label = Kit.Obj(name + "Label", f, typeof(UILabel));
		f.GetComponent<TypedInput>().label = label.GetComponent<UILabel>();
		((MonoBehaviour)f.GetComponent(script)).Set("Domo", domo, "TheDomoScript", domo, "text_label", label);
	}

	static void AudioToggle(string name, GameObject parent, int id, string on, string off, GameObject jukebox)
	{
		var b = Kit.Obj(name, parent, typeof(UISprite), typeof(AudioSource), typeof(AudioButtonScript), typeof(AudioSettingsScript));
		b.GetComponent<AudioButtonScript>().Set("ID", id, "Sprite", b, "OnSpriteName", on, "OffSpriteName", off);
		b.GetComponent<AudioSettingsScript>().Set("ID", id, "Jukebox", jukebox, "MainMenuJukebox", jukebox, "InGameJukebox", jukebox);
	}
}

/// <summary>Host stand-in for NGUI's UIInput on a settings field: UIInput sends OnSubmit with the typed text
/// (`send TiltDegrees OnSubmit 0.5`); this puts the text in the field's label before the field's script reads it.</summary>
public class TypedInput : MonoBehaviour
{
	public UILabel label;
	void OnSubmit(string text) { label.text = text; }
}
