// Tutorials and hints in the levels (bonus costume window, boost tutorial, tilt hint, how to play) and the
// menu's news window (issue 16).
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	static partial void LevelTutorials(GameObject root, int n)
	{
		var ui = GameObject.Find("UI_Camera");
		var domo = GameObject.Find("Domo").GetComponent<DomoScript>();
		// Built before the how-to-play window: its Start reads LevelsLoaded before HowToPlayScript counts
		// this load (load 3 titles and gives the Magnet), as JumpScript.Start reads it for the boosts.
		var bonus = Kit.Obj("BonusCostumeWindow", null, typeof(BonusCostumeWindowScript));
		bonus.GetComponent<BonusCostumeWindowScript>().Set("Countdown", UnityEngine.Object.FindObjectOfType(typeof(CountdownScript)),
			"Daredevil", Costume("Daredevil", "Spring"), "Magnet", Costume("Magnet", "Magnet"), "Giant", Costume("Giant", "Mushroom"),
			"Chef", Costume("Chef", "ChefSuit"), "Astronaut", Costume("Astronaut", "SpaceSuit"));
		foreach (JumpScript jump in UnityEngine.Object.FindObjectsOfType(typeof(JumpScript))) jump.BonusCostumeWindow = bonus;
		// Under the boost group, so it goes with it (before load 8 and at the jump).
		var boost = Kit.Obj("BoostTutorial", GameObject.Find("BoostGroup"), typeof(UILabel), typeof(BoostTutorialScript));
		boost.GetComponent<BoostTutorialScript>().Set("Label", boost, "Phase", 1);
		boost.GetComponent<UILabel>().text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_BOOST_1");
		// LevelUpButtonScript hides it at the start and shows it again after the level-up of load 6.
		TutorialWindow(GameObject.Find("Panel"));
		var tilt = Kit.Obj("Tilt", null, typeof(UISprite), typeof(TiltScript));
		tilt.GetComponent<TiltScript>().Set("TheDomoScript", domo, "TiltGraphic", tilt, "Tilt", tilt);
		foreach (PauseButtonScript pause in UnityEngine.Object.FindObjectsOfType(typeof(PauseButtonScript))) if (pause.Tilt == null) pause.Tilt = tilt;
		// Counts this load last, after every other Start has read LevelsLoaded and set the time scale.
		var how = Kit.Obj("HowToPlay", null, typeof(HowToPlayScript));
		var bg = Kit.Obj("TutorialBG", how);
		Kit.Obj("TutorialBGJP", how);
		var warning = Kit.Obj("LimitedTimeWarning", how, typeof(SlideInScript)).Off();
		how.GetComponent<HowToPlayScript>().Set("ID", 1, "UI_Camera", ui, "TutorialWindow", bg, "LimitedTimeWarning", warning);
		Kit.Obj("HowToPlayOK", how, typeof(HowToPlayScript)).C<HowToPlayScript>().Set("ID", 2, "UI_Camera", ui, "TutorialWindow", bg, "LimitedTimeWarning", warning);
	}

	/// <summary>A costume pickup the bonus window drops above the start; DomoScript knows it by its tag.</summary>
	static GameObject Costume(string name, string tag)
	{
		var p = Kit.Prefab(name, typeof(BoxCollider)).Tag(tag);
		p.GetComponent<BoxCollider>().isTrigger = true;
		return p;
	}

	static partial void MenuNews()
	{
		var dark = Kit.Obj("NewsDarkness", null, typeof(UISprite), typeof(BoxCollider), typeof(DarknessScript));
		dark.GetComponent<DarknessScript>().Set("Sprite", dark, "MyCollider", dark, "Domo", dark);
		var win = Kit.Obj("NewsWindow", null, typeof(SlideInScript), typeof(NewsWindow));
		win.GetComponent<SlideInScript>().Set("TheDarknessScript", dark, "Darkness", dark, "DarknessCollider", dark, "UI_Camera", GameObject.Find("UI_Camera"));
		win.GetComponent<NewsWindow>().Set("m_Title", Kit.Obj("NewsTitle", win, typeof(UILabel)), "m_TextMessage", Kit.Obj("NewsText", win, typeof(UILabel)));
		Kit.Obj("NewsOKButton", win, typeof(BoxCollider), typeof(NewsOKButton)).C<NewsOKButton>().Set("NewsWindow", win);
		// The menu's how to play (HelpButtonScript opens it with all its children) keeps one background by
		// language. TutorialBG cannot share a level with HowToPlayScript: each hides a background the other finds.
		var help = Engine.SceneObjects().First(g => g.name == "HowToPlay");
		help.C<TutorialBG>().Set("TutorialWindow", Kit.Obj("TutorialBG", help));
		Kit.Obj("TutorialBGJP", help);
	}
}
