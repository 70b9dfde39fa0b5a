// The level scenes' play part (issues 9-11): Domo, the HUD, the pre-run panel, the clouds with all they spawn, the hazards.
using System;
using System.Linq;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Each of these states gets a length of 1 s on the model's Animation below; domo_pose is then
	/// lengthened to 1.25 s.
	/// </summary>
	static readonly string[] DomoAnimations = { "domo_jump", "domo_doublejump", "domo_fall", "domo_dead", "domo_squat", "domo_pose",
		"domo_eat", "domo_left", "domo_right", "domo_butthurt", "domo_nervous" };

	/// <summary>Level n: its platforms are its own prefabs ("Cloud" on level 1, "Level0N_Cloud" on the others);
	/// level 2 adds lava rocks, level 3 asteroids; the spawner and the clouds choose the rest by the Level_0N root.</summary>
	static partial void LevelPlay(GameObject root, int n)
	{
		// These are found by name because Level creates Panel, Main Camera and Domo at the root
		// before it calls LevelPlay.
		GameObject panel = GameObject.Find("Panel"), cam = GameObject.Find("Main Camera"), domo = GameObject.Find("Domo");
		// Prefix for level-specific prefab names: level 1 uses "Cloud", level 3 uses
		// "Level03_Cloud".
		string p = n == 1 ? "" : "Level0" + n + "_";

		// Domo stands on the ground until the countdown launches it.
		domo.Tag("Player").At(0, 0.5625f).transform.localScale = Vector3.one * 0.75f;
		// Freezing Z and rotation keeps Domo moving upright in the X-Y plane only.
		domo.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		domo.AddComponent<AudioSource>();
		// Kept as body so the same collider can be handed to the script's MyCollider field near
		// the end.
		var body = domo.AddComponent<BoxCollider>();
		body.size = new Vector3(1, 1.5f, 1);
		// The ground's top is at y 0, since its centre is at -0.5 and its height is 1. Domo's box
		// is 1.5 high at scale 0.75, which is 1.125 in the world; half of that is 0.5625, so Domo
		// placed at y 0.5625 rests exactly on the ground.
		Kit.Obj("Ground", root, typeof(BoxCollider)).At(0, -0.5f).C<BoxCollider>().size = new Vector3(20, 1, 1);
		// The model with its animation states, the costume and skin parts (hidden until worn), the pose sprites.
		var script = domo.GetComponent<DomoScript>();
		var model = Kit.Obj("DomoModel", domo, typeof(Animation));
		foreach (var a in DomoAnimations) model.GetComponent<Animation>()[a].length = 1;
		model.GetComponent<Animation>()["domo_pose"].length = 1.25f;
		// Set turns a GameObject into the field's component type when the field expects a
		// component, so the field receives whatever component matches on DomoBody.
		script.Set("DomoModel", model, "MyRenderer", Kit.Obj("DomoBody", model, typeof(MeshRenderer)));
		foreach (var s in new[] { "MagnetSuitGlasses", "SpaceSuitGlasses", "MagnetSuit", "SpringSuit", "SpaceSuit", "ChefSuit", "Superhero", "Hat" })
		{
			var part = Kit.Obj(s, model, typeof(MeshRenderer));
			// The renderer is switched off so each suit part starts hidden until the script
			// enables it.
			part.GetComponent<MeshRenderer>().enabled = false;
			script.Set(s, part);
		}
		// Reads the MagnetSuit field back after the loop has filled it, so the magnet script sits
		// on that hidden suit part.
		script.MagnetSuit.AddComponent<MagnetSuitScript>().Set("Domo", domo);
		foreach (var s in new[] { "Frankenstein", "MummyAccessories", "VampireAccessories", "DevilAccessories" }) script.Set(s, Kit.Obj(s, model));
		// These effects are created and then deactivated, so they stay off until the script turns
		// them on.
		foreach (var s in new[] { "DoubleJumpRainbow", "MagnetEffect" }) script.Set(s, Kit.Obj(s, domo).Off());
		foreach (var s in new[] { "CostumeChangeStarburst", "CostumeChangeRight", "CostumeChangeLeft", "CostumeName" }) script.Set(s, Kit.Obj(s, domo, typeof(UISprite)));
		script.CostumeChangeStarburst.transform.localScale = Vector3.zero;
		// What Domo spawns: noms and the "+N" popup, hit, pose and particle effects.
		var nom = Kit.Prefab("Nom", typeof(UILabel), typeof(NomScript));
		nom.C<NomScript>().Set("Label", nom);
		// Set returns the component it was called on, so noms holds the NomNomNomScript. Domo's
		// field later receives it through the same conversion rules.
		var noms = Kit.Obj("NomNomNom", domo, typeof(NomNomNomScript)).C<NomNomNomScript>().Set("TheDomoScript", domo, "Nom", nom);
		var crumbs = Kit.Obj("NomCrumbs", domo, typeof(ParticleSystem));
		crumbs.C<ParticleSystem>().playOnAwake = false;
		var points = Kit.Prefab("FloatingNumber", typeof(UILabel), typeof(PointsScript));
		points.C<PointsScript>().Set("Domo", domo, "Label", points);
		var damage = Kit.Prefab("DamageGems");
		// Three gem pieces with Direction -1, 0 and 1.
		for (int d = -1; d <= 1; d++) Kit.Obj("DamageGem", damage, typeof(MeshRenderer), typeof(DamageGemScript)).C<DamageGemScript>().Direction = d;
		var explosion = Timed("Explosion", 1);
		// Three fragments are placed under the timed Explosion prefab and go away with it after 1
		// s.
		for (int f = 0; f < 3; f++) Kit.Obj("Fragment", explosion, typeof(Rigidbody), typeof(MeshRenderer), typeof(FragmentScript));
		var cleanUp = Kit.Prefab("CleanUp", typeof(Rigidbody), typeof(BoxCollider), typeof(FoodCleanUpScript));
		cleanUp.C<Rigidbody>().isKinematic = true;
		// A kinematic trigger that is 1100 units tall and 20 wide.
		cleanUp.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(20, 1100, 10));
		var fart = Kit.Prefab("Fart", typeof(ParticleSystem), typeof(FartParticlesScript));
		fart.C<FartParticlesScript>().Set("Domo", domo);
		var flame = Kit.Prefab("DoubleJumpFart", typeof(ParticleSystem), typeof(FlameFartParticlesScript));
		flame.C<FlameFartParticlesScript>().Set("Domo", domo, "Limit", 1f);
		// Every effect prefab is assigned here, before FillBlanks runs, so none of these fields is
		// given a blank child. FoodValue has 35 entries, matching the 35 food rows that TextData
		// is sized for.
		script.Set("NomNomNom", noms, "NomCrumbs", crumbs, "FloatingNumber", points, "DamageGems", damage, "Explosion", explosion, "CleanUp", cleanUp,
			"Fart", fart, "DoubleJumpFart", flame, "HitEffect", Kit.Prefab("HitEffect", typeof(MeshRenderer), typeof(HitEffectScript)),
			"Sweat", Kit.Prefab("Sweat", typeof(MeshRenderer)), "DustCloud", Particles("DustCloud"), "PickUpSparkle", Sparkle("PickUpSparkle"),
			"BigParticleEffect", Sparkle("BigParticleEffect"), "LetterCollectEffect", Timed("LetterCollectEffect", 1),
			"CostumeChangeEffect", Timed("CostumeChangeEffect", 2, typeof(CostumeChangeEffect)), "CostumeChangeEffect2", Timed("CostumeChangeEffect2", 2, typeof(CostumeChangeEffect)),
			"FoodValue", new int[35], "FoodList", new int[34], "FartMeter", 100f, "DisablePlatforms", false);
		// Each suit spiral is a timed prefab that removes itself after 2.5 s.
		foreach (var s in new[] { "SpiralMagnetSuit", "SpiralSpringSuit", "SpiralSpaceSuit", "SpiralChefSuit", "SpiralMushroomSuit" }) script.Set(s, Timed(s, 2.5f));

		// The HUD: the height, gems and diamonds, food, letters, gas meter, saver, active boosts.
		var ui = Kit.Obj("UI_Camera", panel, typeof(UICamera));
		// Score_HUD, Food_HUD, Pause_HUD, FartMeter_HUD and FartSaver are the names the pause part
		// finds and hands to its buttons, so these names must not change.
		GameObject left = Kit.Obj("LeftHUD", panel), right = Kit.Obj("RightHUD", panel);
		var score = Kit.Obj("Score_HUD", left);
		var meter = Kit.Obj("HeightMeter", score, typeof(UILabel));
		Kit.Obj("GemCounter", score, typeof(UILabel)).C<UILabel>().text = "0";
		Kit.Obj("DiamondCounter", score, typeof(UILabel)).C<UILabel>().text = "0";
		var food = Kit.Obj("Food_HUD", left);
		foreach (var s in new[] { "FoodName", "WeightDisplay" }) Kit.Obj(s, food, typeof(UILabel));
		Kit.Obj("FoodDisplay", food, typeof(FoodDisplayScript));
		Kit.Obj("Pause_HUD", right);
		// Set returns the DomoLetterScript, so letters.gameObject is used to parent the four
		// letter children.
		var letters = Kit.Obj("DomoLetters", right, typeof(AudioSource), typeof(DomoLetterScript)).C<DomoLetterScript>().Set("Domo", domo);
		foreach (var s in new[] { "D", "O1", "M", "O2" }) letters.Set(s, Kit.Obj(s, letters.gameObject, typeof(MeshRenderer)));
		// The meter's parent is the FartMeter_HUD object; the Domo wiring below reaches it through
		// gas.transform.parent.
		var gas = Kit.Obj("FartMeter", Kit.Obj("FartMeter_HUD", panel), typeof(FartMeterScript));
		gas.C<FartMeterScript>().Set("Jukebox", GameObject.Find("Jukebox"), "FartMeterObject", gas, "FartMeter", Kit.Obj("FartMeterBar", gas, typeof(UISprite)), "Arrow", Kit.Obj("FartMeterArrow", gas, typeof(UISprite)));
		var saver = Kit.Obj("FartSaver", panel, typeof(UISprite), typeof(FartSaverScript));
		saver.C<FartSaverScript>().Set("Domo", domo, "MainCamera", cam, "FartSaverAmount", Kit.Obj("FartSaverAmount", saver, typeof(UILabel)));
		var active = Kit.Obj("ActiveBoosts", panel, typeof(ActiveBoostsScript));
		active.C<ActiveBoostsScript>().Set("Domo", domo, "Boost_1", Kit.Obj("Boost_1", active, typeof(UISprite)), "Boost_2", Kit.Obj("Boost_2", active, typeof(UISprite)), "Boost_3", Kit.Obj("Boost_3", active, typeof(UISprite)));
		Kit.Obj("Value", panel, typeof(ValueScript));
		var height = Kit.Obj("MaxHeight", root, typeof(MaxHeightScript), typeof(MeterScript));
		height.C<MaxHeightScript>().Set("Domo", domo);
		// Label receives HeightMeter, which is the score HUD's label object created above.
		height.C<MeterScript>().Set("Label", meter);
		// In front of the camera: the pose backdrop (clear until a costume is picked), the fart button, the hazard warning.
		var black = Kit.Obj("Black", cam, typeof(MeshRenderer)).At(0, 5, -9);
		black.C<MeshRenderer>().sharedMaterial = new Material { color = new Color(0, 0, 0, 0) };
		var button = Kit.Obj("FartButton", cam, typeof(FartButtonScript)).At(3, 0, -5);
		button.C<FartButtonScript>().Set("Domo", domo, "FartButtonTransparency", Kit.Obj("FartButtonTransparency", button, typeof(MeshRenderer)),
			"FartButtonReady", Kit.Obj("FartButtonReady", button, typeof(MeshRenderer)));
		var warning = Kit.Obj("Warning", cam, typeof(MeshRenderer), typeof(WarningScript)).At(0, 13, -5);
		// "enabled" is a Behaviour property, which Set reaches by walking up the base types. The
		// follow camera therefore starts switched off.
		cam.GetComponent<SmoothFollow>().Set("target", GameObject.Find("CameraTarget").transform, "enabled", false);
		cam.GetComponent<DeathScript>().Set("Domo", domo, "TheDomoScript", domo, "LeftHUD", left, "RightHUD", right, "FartSaver", saver, "FartMeter", gas, "ActiveBoosts", active);

		// The pre-run panel: boosts to pick and buy, the gem windows, the jump button, the D-O-M-O countdown.
		var dark = Kit.Obj("BoostDarkness", panel, typeof(UISprite), typeof(BoxCollider), typeof(DarknessScript)).At(0, -1000);
		dark.C<DarknessScript>().Set("Domo", domo, "Sprite", dark, "MyCollider", dark);
		var buyGems = Kit.Obj("BuyGemsWindow", panel, typeof(SlideInScript), typeof(BuyGemsWindowScript));
		var prices = new UILabel[5];
		for (int i = 0; i < prices.Length; i++) prices[i] = Kit.Obj("GemPrice" + (i + 1), buyGems, typeof(UILabel)).C<UILabel>();
		// Assigned as an array directly: Set would convert each element, but the labels here are
		// already typed.
		buyGems.C<BuyGemsWindowScript>().PriceLabels = prices;
		Kit.Obj("GemWindowDone", buyGems, typeof(GemWindowDoneButtonScript)).C<GemWindowDoneButtonScript>().Set("Window", buyGems);
		var notEnough = Kit.Obj("NotEnoughGems", panel, typeof(SlideInScript));
		// Both slide-in windows share one darkness object and the UI camera.
		foreach (var w in new[] { buyGems, notEnough }) w.C<SlideInScript>().Set("TheDarknessScript", dark, "Darkness", dark, "DarknessCollider", dark, "UI_Camera", ui);
		Kit.Obj("NotEnoughGemsYes", notEnough, typeof(NotEnoughGemsYesButton)).C<NotEnoughGemsYesButton>().Set("NotEnoughGems", notEnough, "BuyGemsWindow", buyGems, "GemPurchasePane", buyGems);
		Kit.Obj("NotEnoughGemsNo", notEnough, typeof(NotEnoughGemsNoButton)).C<NotEnoughGemsNoButton>().Set("Window", notEnough);
		var boosts = Kit.Obj("BoostGroup", panel, typeof(BoostGroupScript)).C<BoostGroupScript>().Set("Price1", 100, "Price2", 200, "Price3", 250, "Price4", 100);
		foreach (var s in new[] { "DoubleGemsOwned", "TripleGemsOwned", "DoubleDiamondsOwned", "HeadStartsOwned" }) boosts.Set(s, Kit.Obj(s, boosts.gameObject, typeof(UILabel)));
		// The object is named GemBalance, so the HUD's GemCounter stays the only object with that
		// name.
		boosts.Set("GemCounter", Kit.Obj("GemBalance", boosts.gameObject, typeof(UILabel)));
		string[] kinds = { "DoubleGems", "TripleGems", "DoubleDiamonds", "HeadStart" };
		var picks = new ActivateBoost[4];
		for (int i = 0; i < 4; i++)
		{
			var tab = Kit.Obj(kinds[i] + "Boost", boosts.gameObject, typeof(UISprite), typeof(ActivateBoost));
			// Boost IDs run from 1 to 4 in the order of kinds, and the buy button at 549 uses the
			// same ID.
			picks[i] = tab.C<ActivateBoost>().Set("Boost", i + 1, "BoostGroup", boosts, "Tab", tab, "Highlight", Kit.Obj("Highlight", tab, typeof(UISprite)));
			Kit.Obj("Buy" + kinds[i], boosts.gameObject, typeof(BoostBuyButtonScript)).C<BoostBuyButtonScript>().Set("ID", i + 1, "BoostGroup", boosts, "BuyGemsWindow", buyGems, "NotEnoughGems", notEnough);
		}
		// This runs after the loop because picks[1] does not exist yet while the first tab is
		// being built.
		foreach (var pick in picks) pick.Set("DoubleGemsBoostScript", picks[0], "TripleGemsBoostScript", picks[1]);
		var countdown = Kit.Obj("Countdown", panel, typeof(AudioSource), typeof(CountdownScript)).C<CountdownScript>();
		// The how-to-play window, built later by the tutorials part, is shut by the time the countdown plays.
		countdown.Set("Domo", domo, "DomoModel", model, "BoostGroup", boosts, "Tutorial", Kit.Obj("Tutorial", countdown.gameObject).Off());
		foreach (var s in new[] { "D", "O1", "M", "O2" })
		{
			var letter = Kit.Obj(s, countdown.gameObject, typeof(MeshRenderer));
			// The letters start with zero height and depth, so they are invisible until something
			// rescales them.
			letter.transform.localScale = new Vector3(0.4f, 0, 0);
			countdown.Set(s, letter);
		}
		var jump = Kit.Obj("JumpButton", panel);
		Kit.Obj("Jump", jump, typeof(UISprite), typeof(JumpScript)).C<JumpScript>()
			.Set("Countdown", countdown, "BoostGroup", boosts, "GemIAPWindow", buyGems, "AreYouSureWindow", notEnough);
		// What Main finds by name, so that no blank stand-in named like them is left on Domo.
		script.Set("BoostGroup", boosts, "JumpButton", jump, "FartMeter_HUD", gas.transform.parent, "Score_HUD", score, "Food_HUD", food,
			"Pause_HUD", GameObject.Find("Pause_HUD"), "Food_Items_Display", GameObject.Find("FoodDisplay"), "MyCollider", body);

		// What the clouds put on themselves: food, suits, the letter D (which spawns O, M, O in turn), pucks.
		var cloud = Platform(p + "Cloud", typeof(CloudScript), null, 100, domo);
		// Both prefabs are scaled 100 through Platform, so their box of 0.05 × 0.005 is 5 units
		// wide and 0.5 high in the world.
		var emptyCloud = Platform(p + "EmptyCloud", typeof(EmptyCloudScript), null, 100, domo);
		var clouds = cloud.C<CloudScript>().Set("EmptyCloud", emptyCloud, "SpringPickup", Pickup("Spring", "Spring"), "MagnetPickup", Pickup("Magnet", "Magnet"),
			"SpaceSuitPickup", Pickup("SpaceSuit", "SpaceSuit"), "ChefPickup", Pickup("ChefSuit", "ChefSuit"), "GiantPickup", Pickup("Mushroom", "Mushroom"));
		// One food prefab is made for each FoodType name except MAX_FOOD_ITEMS. Each goes into the
		// CloudScript field of the same name, so SetField throws ArgumentException if a field is
		// missing.
		foreach (var name in Enum.GetNames(typeof(FoodType)).Where(f => f != "MAX_FOOD_ITEMS"))
		{
			var item = Kit.Prefab(name, typeof(BoxCollider), typeof(MeshRenderer), typeof(RightSideUp)).Tag("Food");
			item.C<BoxCollider>().Set("isTrigger", true, "size", Vector3.one * 0.8f);
			item.C<RightSideUp>().Set("Domo", domo, "TheDomoScript", domo);
			clouds.Set(name, item);
		}
		GameObject next = null;
		// The chain is built backwards. O2 is made first, with no next letter, so it points at
		// itself; then M points to O2, O1 to M, and D to O1. After the loop, next holds
		// Floating_D.
		foreach (var s in new[] { "O2", "M", "O1", "D" })
		{
			var letter = Kit.Prefab("Floating_" + s, typeof(BoxCollider), typeof(MeshRenderer), typeof(FloatingLetterScript)).Tag("Letter");
			letter.C<BoxCollider>().isTrigger = true;
			letter.C<FloatingLetterScript>().Set("DomoLetters", letters, "TheDomoLetterScript", letters, "NextLetter", next ?? letter);
			next = letter;
		}
		clouds.Set("Floating_D", next, "MaxHeight", height, "Puck", Kit.Prefab("Puck", typeof(BoxCollider), typeof(MeshRenderer), typeof(PuckScript)).Tag("Puck"));
		// Reads back the Puck prefab just stored on the cloud script.
		clouds.Puck.C<BoxCollider>().isTrigger = true;
		// Three trigger bars, each 20 wide, at heights 150, 400 and 750, all sharing the one puck
		// prefab.
		foreach (var y in new[] { 150, 400, 750 })
		{
			var pucks = Kit.Obj("PuckSpawner", root, typeof(BoxCollider), typeof(PuckSpawnerScript)).At(0, y);
			pucks.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(20, 1, 1));
			pucks.C<PuckSpawnerScript>().Set("Puck", clouds.Puck);
		}

		// The other platforms and the sets with their hazards.
		var dust = Particles("CrumbleDustCloud");
		// Crumble clouds are half the usual scale and share a single dust prefab.
		GameObject crumble = Crumble(p + "CrumbleCloud", null, false, domo, dust), moving = Crumble(p + "MovingCrumbleCloud", null, true, domo, dust);
		var pair = Kit.Prefab(p + "CloudPair");
		Platform("LeftCloud", typeof(EmptyCloudScript), pair, 100, domo).At(-1.5f, 0);
		Platform("RightCloud", typeof(EmptyCloudScript), pair, 100, domo).At(1.5f, 0);
		// The spike sits 3 units above the pair's two clouds, which stand at x -1.5 and 1.5.
		var spike = Kit.Obj("SpikeCloud", pair, typeof(BoxCollider), typeof(MeshRenderer), typeof(MovingSpikeCloudScript)).Tag("Hazard").At(0, 3);
		spike.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(1.5f, 0.5f, 1));
		spike.C<MovingSpikeCloudScript>().Set("Domo", domo, "Warning", warning);
		var volcanoSet = Kit.Prefab(p + "VolcanoCloudSet", typeof(VolcanoPlatformScript));
		var volcano = Kit.Obj("VolcanoPlatform", volcanoSet, typeof(MeshRenderer), typeof(LavaSpewScript));
		var lava = Kit.Obj("LavaCollider", volcanoSet, typeof(BoxCollider)).Tag("Hazard");
		// The lava hitbox starts disabled; it is given to the spew script as HitBox.
		lava.C<BoxCollider>().Set("isTrigger", true, "enabled", false, "size", new Vector3(2, 3, 1));
		volcano.C<LavaSpewScript>().Set("HitBox", lava, "Particles", Kit.Obj("Lava", volcano, typeof(ParticleSystem)),
			"PlatformSplash1", Kit.Obj("Splash1", volcano, typeof(ParticleSystem)), "PlatformSplash2", Kit.Obj("Splash2", volcano, typeof(ParticleSystem)));
		volcanoSet.C<VolcanoPlatformScript>().Set("VolcanoPlatform", volcano, "LavaCollider", lava,
			"CrumblePlatform", Crumble("CrumblePlatform", volcanoSet, false, domo, dust), "EmptyPlatform", Platform("EmptyPlatform", typeof(EmptyCloudScript), volcanoSet, 100, domo));
		// Teleport sets: two clouds that sink and shrink a stage at each landing.
		var teleport = Kit.Prefab(p + "TeleportationCloud");
		for (int i = 0; i < 2; i++)
		{
			// The first cloud is at (-1.5, 0) and the second at (1.5, 2).
			var t = Platform("TeleportCloud", typeof(MovingCloudScript), teleport, 100, domo).At(i == 0 ? -1.5f : 1.5f, 2 * i);
			t.transform.localScale = new Vector3(100, 100, 64);
			// This replaces Platform's box. At scale 100, 100, 64 it measures 2.5 × 0.25 × 1.6 in
			// the world.
			t.C<BoxCollider>().size = new Vector3(0.025f, 0.0025f, 0.025f);
			t.C<MovingCloudScript>().Set("CloudParticles", Particles("CloudParticles"));
		}

		// Gems: one alone, small formations and twelve larger ones that turn into a diamond when emptied.
		var gem = Kit.Prefab("Gem", typeof(SphereCollider), typeof(MeshRenderer), typeof(GemScript)).Tag("Gem");
		// A trigger sphere of radius 0.3.
		gem.C<SphereCollider>().Set("isTrigger", true, "radius", 0.3f);
		var diamond = Kit.Prefab("Diamond", typeof(SphereCollider), typeof(MeshRenderer), typeof(DiamondScript)).Tag("Diamond");
		// MyCollider is given the diamond object itself and goes through the same component
		// conversion.
		diamond.C<DiamondScript>().Set("Domo", domo, "TheDomoScript", domo, "MyCollider", diamond,
			"SmallDiamond", Kit.Prefab("SmallDiamond", typeof(MeshRenderer), typeof(SmallDiamondScript)));
		diamond.C<SphereCollider>().isTrigger = true;
		var value = GameObject.Find("Value");
		Func<string, Vector3[], GameObject> formation = (name, spots) =>
		{
			var g = Kit.Prefab(name, typeof(BoxCollider), typeof(CoinGroupScript)).Tag("CoinGroup");
			g.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(1.5f, 1.5f, 1));
			// One marker is made per spot, and each holds the single gem prefab.
			foreach (var s in spots) Kit.Obj("GemMarker", g, typeof(GemMarker)).At(s.x, s.y).C<GemMarker>().gem = gem;
			// All three platform fields get this level's own cloud prefab.
			g.C<CoinGroupScript>().Set("Domo", domo, "TheDomoScript", domo, "Value", value, "TheValueScript", value, "Diamond", diamond,
				"BigParticleEffect", script.BigParticleEffect, "Platform", cloud, "Level02_Platform", cloud, "Level03_Platform", cloud);
			return g;
		};
		var spawner = Kit.Obj("CloudSpawner", null, typeof(CloudSpawnerScript)).At(0, 15).C<CloudSpawnerScript>();
		for (int c = 1; c <= 12; c++)
		{
			// Formation Coin c holds c + 2 gems stacked 0.8 apart: Coin1 has 3, at y 0, 0.8 and
			// 1.6, and Coin12 has 14, reaching y 10.4.
			var column = new Vector3[c + 2];
			for (int i = 0; i < column.Length; i++) column[i] = new Vector3(0, 0.8f * i);
			spawner.Set("Coin" + c, formation("Coin" + c, column));
		}
		// Four gems sit 0.6 left, right, above and below the centre. GemCloud and EmptyCloud both
		// get the empty cloud.
		spawner.Set("SmallGemFormation", formation("SmallGemFormation", new[] { new Vector3(-0.6f, 0), new Vector3(0.6f, 0), new Vector3(0, 0.6f), new Vector3(0, -0.6f) }),
			"SingleGem", gem, "Cloud", cloud, "GemCloud", emptyCloud, "EmptyCloud", emptyCloud, "CrumbleCloud", crumble, "MovingCrumbleCloud", moving,
			"CloudPair", pair, "VolcanoCloudSet", volcanoSet, "TeleportationCloud", teleport);
		foreach (var s in new[] { "BGCloud1", "BGCloud2", "BGCloud3", "Dark_BGCloud1", "Dark_BGCloud2", "Dark_BGCloud3" })
			spawner.Set(s, Kit.Prefab(s, typeof(MeshRenderer), typeof(BGCloudScript)));
		// When no platform is near the top of the climb, the backup puts an empty one there.
		var backup = Kit.Obj("CloudSpawnerBackup", spawner.gameObject, typeof(Rigidbody), typeof(BoxCollider), typeof(CloudSpawnerBackupScript));
		// A kinematic rigidbody lets the trigger report contacts without physics moving it; it
		// follows the spawner at y 15.
		backup.C<Rigidbody>().isKinematic = true;
		backup.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(12, 8, 10));
		backup.C<CloudSpawnerBackupScript>().Set("Domo", domo, "TheDomoScript", domo, "EmptyPlatform", emptyCloud);

		// Under the camera, the remover releases what the climb left behind.
		var remover = Kit.Obj("Remover", cam, typeof(Rigidbody), typeof(BoxCollider), typeof(RemoverScript)).At(0, -6);
		remover.C<Rigidbody>().isKinematic = true;
		remover.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(12, 6, 10));
		remover.C<RemoverScript>().Set("DomoLetters", letters);

		// The sky tiles itself upwards behind the climb.
		GameObject skyA = Kit.Prefab("Sky", typeof(MeshRenderer), typeof(SkyScript)), skyB = Kit.Prefab("Sky", typeof(MeshRenderer), typeof(SkyScript));
		// The two sky prefabs point at each other, and the scene's sky at z 2.1 points at the
		// first of them.
		skyA.C<SkyScript>().Set("Domo", domo, "Sky", skyB);
		skyB.C<SkyScript>().Set("Domo", domo, "Sky", skyA);
		Kit.Obj("Sky", root, typeof(MeshRenderer), typeof(SkyScript)).At(0, 0, 2.1f).C<SkyScript>().Set("Domo", domo, "Sky", skyA);

		// The level's own hazards: lava rocks on level 2 (from y 500), an asteroid every 10 s on level 3.
		if (n == 2)
		{
			var rock = Kit.Prefab("LavaRock", typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer), typeof(LavaRockScript)).Tag("Hazard");
			rock.C<SphereCollider>().isTrigger = true;
			rock.C<LavaRockScript>().Set("MainCamera", cam);
			// Off to the side, so a rock rising past the remover is not taken by it.
			Kit.Obj("LavaRockSpawner", root, typeof(LavaRockSpawnerScript)).At(3, 0).C<LavaRockSpawnerScript>().Set("Domo", domo, "LavaRock", rock);
		}
		if (n == 3)
		{
			var rock = Kit.Prefab("Asteroid", typeof(Rigidbody), typeof(SphereCollider), typeof(MeshRenderer), typeof(AsteroidScript)).Tag("Hazard");
			rock.C<SphereCollider>().isTrigger = true;
			rock.C<AsteroidScript>().Set("MainCamera", cam);
			// Only level 3 builds the asteroid prefab and spawner; the spawner is placed at z 60.
			Kit.Obj("AsteroidSpawner", root, typeof(AsteroidSpawnerScript)).At(0, 0, 60).C<AsteroidSpawnerScript>().Set("Domo", domo, "Asteroid", rock);
		}
	}

	/// <summary>A platform Domo lands on (tag Cloud, trigger box), as a prefab or as part of a set.</summary>
	static GameObject Platform(string name, Type script, GameObject set, float scale, GameObject domo)
	{
		var types = new[] { typeof(MeshFilter), typeof(MeshRenderer), typeof(BoxCollider), script };
		// Without a set the platform becomes a standalone prefab; with a set it becomes a child of
		// that set. Either way it is tagged Cloud.
		var g = (set == null ? Kit.Prefab(name, types) : Kit.Obj(name, set, types)).Tag("Cloud");
		g.transform.localScale = Vector3.one * scale;
		// At scale 100 this box is 5 × 0.5 × 5 in the world; at the crumble scale of 50 it is 2.5
		// × 0.25 × 2.5.
		g.C<BoxCollider>().Set("isTrigger", true, "size", new Vector3(0.05f, 0.005f, 0.05f));
		var s = g.GetComponent(script);
		// Only CloudScript and EmptyCloudScript are wired here; callers using other scripts, such
		// as Crumble, set their own fields afterwards.
		if (s is CloudScript) s.Set("Domo", domo, "TheDomoScript", domo, "MeshComponent", g, "MyCollider", g);
		if (s is EmptyCloudScript) s.Set("Domo", domo, "MeshComponent", g, "MyCollider", g);
		return g;
	}

	static GameObject Crumble(string name, GameObject set, bool moving, GameObject domo, GameObject dust)
	{
		var g = Platform(name, typeof(CrumbleScript), set, 50, domo);
		// CrumbleDustCloud and CrumbleParticles receive the same shared dust prefab.
		g.C<CrumbleScript>().Set("Domo", domo, "TheDomoScript", domo, "Moving", moving, "CrumbleDustCloud", dust, "CrumbleParticles", dust);
		return g;
	}

	static GameObject Pickup(string name, string tag)
	{
		// The tag equals the name at every call above, such as "Spring".
		var g = Kit.Prefab(name, typeof(BoxCollider), typeof(MeshRenderer)).Tag(tag);
		g.C<BoxCollider>().isTrigger = true;
		return g;
	}

	/// <summary>A pooled particle effect that goes back when its particles die.</summary>
	static GameObject Particles(string name) { return Kit.Prefab(name, typeof(ParticleSystem), typeof(ParticleDeath)); }
	/// <summary>
	/// A pickup sparkle: a particle prefab carrying PickUpEffectGroupScript.
	/// </summary>
	static GameObject Sparkle(string name) { return Kit.Prefab(name, typeof(ParticleSystem), typeof(PickUpEffectGroupScript)); }

	/// <summary>An effect that removes itself after some seconds.</summary>
	static GameObject Timed(string name, float seconds, params Type[] more)
	{
		var g = Kit.Prefab(name, typeof(MeshRenderer), typeof(DestroyFX));
		// Extra components, such as CostumeChangeEffect, are added before the timer is set.
		foreach (var t in more) g.AddComponent(t);
		// Sets how many seconds DestroyFX waits before removing the effect.
		g.C<DestroyFX>().destroyTimer = seconds;
		return g;
	}
}
