// The level scenes' results part (issues 12-13): results count and buttons, level-up window, height lines,
// HUD experience bar, loading panel, the Darkness overlays, the food scale and the puck minigame.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Results food prefabs: the FoodSpawner field name and the FoodValue slot DomoScript reads for it.</summary>
	static readonly object[] ResultsFoods = {
		"Boba", 27, "Burger", 21, "Cappacino", 22, "ChickenLeg", 19, "Chips", 6, "Cookie", 33, "CottonCandy", 3, "Creampuff", 5,
		"Cupcake", 8, "Pretzel", 7, "FriedTofu", 20, "Fries", 13, "GingerBreadMan", 2, "HotDog", 34, "Popsicle", 9, "IceCream", 14,
		"IceCreamSandwich", 12, "Donut", 32, "Pie", 4, "Omelette", 17, "OnionRings", 16, "Pizza", 18, "Popcorn", 11, "PotatoMeatStew", 25,
		"Ramen", 26, "ShavedIce", 24, "Sushi", 1, "Taco", 15, "Takoyaki", 10, "BananaSplit", 23, "CupcakeDozen", 30, "DonutDozen", 29,
		"CakeSlice", 28, "BirthdayCake", 31 };

	static partial void LevelResults(GameObject root, int n)
	{
		GameObject panel = Existing("Panel"), cam = Existing("Main Camera"), domo = Existing("Domo"), target = Existing("CameraTarget");
		var dark = Overlay("Darkness", panel, domo, typeof(ContinueScript));
		dark.C<ContinueScript>().Set("Darkness", dark);
		var mgDark = Overlay("MinigameDarkness", panel, domo);
		Kit.Obj("LoadingPanel", panel, typeof(LoadingScreenScript));

		// The HUD bar and the height lines of the run.
		var left = Existing("LeftHUD") ?? Kit.Obj("LeftHUD", panel);
		var right = Existing("RightHUD") ?? Kit.Obj("RightHUD", panel);
		Kit.Obj("ExperienceBar", left, typeof(ExperienceBarScript));
		HeightLine("BestHeightLine", root, 1);
		HeightLine("LastHeightLine", root, 2);
		HeightLine("MeterLine", Kit.Obj("MeterLines", root).At(0, 100), 3).GetComponent<HighScoreBannerScript>().Meters.text = "100 M";

		// The results count, with the level-up window it opens.
		var text = Kit.Obj("ResultsTextGroup", panel, typeof(AudioSource), typeof(HUDScript), typeof(TextManagerScript));
		text.transform.localPosition = new Vector3(0, 240, 0);
		text.C<HUDScript>().Set("Enter", true);
		Kit.Obj("ResultsBG", text);
		Kit.Obj("ResultsBGJP", text);
		// SlideInScript parks the window off screen. The rewards' script hides its own object in its Start, so
		// it sits beside the button and after it: the button's Start runs as the level starts (it hides the
		// TutorialWindow), and the rewards' models and labels go on the window.
		var win = Kit.Obj("LevelUpWindow", panel, typeof(SlideInScript));
		win.C<SlideInScript>().Set("TheDarknessScript", dark, "Darkness", dark, "DarknessCollider", dark, "UI_Camera", Existing("UI_Camera") ?? Kit.Obj("WindowCamera", win));
		var button = Kit.Obj("LevelUpButton", win, typeof(BoxCollider), typeof(LevelUpButtonScript));
		Kit.Obj("NextButton", win, typeof(LevelUpNextButtonScript));
		var rewards = Kit.Obj("LevelUpRewards", win, typeof(LevelUpWindowScript)).C<LevelUpWindowScript>();
		foreach (var f in typeof(LevelUpWindowScript).GetFields().Where(f => f.FieldType == typeof(GameObject) && !f.Name.StartsWith("Reward")))
			f.SetValue(rewards, Kit.Prefab(f.Name));
		Kit.Obj("domo", rewards.NormalDomo, typeof(MeshRenderer));
		foreach (var r in new[] { "Reward1", "Reward2" })
			rewards.Set(r + "Point", Kit.Obj(r + "Point", win), r + "BG", Kit.Obj(r + "BG", win, typeof(UISprite)), r + "Label", Kit.Obj(r + "Label", win, typeof(UILabel)));
		text.C<TextManagerScript>().Set("Domo", domo, "EXPBar", Kit.Obj("EXPBar", text), "LevelUpRewards", rewards, "LevelUpWindow", win,
			"LevelUpLabel", Kit.Obj("LevelUpLabel", win, typeof(UILabel)), "UpdateEXP", true);

		// The buttons under the count.
		var buttons = Kit.Obj("ResultsButtonsGroup", panel, typeof(HUDScript), typeof(ResultsButtonsControl));
		buttons.transform.localPosition = new Vector3(0, -180, 0);
		buttons.C<HUDScript>().Set("Enter", true);
		Kit.Obj("RetryButton", buttons, typeof(RetryScript));
		Kit.Obj("LevelSelectButton", buttons, typeof(LevelSelectButtonScript));
		var newIcon = Kit.Obj("NewInStoreIcon", buttons, typeof(UISprite), typeof(NewIconScript));
		newIcon.C<UISprite>().enabled = false;
		button.C<LevelUpButtonScript>().Set("LevelUpWindow", rewards, "TextManager", text, "Window", win, "NewInStoreIcon", newIcon,
			"MyCollider", button, "TutorialWindow", button); // Start finds the real "TutorialWindow"

		// What the run's end puts up (DeathScript.GameOver): the scale with its Domo, the food spitter and the counter.
		var res = Kit.Prefab("ResultsObjects");
		var scaleDomo = Kit.Obj("ScaleDomo", res, typeof(Animation), typeof(MeshRenderer), typeof(SkinChangeScript));
		scaleDomo.C<SkinChangeScript>().Set("MyRenderer", scaleDomo);
		var spawner = Kit.Obj("FoodSpawner", res, typeof(ResultsFoodSpawnerScript)).At(-2, 0);
		spawner.C<ResultsFoodSpawnerScript>().Set("ScaleDomo", scaleDomo, "Funnel", Kit.Obj("Funnel", res, typeof(Animation)), "Darkness", dark,
			"Domo", domo, "ResultsButtonGroup", buttons, "CounterLabel", Kit.Obj("Counter", res, typeof(UILabel)));
		for (int i = 0; i < ResultsFoods.Length; i += 2)
		{
			var food = Kit.Prefab((string)ResultsFoods[i], typeof(Rigidbody), typeof(ResultsFoodScript));
			food.C<ResultsFoodScript>().FoodID = (int)ResultsFoods[i + 1];
			spawner.C<ResultsFoodSpawnerScript>().Set((string)ResultsFoods[i], food);
		}
		var pivot = Kit.Obj("Pivot", res, typeof(AudioSource), typeof(ScaleScript));

		// The minigame: its window (totals and Continue) and its board (puck, dragger, pegs, slots).
		var mw = Kit.Prefab("MinigameWindow", typeof(MinigameWindowScript));
		var cont = Kit.Obj("MinigameContinueButton", mw, typeof(BoxCollider), typeof(MinigameContinueButtonScript));
		foreach (var won in new[] { "GemsWon", "DiamondsWon", "SaversWon" }) Kit.Obj(won, mw, typeof(UILabel));
		mw.C<MinigameWindowScript>().Set("Darkness", mgDark, "MinigameContinueButton", cont);
		var mg = Kit.Prefab("Minigame", typeof(PopUpScript));
		mg.C<PopUpScript>().Set("MainCamera", cam, "CameraTarget", target, "TheResultsTextGroup", text, "TheResultsButtonsGroup", buttons);
		var puck = Kit.Obj("MinigamePuck", mg, typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(BounceScript));
		puck.C<BoxCollider>().Set("size", Vector3.one * 0.1f, "enabled", false);
		puck.C<Rigidbody>().Set("useGravity", false, "bounciness", 0f, "constraints", RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ);
		var dragger = Kit.Obj("Dragger", mg, typeof(DraggerScript)).At(0, 0.15f);
		dragger.C<DraggerScript>().Set("Puck", puck, "PuckScript", puck, "Countdown", 5f);
		var gems = Kit.Obj("MinigameGemCounter", mg, typeof(UILabel), typeof(GemCounterScript));
		gems.C<GemCounterScript>().Set("Label", gems);
		var pucks = Kit.Obj("MinigamePuckCounter", mg, typeof(UILabel), typeof(PuckCounterScript));
		pucks.C<PuckCounterScript>().Set("Label", pucks);
		Kit.Obj("PuckDebugButton", mg, typeof(UISprite), typeof(PuckDebugScript));
		var sparkle = Kit.Prefab("PegSparkle", typeof(DestroyFX));
		// Odd rows between the slot centres, even rows on the inner ones: no peg on BounceScript's ±0.6 clamp.
		for (int row = 0; row < 4; row++)
			for (int k = 1 - row % 2; k < 6; k++)
			{
				var peg = Kit.Obj("Peg", mg, typeof(BoxCollider), typeof(MeshRenderer), typeof(PegScript)).At(-0.6f + 0.2f * k + 0.1f * (row % 2), -0.3f - 0.25f * row);
				peg.C<BoxCollider>().size = Vector3.one * 0.05f;
				peg.C<PegScript>().Set("GemCounterScript", gems, "Sparkle", sparkle);
			}
		foreach (var x in new[] { -0.75f, 0.75f }) Kit.Obj("Wall", mg, typeof(BoxCollider)).At(x, -0.65f).C<BoxCollider>().size = new Vector3(0.1f, 1.5f, 1);
		Kit.Obj("Floor", mg, typeof(BoxCollider)).At(0, -1.4f).C<BoxCollider>().size = new Vector3(1.6f, 0.2f, 1);
		var bounce = puck.C<BounceScript>().Set("MinigameContinueButton", cont, "MinigameWindow", mw, "Darkness", mgDark, "Dragger", dragger,
			"TheDraggerScript", dragger, "TheGemCounterScript", gems, "MyCollider", puck, "DiamondEffect", Kit.Prefab("DiamondEffect", typeof(DestroyFX)),
			"Bouncibility", 1.5f, "Rewards", new[] { 1, 2, 3, 4, 5, 6 }, "Icon", new UISprite[6], "Label", new UILabel[6]);
		for (int s = 1, i = 0; s <= 7; s++)
		{
			var icon = Kit.Obj("Slot" + s + "Icon", mg, typeof(UISprite)).At(-0.8f + 0.2f * s, -1.25f, 0.049f);
			bounce.Set("Slot" + s + "Cover", Kit.Obj("Slot" + s + "Cover", mg, typeof(MeshRenderer)).At(-0.8f + 0.2f * s, -1.25f), "Slot" + s + "Icon", icon);
			if (s == 4)
			{
				var diamonds = Kit.Obj("MinigameDiamondCounter", icon, typeof(UILabel), typeof(MinigameDiamondCounterScript));
				diamonds.C<MinigameDiamondCounterScript>().Set("Label", diamonds);
				bounce.Set("DiamondIcon", icon, "DiamondLabel", diamonds);
				continue;
			}
			bounce.Icon[i] = icon.C<UISprite>();
			bounce.Label[i++] = Kit.Obj("Slot" + s + "Label", icon, typeof(UILabel)).C<UILabel>();
		}
		cont.C<MinigameContinueButtonScript>().Set("MyCollider", cont, "TheMinigameWindowScript", mw, "TheResultsButtonsGroup", buttons,
			"FoodSpawner", spawner, "TextManager", text, "Minigame", mg, "Scale", pivot, "Puck", puck);

		pivot.C<ScaleScript>().Set("Domo", scaleDomo, "Minigame", mg, "MinigameWindow", mw, "TextGroup", text, "TextGroupScript", text,
			"ButtonGroup", buttons, "ButtonGroupScript", buttons, "FoodSpawner", spawner, "Darkness", dark, "Panel", panel);
		cam.C<DeathScript>().Set("Domo", domo, "Panel", panel, "TheResultsTextGroup", text, "ResultsTextGroup", text,
			"TheResultsButtonsGroup", buttons, "ResultsButtonsGroup", buttons, "ResultsObjects", res, "LeftHUD", left, "RightHUD", right,
			"GoalWindow", Existing("GoalWindow"), "FartSaver", Existing("FartSaver"), "FartMeter", Existing("FartMeter"),
			"ActiveBoosts", Existing("ActiveBoosts"), "TheGoalCompleteWindow", Existing("GoalCompleteWindow"), "GoalCompleteWindow", Existing("GoalCompleteWindow"));
	}

	/// <summary>An object of the scene built so far, active or not (the shared objects, or what another part made).</summary>
	static GameObject Existing(string name) { return Engine.SceneObjects().FirstOrDefault(g => g.name == name); }

	/// <summary>A dimming overlay (DarknessScript), kept away from the play area so its collider meets nothing.</summary>
	static GameObject Overlay(string name, GameObject panel, GameObject domo, params Type[] more)
	{
		var g = Kit.Obj(name, panel, new[] { typeof(UISprite), typeof(BoxCollider), typeof(DarknessScript) }.Concat(more).ToArray()).At(0, -1000);
		g.C<DarknessScript>().Set("Domo", domo, "Sprite", g, "MyCollider", g);
		return g;
	}

	/// <summary>A felt line across the sky (HighScoreBannerScript): ID 1 best height, 2 last height, 3 every 100 m.</summary>
	static GameObject HeightLine(string name, GameObject parent, int id)
	{
		var line = Kit.Obj(name, parent, typeof(HighScoreBannerScript));
		line.C<HighScoreBannerScript>().Set("ID", id, "HighScoreParticles", Kit.Prefab(name + "Particles", typeof(DestroyFX)), "Sounds", new[] { new AudioClip() },
			"FeltLine", Kit.Obj("FeltLine", line, typeof(Animation)), "FeltLineRenderer1", Kit.Obj("Felt1", line, typeof(MeshRenderer)),
			"FeltLineRenderer2", Kit.Obj("Felt2", line, typeof(MeshRenderer)), "Meters", Kit.Obj("Meters", line, typeof(UILabel)));
		return line;
	}
}
