/*
 * Shows a goal-complete notice for three goal slots, one at a time. Start fills each slot's label
 * from the goal type and level saved in PlayerPrefs. Update reads the public Complete flags. The
 * first completed slot that has not been notified claims the window through its Notifying flag and
 * shows only its own label. The window eases down to y 420, holds for about a second, then eases
 * back up past 564. The slot then marks itself Notified and resets DropDown and Timer so that the
 * next slot can run.
 */
using System;
using UnityEngine;
[Serializable]
public class GoalWindowScript : MonoBehaviour
{
	public UILabel Goal1Label;
	public UILabel Goal2Label;
	public UILabel Goal3Label;
	public bool Goal1Complete;
	public bool Goal2Complete;
	public bool Goal3Complete;
	public bool Goal1Notified;
	public bool Goal2Notified;
	public bool Goal3Notified;
	public bool Goal1Notifying;
	public bool Goal2Notifying;
	public bool Goal3Notifying;
	public bool Notifying;
	public bool DropDown;
	public float Timer;
	public GoalWindowScript()
	{
		// The window starts in its drop phase, so the first notice slides down before it rises.
		this.DropDown = true;
	}
	public virtual void Start()
	{
		// Goal codes 1 to 10 choose the wording; any other value, including the 0 returned for a
		// missing key, leaves the label text unchanged.
		int Goal = PlayerPrefs.GetInt("Goal_1");
		if (Goal == 1) 
		{
			// Launch counts grow by one per level: a stored number of 2 gives "Launch Domo 3
			// Times".
			this.Goal1Label.text = "Launch Domo " + (1 + PlayerPrefs.GetInt("Goal_1_Number")) + " Times";
		}
		else if (Goal == 2)
		{
			// Distance grows by 100 per level: number 3 gives 100 + 300, so "Jump 400 Meters".
			this.Goal1Label.text = "Jump " + (100 + 100 * PlayerPrefs.GetInt("Goal_1_Number")) + " Meters";
		}
		else if (Goal == 3)
		{
			// Counted goals start at 10 and grow by 10 per level: number 4 gives 50.
			this.Goal1Label.text = "Crumble " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Platforms";
		}
		else if (Goal == 4) 
		{
			this.Goal1Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Gems";
		}
		else if (Goal == 5) 
		{
			this.Goal1Label.text = "Clear " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Formations";
		}
		else if (Goal == 6) 
		{
			this.Goal1Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Diamonds";
		}
		else if (Goal == 7)
		{
			this.Goal1Label.text = "Eat " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Food";
		}
		else if (Goal == 8)
		{
			this.Goal1Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Pucks";
		}
		else if (Goal == 9)
		{
			this.Goal1Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_1_Number")) + " Costumes";
		}
		else if (Goal == 10)
		{
			this.Goal1Label.text = "Spell DOMO " + (1 + PlayerPrefs.GetInt("Goal_1_Number")) + " Times";
		}
		// Slot 2 uses the same code-to-text mapping, reading Goal_2 and Goal_2_Number.
		int Goal2 = PlayerPrefs.GetInt("Goal_2");
		if (Goal2 == 1)
		{
			this.Goal2Label.text = "Launch Domo " + (1 + PlayerPrefs.GetInt("Goal_2_Number")) + " Times";
		}
		else if (Goal2 == 2)
		{
			this.Goal2Label.text = "Jump " + (100 + 100 * PlayerPrefs.GetInt("Goal_2_Number")) + " Meters";
		}
		else if (Goal2 == 3)
		{
			this.Goal2Label.text = "Crumble " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Platforms";
		}
		else if (Goal2 == 4)
		{
			this.Goal2Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Gems";
		}
		else if (Goal2 == 5)
		{
			this.Goal2Label.text = "Clear " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Formations";
		}
		else if (Goal2 == 6)
		{
			this.Goal2Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Diamonds";
		}
		else if (Goal2 == 7)
		{
			this.Goal2Label.text = "Eat " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Food";
		}
		else if (Goal2 == 8)
		{
			this.Goal2Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Pucks";
		}
		else if (Goal2 == 9)
		{
			this.Goal2Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_2_Number")) + " Costumes";
		}
		else if (Goal2 == 10)
		{
			this.Goal2Label.text = "Spell DOMO " + (1 + PlayerPrefs.GetInt("Goal_2_Number")) + " Times";
		}
		// Slot 3 repeats the mapping with Goal_3 and Goal_3_Number.
		int Goal3 = PlayerPrefs.GetInt("Goal_3");
		if (Goal3 == 1) 
		{
			this.Goal3Label.text = "Launch Domo " + (1 + PlayerPrefs.GetInt("Goal_3_Number")) + " Times";
		}
		else if (Goal3 == 2)
		{
			this.Goal3Label.text = "Jump " + (100 + 100 * PlayerPrefs.GetInt("Goal_3_Number")) + " Meters";
		}
		else if (Goal3 == 3)
		{
			this.Goal3Label.text = "Crumble " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Platforms";
		}
		else if (Goal3 == 4)
		{
			this.Goal3Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Gems";
		}
		else if (Goal3 == 5)
		{
			this.Goal3Label.text = "Clear " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Formations";
		}
		else if (Goal3 == 6)
		{
			this.Goal3Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Diamonds";
		}
		else if (Goal3 == 7)
		{
			this.Goal3Label.text = "Eat " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Food";
		}
		else if (Goal3 == 8)
		{
			this.Goal3Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Pucks";
		}
		else if (Goal3 == 9)
		{
			this.Goal3Label.text = "Collect " + (10 + 10 * PlayerPrefs.GetInt("Goal_3_Number")) + " Costumes";
		}
		else if (Goal3 == 10)
		{
			this.Goal3Label.text = "Spell DOMO " + (1 + PlayerPrefs.GetInt("Goal_3_Number")) + " Times";
		}
		return;
	}
	
