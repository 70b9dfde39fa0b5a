/*
 * Runs the results screen's counting sequence. Init, which must run before counting begins, loads
 * level and EXP from PlayerPrefs into the labels and bar, chooses whether EXP animates, and shows
 * the background for the current language. Update skips its first two calls. Then, while this
 * object's local y is below 1, it counts the EXP bar up toward DomoScript.EXP, calling LevelUp at
 * the goal, and afterwards counts distance, gems, diamonds and food one after another. When the
 * last finishes, or a click calls UpdateLabels, gems and diamonds are added to the saved totals
 * and the food spawner's Proceed flag is set, which ScaleScript waits on.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TextManagerScript : MonoBehaviour
{
	public GameObject Domo;

	public DomoScript DomoScript;

	public TextDataScript TextData;

	public LevelUpWindowScript LevelUpRewards;

	public SlideInScript LevelUpWindow;

	public UILabel LevelUpLabel;

	public UILabel Level;

	public UILabel EXP;

	public UILabel TotalScore;

	public UILabel DistanceJumped;

	public UILabel GemsCollected;

	public UILabel DiamondsCollected;

	public UILabel FoodCollected;

	public UILabel TotalGems;

	public UILabel TotalDiamonds;

	public UISprite NewBestScore;

	public UISprite NewBestDistance;

	public GameObject EXPBar;

	public GameObject FoodGO;

	public FoodManager FoodManagerScript;

	public AudioClip EXPSound;

	private GameObject ResultsBG;

	/// <summary>
	/// These are floats so the EXP count can advance by fractions per frame; EXPNumber is the shown
	/// value and DomoScript.EXP is its target.
	/// </summary>
	private float EXPGoal;

	private float EXPNumber;

	/// <summary>
	/// Shown values of the stat counters, each climbing toward its DomoScript or FoodManager total.
	/// </summary>
	private int DistanceJumpedNumber;

	private int GemsCollectedNumber;

	private int DiamondsCollectedNumber;

	private int FoodCollectedNumber;

	private int TotalScoreNumber;

	private int CounterSpeed;

	/// <summary>
	/// Update only increments this until it exceeds 1, so its first two calls do nothing else.
	/// </summary>
	private int Counter;

	/// <summary>
	/// UpdateEXP runs the EXP count; UpdateText runs the stat count and is only checked while
	/// UpdateEXP is false.
	/// </summary>
	public bool UpdateText;

	public bool UpdateEXP;

	public TextManagerScript()
	{
		CounterSpeed = 50;
	}

	public virtual void Init()
	{
		audio.volume = PlayerPrefs.GetInt("SFXVolume");
		FoodGO = GameObject.Find("FoodManager");
		FoodManagerScript = (FoodManager)FoodGO.GetComponent(typeof(FoodManager));
		Domo = GameObjectCache.Get("Domo");
		DomoScript = (DomoScript)Domo.GetComponent("DomoScript");
		// TextData is optional; without it, LevelUp raises the goal by 100 per level instead of
		// reading the table.
		GameObject gameObject = GameObject.Find("TextData");
		if (gameObject != null)
		{
			TextData = (TextDataScript)GameObject.Find("TextData").GetComponent(typeof(TextDataScript));
		}
		Level.text = string.Empty + PlayerPrefs.GetInt("Level");
		DistanceJumped.text = "0";
		GemsCollected.text = "0";
		DiamondsCollected.text = "0";
		FoodCollected.text = "0";
		TotalScore.text = "0";
		NewBestScore.enabled = false;
		NewBestDistance.enabled = false;
		EXPGoal = PlayerPrefs.GetInt("EXPGoal");
		EXPNumber = PlayerPrefs.GetInt("CurrentEXP");
		// Below level 26 the label reads current / goal and the bar is scaled to their ratio; for
		// example, 40 of 160 gives 0.25. From 26 up, MaxLevel takes over.
		if (PlayerPrefs.GetInt("Level") < 26)
		{
			EXP.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, EXPNumber), " / "), EXPGoal);
			float num = (float)EXPNumber / (float)EXPGoal;
			Vector3 vector = EXPBar.transform.localScale;
			vector.x = num;
			EXPBar.transform.localScale = vector;
		}
		else
		{
			MaxLevel();
		}
		// Fewer than 6 loaded levels skips the EXP animation and blanks its label. Exactly 6
		// grants 100 EXP against a goal of 100, which fills the bar and triggers LevelUp. Above 6,
		// the flags keep their current values. This runs after the level check, so at 6 it turns
		// UpdateEXP back on even if MaxLevel turned it off.
		if (PlayerPrefs.GetInt("LevelsLoaded") < 6)
		{
			UpdateText = true;
			UpdateEXP = false;
			EXP.text = string.Empty;
			EXPNumber = 0;
			EXPGoal = 0;
		}
		else
		{
			if (PlayerPrefs.GetInt("LevelsLoaded") == 6)
			{
				DomoScript.EXP = 100;
				UpdateEXP = true;
				EXPGoal = 100;
				EXP.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, EXPNumber), " / "), EXPGoal);
				float num2 = (float)EXPNumber / (float)EXPGoal;
				Vector3 vector14 = EXPBar.transform.localScale;
				vector14.x = num2;
				EXPBar.transform.localScale = vector14;
			}
		}
		// GameObject.Find only returns active objects, so each background is found before it is
		// deactivated, and both must be active when Init runs.
		if (Language.CurrentLanguage() == LanguageCode.JA)
		{
			Debug.Log("H: ResultsBGJP");
			ResultsBG = GameObject.Find("ResultsBGJP");
			ResultsBG.SetActive(true);
			ResultsBG = GameObject.Find("ResultsBG");
			ResultsBG.SetActive(false);
			Debug.Log("H: Exit ResultsBGJP");
		}
		else
		{
			ResultsBG = GameObject.Find("ResultsBG");
			ResultsBG.SetActive(true);
			ResultsBG = GameObject.Find("ResultsBGJP");
			ResultsBG.SetActive(false);
		}
	}

	public virtual void Update()
	{
		if (Counter > 1)
		{
			// Counting pauses whenever this object's local y is 1 or more.
			if (transform.localPosition.y < 1)
			{
				if (UpdateEXP)
				{
					if (EXPNumber < DomoScript.EXP)
					{
						// The step is (1 + goal) / 2 per second, so a full bar takes about 2
						// seconds whatever the goal; at a goal of 100 and 60 fps that is about
						// 0.84 per frame.
						EXPNumber += (float)(1 + EXPGoal) / 1000 * Time.deltaTime * CounterSpeed * 10;
						// Restarts the EXP sound whenever it stops, so it loops while the count
						// runs.
						if (audio.isPlaying == false)
						{
							audio.clip = EXPSound;
							audio.Play();
						}
						if (EXPNumber > DomoScript.EXP)
						{
							EXPNumber = DomoScript.EXP;
						}
						EXP.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Mathf.RoundToInt(EXPNumber)), " / "), EXPGoal);
						float num = (float)EXPNumber / (float)EXPGoal;
						Vector3 vector = EXPBar.transform.localScale;
						vector.x = num;
						EXPBar.transform.localScale = vector;
						// At the goal the bar is pinned full and LevelUp runs. LevelUp clears
						// UpdateEXP and leaves UpdateText as it was unless the cap is reached, so
						// this path does not start the stat count by itself.
						if (!(EXPNumber < EXPGoal))
						{
							EXPNumber = EXPGoal;
							EXP.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, EXPNumber), " / "), EXPGoal);
							float num2 = (float)EXPNumber / (float)EXPGoal;
							Vector3 vector14 = EXPBar.transform.localScale;
							vector14.x = num2;
							EXPBar.transform.localScale = vector14;
							LevelUp();
						}
					}
					else
					{
						// The count has reached its target: it is saved, truncated to an int, and
						// the stat counters take over.
						PlayerPrefs.SetInt("CurrentEXP", (int)EXPNumber);
						UpdateEXP = false;
						UpdateText = true;
					}
				}
				else
				{
					if (UpdateText)
					{
						if (DistanceJumpedNumber < DomoScript.MaxHeight)
						{
							// Each counter grows in proportion to itself, roughly exponentially,
							// so large totals finish quickly; the + 1 lets it leave zero, and a step
							// under one, at a high frame rate, still counts one.
							DistanceJumpedNumber = Math.Max(DistanceJumpedNumber + 1, (int)((float)DistanceJumpedNumber + (float)(1 + DistanceJumpedNumber) * Time.deltaTime * CounterSpeed));
							// Clamps the overshoot; for example, 183 against a height of 150 shows
							// 150.
							if (DistanceJumpedNumber > DomoScript.MaxHeight)
							{
								DistanceJumpedNumber = DomoScript.MaxHeight;
							}
							DistanceJumped.text = string.Empty + Mathf.RoundToInt(DistanceJumpedNumber);
							// New-best distance is recorded only for these four level names. After
							// the first save the stored value equals MaxHeight, so later frames
							// neither save nor set the flag again.
							if (TSGame.GetInstance().level_name == "Level_01")
							{
								if (DomoScript.MaxHeight > PlayerPrefs.GetInt("LV1_MaxHeight"))
								{
									PlayerPrefs.SetInt("LV1_MaxHeight", DomoScript.MaxHeight);
									NewBestDistance.enabled = true;
								}
							}
							else
							{
								if (TSGame.GetInstance().level_name == "Level_02")
								{
									if (DomoScript.MaxHeight > PlayerPrefs.GetInt("LV2_MaxHeight"))
									{
										PlayerPrefs.SetInt("LV2_MaxHeight", DomoScript.MaxHeight);
										NewBestDistance.enabled = true;
									}
								}
								else
								{
									if (TSGame.GetInstance().level_name == "Level_03")
									{
										if (DomoScript.MaxHeight > PlayerPrefs.GetInt("LV3_MaxHeight"))
										{
											PlayerPrefs.SetInt("LV3_MaxHeight", DomoScript.MaxHeight);
											NewBestDistance.enabled = true;
										}
									}
									else
									{
										if (TSGame.GetInstance().level_name == "Level_04" && DomoScript.MaxHeight > PlayerPrefs.GetInt("LV4_MaxHeight"))
										{
											PlayerPrefs.SetInt("LV4_MaxHeight", DomoScript.MaxHeight);
											NewBestDistance.enabled = true;
										}
									}
								}
							}
						}
						else
						{
							// Gems start only after distance has finished, then diamonds, then
							// food, with one counter stepping per frame.
							if (GemsCollectedNumber < DomoScript.GemsCollected)
							{
								GemsCollectedNumber = Math.Max(GemsCollectedNumber + 1, (int)((float)GemsCollectedNumber + (float)(1 + GemsCollectedNumber) * Time.deltaTime * CounterSpeed));
								if (GemsCollectedNumber > DomoScript.GemsCollected)
								{
									GemsCollectedNumber = DomoScript.GemsCollected;
								}
								GemsCollected.text = string.Empty + Mathf.RoundToInt(GemsCollectedNumber);
							}
							else
							{
								if (DiamondsCollectedNumber < DomoScript.DiamondsCollected)
								{
									DiamondsCollectedNumber = Math.Max(DiamondsCollectedNumber + 1, (int)((float)DiamondsCollectedNumber + (float)(1 + DiamondsCollectedNumber) * Time.deltaTime * CounterSpeed));
									if (DiamondsCollectedNumber > DomoScript.DiamondsCollected)
									{
										DiamondsCollectedNumber = DomoScript.DiamondsCollected;
									}
									DiamondsCollected.text = string.Empty + Mathf.RoundToInt(DiamondsCollectedNumber);
								}
								else
								{
									if (FoodCollectedNumber < FoodManagerScript.GetFoodEaten())
									{
										FoodCollectedNumber = Math.Max(FoodCollectedNumber + 1, (int)((float)FoodCollectedNumber + (float)(1 + FoodCollectedNumber) * Time.deltaTime * CounterSpeed));
										if (FoodCollectedNumber > FoodManagerScript.GetFoodEaten())
										{
											FoodCollectedNumber = FoodManagerScript.GetFoodEaten();
										}
										FoodCollected.text = string.Empty + Mathf.RoundToInt(FoodCollectedNumber);
									}
									else
									{
										// Gems and diamonds are banked exactly once: UpdateText
										// turns false here, and UpdateLabels, the other banking
										// path, only runs while UpdateText is true.
										PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + DomoScript.GemsCollected);
										PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + DomoScript.DiamondsCollected);
										((ResultsFoodSpawnerScript)GameObject.Find("FoodSpawner").GetComponent(typeof(ResultsFoodSpawnerScript))).Proceed = true;
										UpdateText = false;
									}
								}
							}
						}
						// A click skips the rest of the count and banks everything at once, unless
						// the count finished and banked in this same frame.
						if (UpdateText && Input.GetMouseButtonDown(0))
						{
							UpdateLabels();
						}
					}
				}
			}
		}
		else
		{
			Counter++;
		}
	}

	/// <summary>
	/// Jumps every counter straight to its total, then does the same banking and Proceed step as
	/// the normal end of the count; the EXP label uses the saved goal.
	/// </summary>
	public virtual void UpdateLabels()
	{
		EXP.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, EXPNumber), " / "), PlayerPrefs.GetInt("EXPGoal"));
		DistanceJumpedNumber = DomoScript.MaxHeight;
		DistanceJumped.text = string.Empty + DistanceJumpedNumber;
		GemsCollectedNumber = DomoScript.GemsCollected;
		GemsCollected.text = string.Empty + GemsCollectedNumber;
		DiamondsCollectedNumber = DomoScript.DiamondsCollected;
		DiamondsCollected.text = string.Empty + DiamondsCollectedNumber;
		FoodCollectedNumber = FoodManagerScript.GetFoodEaten();
		FoodCollected.text = string.Empty + FoodCollectedNumber;
		PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + DomoScript.GemsCollected);
		PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + DomoScript.DiamondsCollected);
		((ResultsFoodSpawnerScript)GameObject.Find("FoodSpawner").GetComponent(typeof(ResultsFoodSpawnerScript))).Proceed = true;
		UpdateText = false;
	}

	/// <summary>
	/// Order matters here: OnLevelUp receives the new level before it is saved, and the new goal is
	/// read from TextData.EXP by that new level, only below 26.
	/// </summary>
	public virtual void LevelUp()
	{
		if (PlayerPrefs.GetInt("Level") < 26)
		{
			DomoScript.OnLevelUp(PlayerPrefs.GetInt("Level") + 1);
		}
		PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level") + 1);
		if (TextData != null)
		{
			if (PlayerPrefs.GetInt("Level") < 26)
			{
				PlayerPrefs.SetInt("EXPGoal", TextData.EXP[PlayerPrefs.GetInt("Level")]);
			}
		}
		else
		{
			PlayerPrefs.SetInt("EXPGoal", PlayerPrefs.GetInt("EXPGoal") + 100);
		}
		PlayerPrefs.SetInt("CurrentEXP", 0);
		LevelUpLabel.text = string.Empty + PlayerPrefs.GetInt("Level");
		// EXPGoal still holds the old goal at this point and is reassigned below, so leftover EXP
		// carries over: 130 EXP against a goal of 100 leaves 30.
		DomoScript.EXP -= (int)EXPGoal;
		EXPNumber = 0;
		Level.text = string.Empty + PlayerPrefs.GetInt("Level");
		EXPGoal = PlayerPrefs.GetInt("EXPGoal");
		// The level-up window is shown and UpdateEXP turns off; reaching exactly 26 switches to
		// the max-level display.
		LevelUpWindow.gameObject.SetActive(true);
		LevelUpRewards.ShowRewards();
		LevelUpWindow.SlideIn();
		UpdateEXP = false;
		if (PlayerPrefs.GetInt("Level") == 26)
		{
			MaxLevel();
		}
	}

	/// <summary>
	/// Shows the localized max-level text with a full bar, zeroes both EXP values so nothing more
	/// is counted, and moves straight to the stat counters.
	/// </summary>
	public virtual void MaxLevel()
	{
		UpdateText = true;
		UpdateEXP = false;
		EXP.text = LORNETIALocalization.Get("!!DOMO_MAX_LEVEL");
		float num = 1;
		Vector3 vector = EXPBar.transform.localScale;
		vector.x = num;
		EXPBar.transform.localScale = vector;
		EXPNumber = 0;
		DomoScript.EXP = 0;
	}

	public virtual void Main()
	{
	}
}
