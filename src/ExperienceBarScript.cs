/*
 * Drives the experience bar. Start loads the goal, current experience and level from PlayerPrefs,
 * and Update counts the shown value up one per frame toward DomoScript.EXP, filling the bar by
 * value / goal. Reaching the goal calls LevelUp, which banks the old goal in PreviousEXP and takes
 * the next goal from TextData.EXP, or adds 5 without it; later counting uses TempEXP, measured
 * from PreviousEXP. Counting is off before six loaded levels and at level 27.
 */
using System;
using UnityEngine;

[Serializable]
public class ExperienceBarScript : MonoBehaviour
{
	public ExperienceBarScript()
	{
	}
	GameObject Domo;
	DomoScript TheDomoScript;
	public UILabel LevelLabel;
	public UILabel EXPLabel;
	public GameObject Bar;
	float DisplayedEXP;
	float EXPGoal;
	bool DoNotDisplay;
	public bool LeveledUp;
	public int PreviousEXP;
	public int TempEXP;
	public int Level;
	public TextDataScript TextData;
	public void Start()
	{
		GameObject textDataObject = GameObject.Find("TextData");
		if (textDataObject != null)
		{
			TextData = (TextDataScript)GameObject.Find("TextData").GetComponent(typeof(TextDataScript));
		}
		// A stored goal of 0 means none is saved yet, so it is seeded from TextData.EXP[1], or 10
		// without a TextData object.
		if (PlayerPrefs.GetInt("EXPGoal") == 0)
		{
			if (TextData != null)
			{
				PlayerPrefs.SetInt("EXPGoal", TextData.EXP[1]);
			}
			else
			{
				PlayerPrefs.SetInt("EXPGoal", 10);
			}
		}
		TheDomoScript = (DomoScript)Domo.GetComponent(typeof(DomoScript));
		EXPGoal = PlayerPrefs.GetInt("EXPGoal");
		DisplayedEXP = PlayerPrefs.GetInt("CurrentEXP");
		// Both fields are float, so 4 of 10 gives a fill of 0.4.
		SetBarFill(DisplayedEXP / EXPGoal);
		EXPLabel.text = DisplayedEXP + " / " + EXPGoal;
		Level = PlayerPrefs.GetInt("Level");
		LevelLabel.text = "LV " + Level;
		if (PlayerPrefs.GetInt("LevelsLoaded") < 6)
		{
			DoNotDisplay = true;
			EXPLabel.text = string.Empty;
		}
		if (Level == 27)
		{
			DoNotDisplay = true;
			SetBarFill(1);
			EXPLabel.text = LORNETIALocalization.Get("!!DOMO_MAX_LEVEL");
		}
	}

	private void SetBarFill(float fill)
	{
		var barScale = Bar.transform.localScale;
		barScale.x = fill;
		Bar.transform.localScale = barScale;
	}

	public void Update()
	{
		if (!DoNotDisplay)
		{
			if (!LeveledUp)
			{
				if (!(DisplayedEXP >= EXPGoal))
				{
					// DisplayedEXP moves one point per frame and is clamped so it never passes
					// DomoScript.EXP.
					if (!(DisplayedEXP >= TheDomoScript.EXP))
					{
						DisplayedEXP += 1;
						if (!(DisplayedEXP <= TheDomoScript.EXP))
						{
							DisplayedEXP = TheDomoScript.EXP;
						}
						EXPLabel.text = DisplayedEXP + " / " + EXPGoal;
						SetBarFill(DisplayedEXP / EXPGoal);
					}
				}
				else
				{
					LevelUp();
				}
			}
			else if (!(TempEXP >= EXPGoal))
			{
				// After a level-up, progress is DomoScript.EXP minus the banked PreviousEXP; e.g.
				// EXP 13 with PreviousEXP 10 lets TempEXP climb to 3.
				if (TempEXP < (TheDomoScript.EXP - PreviousEXP))
				{
					TempEXP++;
					if (TempEXP > (TheDomoScript.EXP - PreviousEXP))
					{
						TempEXP = TheDomoScript.EXP - PreviousEXP;
					}
					EXPLabel.text = TempEXP + " / " + EXPGoal;
					SetBarFill(TempEXP / EXPGoal);
				}
			}
			else
			{
				LevelUp();
			}
		}
	}

	public void LevelUp()
	{
		if (TextData != null)
		{
			LeveledUp = true;
			// The finished goal is banked before EXPGoal is replaced.
			PreviousEXP = (int) (PreviousEXP + EXPGoal);
			Level++;
			// Level was already raised, so this reads the goal for the new level.
			EXPGoal = TextData.EXP[Level];
			TempEXP = 0;
		}
		else
		{
			LeveledUp = true;
			PreviousEXP = (int) (PreviousEXP + EXPGoal);
			Level++;
			EXPGoal += 5;
			TempEXP = 0;
		}
		LevelLabel.text = "LV " + Level;
		EXPLabel.text = TempEXP + " / " + EXPGoal;
		SetBarFill(TempEXP / EXPGoal);
		if (Level == 27)
		{
			DoNotDisplay = true;
			SetBarFill(1);
			EXPLabel.text = LORNETIALocalization.Get("!!DOMO_MAX_LEVEL");
		}
	}

	public void Main()
	{
		Domo = GameObjectCache.Get("Domo");
	}
}