	public virtual void Update()
	{
		// The checks on the other slots' Notifying flags make the window serve one slot at a time.
		// When several goals complete at once, slot 1 runs first: its block sets Goal1Notifying
		// before slots 2 and 3 are tested in the same frame.
		if (this.Goal1Complete && !this.Goal1Notified && !this.Goal2Notifying && !this.Goal3Notifying)
		{
			this.Goal1Notifying = true;
			this.Goal1Label.enabled = true;
			// Only the notifying slot's label stays visible while the window is shown.
			this.Goal2Label.enabled = false;
			this.Goal3Label.enabled = false;
			if (this.DropDown)
			{
				Vector3 position = transform.localPosition;
				// Lerp with Time.deltaTime * 10 covers a fraction of the remaining gap each frame.
				// At 0.02 s per frame, a window at 565 moves 20% of the 145-unit gap and lands at
				// 536, so it eases in and never reaches exactly 420.
				float value = Mathf.Lerp(transform.localPosition.y, 420, Time.deltaTime * 10);
				position.y = value;
				transform.localPosition = position;
			}
			else 
			{
				Vector3 position = transform.localPosition;
				float value = Mathf.Lerp(transform.localPosition.y, 565, Time.deltaTime * 10);
				position.y = value;
				transform.localPosition = position;
				// The rise target is 565, but lerp only approaches it, so any height above 564
				// counts as finished.
				if (transform.localPosition.y > 564)
				{
					this.Goal1Notifying = false;
					this.Goal1Notified = true;
					this.Notifying = false;
					// Resetting DropDown and Timer prepares the shared animation state for the
					// next slot's notice.
					this.DropDown = true;
					this.Timer = 0;
				}
			}
			// The hold timer runs only while the window is within one unit of 420.
			if (transform.localPosition.y < 421) this.Timer += Time.deltaTime;
			// After about one second of holding, the window switches to rising, and it keeps
			// rising until the reset above runs.
			if (this.Timer > 1) this.DropDown = false;
		}
		// Slot 2 follows the same drop, hold and rise sequence, blocked while slot 1 or 3 is
		// notifying.
		if (this.Goal2Complete && !this.Goal2Notified && !this.Goal1Notifying && !this.Goal3Notifying)
		{
			this.Goal2Notifying = true;
			this.Goal1Label.enabled = false;
			this.Goal2Label.enabled = true;
			this.Goal3Label.enabled = false;
			if (this.DropDown)
			{
				Vector3 position = transform.localPosition;
				float value = Mathf.Lerp(transform.localPosition.y, 420, Time.deltaTime * 10);
				position.y = value;
				transform.localPosition = position;
			}
			else 
			{
				Vector3 position = transform.localPosition;
				float value = Mathf.Lerp(transform.localPosition.y, 565, Time.deltaTime * 10);
				position.y = value;
				transform.localPosition = position;
				if (transform.localPosition.y > 564)
				{
					this.Goal2Notifying = false;
					this.Goal2Notified = true;
					this.Notifying = false;
					this.DropDown = true;
					this.Timer = 0;
				}
			}
			if (transform.localPosition.y < 421) this.Timer += Time.deltaTime;
			if (this.Timer > 1) this.DropDown = false;
		}
		// Slot 3 repeats the sequence, blocked while slot 1 or 2 is notifying.
		if (this.Goal3Complete && !this.Goal3Notified && !this.Goal1Notifying && !this.Goal2Notifying)
		{
			this.Goal3Notifying = true;
			this.Goal1Label.enabled = false;
			this.Goal2Label.enabled = false;
			this.Goal3Label.enabled = true;
			if (this.DropDown)
			{
				Vector3 position = transform.localPosition;
				float value = Mathf.Lerp(transform.localPosition.y, 420, Time.deltaTime * 10);
				position.y = value;
				transform.localPosition = position;
			}
			else 
			{
				Vector3 position = transform.localPosition;
				float value = Mathf.Lerp(transform.localPosition.y, 565, Time.deltaTime * 10);
				position.y = value;
				transform.localPosition = position;
				if (transform.localPosition.y > 564)
				{
					this.Goal3Notifying = false;
					this.Goal3Notified = true;
					this.Notifying = false;
					this.DropDown = true;
					this.Timer = 0;
				}
			}
			if (transform.localPosition.y < 421) this.Timer += Time.deltaTime;
			if (this.Timer > 1) this.DropDown = false;
		}
		return;
	}
	
	public virtual void Main()
	{
		return;
	}
}
