/*
 * Starts a run when its button is clicked. It calls HideBanner and removes the boost group, this
 * button and the GemIAP and AreYouSure windows. It then opens the bonus costume window or starts
 * the countdown intro, and moves the jukebox off boost music. Start sets game speed to 1.3 and
 * drops the boost group for players with fewer than 7 loaded levels. Update maps keys 5, 6, 7 and
 * 9 to pref overrides that simulate a given play count or player level.
 */
using System;
[Serializable]
public class JumpScript : UnityEngine.MonoBehaviour
{
	public JukeboxScript Jukebox;
	public CountdownScript Countdown;
	public UnityEngine.GameObject BonusCostumeWindow;
	public UnityEngine.GameObject GemIAPWindow;
	public UnityEngine.GameObject AreYouSureWindow;
	public UnityEngine.GameObject BoostGroup;

	public virtual void Start()
	{
		if (UnityEngine.PlayerPrefs.GetInt("LevelsLoaded") < 7)
			ObjectRecycler.GODestroy(BoostGroup);
		UnityEngine.Time.timeScale = 1.3f;
		Jukebox = (JukeboxScript)UnityEngine.GameObject.Find("Jukebox").GetComponent(typeof(JukeboxScript));
	}

	public virtual void OnClick()
	{
			LORNETIABurstly.HideBanner("banner");
		ObjectRecycler.GODestroy(BoostGroup);
		ObjectRecycler.GODestroy(gameObject);
		ObjectRecycler.GODestroy(GemIAPWindow);
		ObjectRecycler.GODestroy(AreYouSureWindow);
		// Loads 2 through 7 get the bonus costume window. A count of 1 or 8 goes straight to
		// Countdown.PlayIntro.
		if (UnityEngine.PlayerPrefs.GetInt("LevelsLoaded") > 1 && UnityEngine.PlayerPrefs.GetInt("LevelsLoaded") < 8)
			BonusCostumeWindow.SetActive(true);
		else
			Countdown.PlayIntro = true;
		// PickingBoosts is cleared before Stop so Jukebox.Update can move to gameplay tracks once
		// Begin is set.
		Jukebox.PickingBoosts = false;
		Jukebox.Stop();
		UnityEngine.PlayerPrefs.SetInt("LevelsPlayed", UnityEngine.PlayerPrefs.GetInt("LevelsPlayed") + 1);
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown("5"))
		{
			UnityEngine.Debug.Log("Pretending that this is the player's 5th game...");
			UnityEngine.PlayerPrefs.SetInt("LevelsLoaded",5);
		}
		if (UnityEngine.Input.GetKeyDown("6"))
		{
			UnityEngine.Debug.Log("Pretending that this is the player's 6th game...");
			UnityEngine.PlayerPrefs.SetInt("FartSaverBoosts",0);
			UnityEngine.PlayerPrefs.SetInt("LevelsLoaded",6);
			UnityEngine.PlayerPrefs.SetInt("EXPGoal",100);
			UnityEngine.PlayerPrefs.SetInt("Level",1);
		}
		if (UnityEngine.Input.GetKeyDown("7"))
		{
			UnityEngine.Debug.Log("Pretending that this is the player's 7th game...");
			UnityEngine.PlayerPrefs.SetInt("LevelsLoaded",7);
		}
		if (UnityEngine.Input.GetKeyDown("9"))
		{
			UnityEngine.Debug.Log("Pretending that the player is level 29...");
			UnityEngine.PlayerPrefs.SetInt("Level",29);
			UnityEngine.PlayerPrefs.SetInt("EXPGoal",10);
		}
	}
}
