// Test helper: a fresh engine, prefs file and host scenes for each test; the tests share the engine, so
// they run one at a time.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	static bool registered;

	/// <summary>Empties the engine and starts a new prefs file holding the given values.</summary>
	public static void Fresh(params object[] prefs)
	{
		StandIn.Settings.PrefsFile = Path.Combine(Path.GetTempPath(), "domo-test-" + Environment.ProcessId + ".json");
		File.Delete(StandIn.Settings.PrefsFile);
		Engine.Reset();
		Debug.Quiet = true;
		if (!registered) { Host.RegisterScenes(); registered = true; }
		for (int i = 0; i < prefs.Length; i += 2)
			if (prefs[i + 1] is float) PlayerPrefs.SetFloat((string)prefs[i], (float)prefs[i + 1]);
			else PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
	}

	/// <summary>Loads a scene straight away and runs one frame so every Start has run.</summary>
	public static void Load(string scene) { Engine.LoadScene(scene); Host.Frames(1); }

	public static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static void NoErrors() { Assert.Empty(Engine.Errors); }
}
