// The level scenes "Level_01".."Level_04": one builder, with what differs per level. The objects every
// part of a level shares are made here first; each part then adds its own (partial methods below).
using System;
using UnityEngine;

public static partial class Scenes
{
	static void Level(int n)
	{
		var root = Kit.Obj("Level_0" + n, null);
		// Domo first: its Start loads the saved tilt settings that the settings fields under Panel show.
		Kit.Obj("Domo", null, typeof(Rigidbody), typeof(DomoScript));
		Kit.Obj("Panel", null);
		var cam = Kit.Obj("Main Camera", null, typeof(Camera), typeof(SmoothFollow), typeof(DeathScript)).Tag("MainCamera").At(0, 5, -10);
		Kit.Obj("CameraTarget", null, typeof(CameraTargetScript));
		Kit.Obj("Jukebox", null, typeof(AudioSource), typeof(JukeboxScript));
		LevelPlay(root, n);
		LevelResults(root, n);
		LevelPause(root, n);
		LevelTutorials(root, n);
	}

	/// <summary>Domo, the HUD, the cloud spawner with its prefabs, the pre-run boosts and the countdown (issues 9-11).</summary>
	static partial void LevelPlay(GameObject root, int n);
	/// <summary>The results screen, level-up window, food scale and minigame (issues 12-13).</summary>
	static partial void LevelResults(GameObject root, int n);
	/// <summary>The pause menu, settings and music (issue 15).</summary>
	static partial void LevelPause(GameObject root, int n);
	/// <summary>Tutorial windows and hints (issue 16).</summary>
	static partial void LevelTutorials(GameObject root, int n);
}
