/*
 * Picks the music clip each frame from game state, calling Play only when the wanted clip differs
 * from the one on the AudioSource, so a running track is not restarted. Boost music comes first.
 * After Domo first climbs above y 1, the order is minigame music, the costume-over sound, the
 * costume-change sound while PowerUpTimer is nonzero, costume music, and finally the loaded
 * level's track. Muted, set by CheckForMute from the MusicMuted pref, blocks all switching.
 */
using System;
[Serializable]
public class JukeboxScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Domo;
	public DomoScript TheDomoScript;
	public UnityEngine.AudioClip Level1Music;
	public UnityEngine.AudioClip Level2Music;
	public UnityEngine.AudioClip Level3Music;
	public UnityEngine.AudioClip Level4Music;
	public UnityEngine.AudioClip CostumeChangeSound;
	public UnityEngine.AudioClip CostumeOverSound;
	public UnityEngine.AudioClip MinigameMusic;
	public UnityEngine.AudioClip CostumeMusic;
	public UnityEngine.AudioClip BoostMusic;
	public bool PickingBoosts = true;
	public bool Minigame;
	public bool Muted;
	public bool Begin;
	public float Timer;
	// private
	private UnityEngine.GameObject Level_01;
	private UnityEngine.GameObject Level_02;
	private UnityEngine.GameObject Level_03;
	private UnityEngine.GameObject Level_04;
	private int CurrentLevel;

	public virtual void Start()
	{
		Level_01 = UnityEngine.GameObject.Find("Level_01");
		Level_02 = UnityEngine.GameObject.Find("Level_02");
		Level_03 = UnityEngine.GameObject.Find("Level_03");
		Level_04 = UnityEngine.GameObject.Find("Level_04");
		// Later matches overwrite earlier ones. With no level object found, CurrentLevel stays 0
		// and no level track matches.
		if (Level_01 != null)
			CurrentLevel = 1;
		if (Level_02 != null)
			CurrentLevel = 2;
		if (Level_03 != null)
			CurrentLevel = 3;
		if (Level_04 != null)
			CurrentLevel = 4;
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		CheckForMute();
	}

	public virtual void Update()
	{
		// Each else binds to the nearest unmatched if. So the final else below pairs with if
		// (!Minigame), and the costume-over branch pairs with if (!TheDomoScript.CostumeOver).
		if (!Muted)
			if (PickingBoosts == true)
				{
					if (audio.clip != BoostMusic)
					{
						audio.clip = BoostMusic;
						audio.Play();
					}
				}
			else
				if (Begin == true)
					if (!Minigame)
						if (!TheDomoScript.CostumeOver)
							{
								// Only an exact 0 allows costume or level music; any other value
								// plays CostumeChangeSound.
								if (TheDomoScript.PowerUpTimer == 0)
									{
										if (TheDomoScript.CostumeTimer > 0)
											{
												if (audio.clip != CostumeMusic)
													{
														audio.clip = CostumeMusic;
														audio.Play();
													}
											}
										else
											if (CurrentLevel == 1)
												{
													if (audio.clip != Level1Music)
													{
														audio.clip = Level1Music;
														audio.Play();
													}
												}
											else
												if (CurrentLevel == 2)
													{
														if (audio.clip != Level2Music)
														{
															audio.clip = Level2Music;
															audio.Play();
														}
													}
												else
													if (CurrentLevel == 3)
														{
															if (audio.clip != Level3Music)
															{
																audio.clip = Level3Music;
																audio.Play();
															}
														}
													else
														if (CurrentLevel == 4)
															{
																if (audio.clip != Level4Music)
																{
																	audio.clip = Level4Music;
																	audio.Play();
																}
															}
									}
								else
									if (audio.clip != CostumeChangeSound)
									{
										audio.clip = CostumeChangeSound;
										audio.Play();
									}
							}
						else
							{
								// The costume-over sound holds until Timer passes 3.5 s, then
								// CostumeOver is cleared and Timer reset for the next costume.
								Timer += UnityEngine.Time.deltaTime;
								if (Timer > 3.5f)
									{ TheDomoScript.CostumeOver = false; Timer = 0; }
								if (audio.clip != CostumeOverSound)
								{
									audio.clip = CostumeOverSound;
									audio.Play();
								}
							}
					else
						if (audio.clip != MinigameMusic)
							{
								audio.clip = MinigameMusic;
								audio.Play();
							}
		// Begin latches once Domo passes y 1 and is never cleared here. Until then, only boost
		// music can be chosen.
		if (!Begin)
			if (Domo.transform.position.y > 1)
				Begin = true;
	}

	public virtual void Stop()
	{
		// Update calls Play only when it swaps clips, so after Stop the source stays silent until
		// a different clip is chosen.
		audio.Stop();
	}

	/// <summary>
	/// A pref value of 1 means muted. Any other value, including a missing key that reads as 0,
	/// plays the current clip.
	/// </summary>
	public virtual void CheckForMute()
	{
		if (UnityEngine.PlayerPrefs.GetInt("MusicMuted") == 1) {
				audio.Stop();
				Muted = true;
			} else {
				audio.Play();
				Muted = false;
			}
	}

	public virtual void Main()
	{
		// Domo is assigned only here and is dereferenced in Start and Update.
		Domo = GameObjectCache.Get("Domo");
	}
}
