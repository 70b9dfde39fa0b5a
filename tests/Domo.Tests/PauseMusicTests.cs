// Pause, settings during a run and the jukebox's music in a level (issue 15).
using UnityEngine;
using Xunit;

/// <summary>
/// Boots the FirstSceneToLoad scene, loads Level_01 past the tutorials and jumps, then checks
/// pause, resume, retry, the pause button's jiggle, settings changed during a run, and the
/// jukebox's clip as boosts, the level and costumes change. PlayerPrefs, timeScale and the jukebox
/// clip's name are what most tests read.
/// </summary>
public class PauseMusicTests
{
	/// <summary>Boot (TextData), Level_01 past the tutorials, the jump, and Domo up in the air.</summary>
	static DomoScript Run()
	{
		// With SFXVolume on, sound effects are enabled for these runs.
		Game.Fresh("LevelsLoaded", 10, "SFXVolume", 1);
		Game.Load("FirstSceneToLoad");
		Game.Load("Level_01");
		Host.Run("click Jump");
		// Seven seconds covers the countdown, so Domo is airborne when Run returns.
		Host.Wait(7);
		return Game.Find<DomoScript>("Domo");
	}

	/// <summary>
	/// The jukebox clip's name is what names the music or sound playing now.
	/// </summary>
	static string Clip() { return Game.Find<AudioSource>("Jukebox").clip.name; }

	[Fact]
	public void PauseFreezesTheRunResumeGoesOnRetryRestarts()
	{
		var domo = Run();
		Host.Run("click PauseButton");
		// A paused game has a timeScale of 0, so 60 frames leave Domo's height unchanged.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("Panel", GameObject.Find("PauseMenu").transform.parent.name);
		Assert.Null(GameObject.Find("Pause_HUD"));
		float y = domo.transform.position.y;
		Host.Frames(60);
		Assert.Equal(y, domo.transform.position.y);
		Host.Run("click ResumeButton");
		// Resume restores the level's timeScale of 1.3, not 1.
		Assert.Equal(1.3f, Time.timeScale);
		Assert.NotNull(GameObject.Find("Pause_HUD"));
		Host.Frames(5);
		Assert.NotEqual(y, domo.transform.position.y);
		Host.Run("click PauseButton");
		Host.Run("click PauseRetry");
		Host.Wait(2);
		// Retry reloads the level, so a new Domo instance with its jump button is expected.
		Assert.NotSame(domo, Game.Find<DomoScript>("Domo"));
		Assert.NotNull(GameObject.Find("JumpButton"));
		Game.NoErrors();
	}

	[Fact]
	public void ThePauseButtonJigglesFifteenDegreesEachWayAroundItsOwnRestAngle()
	{
		Game.Fresh();
		var button = new GameObject("TiltedPauseButton");
		// The button starts at a rest angle of 90°. The jiggle should then swing Rotation to ±15
		// around that angle rather than around 0.
		button.transform.eulerAngles = new Vector3(0, 0, 90);
		var jiggle = button.AddComponent<PauseButtonJiggleScript>();
		float low = 0, high = 0;
		// Over 700 frames the lowest and highest Rotation are tracked from a start of 0, so each
		// bound must actually be reached.
		for (int i = 0; i < 700; i++) { Host.Frames(1); low = System.Math.Min(low, jiggle.Rotation); high = System.Math.Max(high, jiggle.Rotation); }
		Assert.InRange(low, -15.2f, -14.8f);
		Assert.InRange(high, 14.8f, 15.2f);
	}

	[Fact]
	public void SettingsDuringARunSaveTheControlsAndMusic()
	{
		var domo = Run();
		Host.Run("click PauseButton");
		Host.Run("click SettingsButton");
		Host.Frames(10);
		// Ten frames are enough for the settings menu to grow to full scale.
		Assert.Equal(1, GameObject.Find("SettingsMenu").transform.localScale.x);
		Assert.Equal("" + domo.tilt_scalar, Game.Find<UILabel>("TiltScalarLabel").text);
		Host.Run("click ControlTap");
		// The OnSubmit messages set the tilt fields as typed values. 0.5 goes to both the prefs
		// and the live DomoScript.
		Host.Run("send TiltDegrees OnSubmit 0.5");
		Host.Run("send TiltScalar OnSubmit 120");
		Host.Run("click MusicButton");
		Assert.Equal(0, PlayerPrefs.GetInt("ControlScheme"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Control_Tilt_Degrees"));
		Assert.Equal(0.5f, domo.tilt_degrees);
		PlayerPrefs.Reload(); // a whole-number scalar still reads as a float from the file
		Assert.Equal(120f, PlayerPrefs.GetFloat("Control_Tilt_Scalar"));
		// The music button mutes: MusicMuted becomes 1 and the jukebox stops playing.
		Assert.Equal(1, PlayerPrefs.GetInt("MusicMuted"));
		Assert.False(Game.Find<AudioSource>("Jukebox").isPlaying);
		Host.Run("click SettingsBack");
		Assert.Null(GameObject.Find("SettingsMenu"));
		Host.Run("click ResumeButton");
		Assert.Equal(1.3f, Time.timeScale);
		Game.NoErrors();
	}

	[Fact]
	public void TheJukeboxFollowsBoostsTheLevelAndACostume()
	{
		Game.Fresh("LevelsLoaded", 10);
		Game.Load("FirstSceneToLoad");
		Game.Load("Level_01");
		// Before the jump the boost screen plays BoostMusic. Nine seconds after the jump, the
		// level's own music has taken over.
		Assert.Equal("BoostMusic", Clip());
		Host.Run("click Jump");
		Host.Wait(9);
		Assert.Equal("Level1Music", Clip());
		var domo = Game.Find<DomoScript>("Domo");
		// A magnet suit picked up where Domo is.
		var suit = new GameObject("Magnet") { tag = "Magnet" }.AddComponent<BoxCollider>();
		// The 20-unit trigger is placed on Domo, so Domo overlaps it on the next physics step.
		suit.isTrigger = true; suit.size = new Vector3(20, 20, 20); suit.transform.position = domo.transform.position;
		Host.Wait(1);
		// The costume change sound plays first, and after 3 more seconds CostumeMusic follows it.
		Assert.Equal("CostumeChangeSound", Clip());
		Host.Wait(3);
		Assert.Equal("CostumeMusic", Clip());
		Game.NoErrors();
	}

	[Fact]
	public void TheCostumeOverSoundHoldsForTheNextCostumeToo()
	{
		var domo = Run();
		// The second pass checks that a later costume end plays CostumeOverSound again and then
		// returns to Level1Music.
		for (int costume = 0; costume < 2; costume++)
		{
			domo.CostumeOver = true;
			Host.Wait(1);
			Assert.Equal("CostumeOverSound", Clip());
			Host.Wait(3);
			Assert.Equal("Level1Music", Clip());
		}
		Game.NoErrors();
	}
}
