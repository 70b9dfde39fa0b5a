// The "Main Menu" scene: the mascot, credits, how to play, settings, level select with the padlocks, and
// the store overlay.
using System;
using UnityEngine;

public static partial class Scenes
{
	static void MainMenu()
	{
		MenuCore();
		MenuNews();
	}

	/// <summary>Mascot, credits, help, settings, level select, counters and the store overlay (issue 8).</summary>
	static partial void MenuCore();
	/// <summary>The news window (issue 16).</summary>
	static partial void MenuNews();
}
