using System;
using UnityEngine;

/// <summary>
/// Level select carousel on the LevelSelect object. A horizontal drag longer than SwipeDistance
/// moves the selection one level (dragging left brings in the next level, as the right arrow
/// does). LevelSelected wraps around 1..4, because the arrows change it without bounds and
/// PlatformMoverScript lays the platforms out in a ring (4 sits left of 1 and right of 3).
/// </summary>
[Serializable]
public class SwipeScript : MonoBehaviour
{
	public int LevelSelected = 1;

	/// <summary>
	/// True while a drag is under way; PlayButtonScript and TapPlayButton cancel a tap then.
	/// </summary>
	public bool Swiping;

	/// <summary>
	/// Unlock prices in diamonds (PadlockScript charges them).
	/// </summary>
	public int Level2Price = 20;
	public int Level3Price = 40;
	public int Level4Price = 60;

	/// <summary>
	/// Shows the selected level's price while it is locked, and nothing once it is unlocked.
	/// </summary>
	public UILabel PriceLabel;

	/// <summary>
	/// The padlock (the PadlockScript button): shown only for a locked level.
	/// </summary>
	public GameObject Padlock;

	/// <summary>
	/// Optional: the play button, hidden while the selected level is locked.
	/// </summary>
	public GameObject PlayButton;

	/// <summary>
	/// Drag length that changes the level, as a fraction of the screen width.
	/// </summary>
	public float SwipeDistance = 0.15f;

	private bool Dragging;
	private bool Moved;
	private float DragStartX;
	private int ShownLevel;

	public virtual void Start()
	{
		Refresh();
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Dragging = true;
			Moved = false;
			Swiping = false;
			DragStartX = Input.mousePosition.x;
		}
		if (Dragging && Input.GetMouseButton(0))
		{
			float threshold = Math.Max(1f, Screen.width * SwipeDistance);
			float dx = Input.mousePosition.x - DragStartX;
			// A small wobble of a tap is not a swipe.
			if (Math.Abs(dx) > threshold * 0.25f)
			{
				Swiping = true;
			}
			// One level per drag.
			if (!Moved && Math.Abs(dx) >= threshold)
			{
				LevelSelected += dx < 0 ? 1 : -1;
				Moved = true;
			}
		}
		else
		{
			Dragging = false;
			Swiping = false;
		}
		Wrap();
		// The 3-D arrows change LevelSelected without refreshing the labels.
		if (LevelSelected != ShownLevel)
		{
			Refresh();
		}
	}

	/// <summary>
	/// Writes the selected level's price into PriceLabel, or clears it when the level is unlocked.
	/// </summary>
	public virtual void UpdateText()
	{
		Wrap();
		if (PriceLabel == null)
		{
			return;
		}
		if (IsLocked(LevelSelected))
		{
			PriceLabel.text = string.Empty + PriceOf(LevelSelected);
		}
		else
		{
			PriceLabel.text = string.Empty;
		}
	}

	/// <summary>
	/// Shows the padlock for a locked level (Level_0N_Unlocked is not 1) and hides it otherwise.
	/// Also refreshes the price, since PadlockScript calls only this after an unlock.
	/// </summary>
	public virtual void UpdateLocks()
	{
		Wrap();
		bool locked = IsLocked(LevelSelected);
		if (Padlock != null)
		{
			Padlock.SetActive(locked);
		}
		if (PlayButton != null)
		{
			PlayButton.SetActive(!locked);
		}
		UpdateText();
		ShownLevel = LevelSelected;
	}

	private void Refresh()
	{
		UpdateText();
		UpdateLocks();
	}

	private void Wrap()
	{
		LevelSelected = (((LevelSelected - 1) % 4) + 4) % 4 + 1;
	}

	private bool IsLocked(int level)
	{
		if (level <= 1)
		{
			return false;
		}
		return PlayerPrefs.GetInt("Level_0" + level + "_Unlocked") != 1;
	}

	private int PriceOf(int level)
	{
		if (level == 2)
		{
			return Level2Price;
		}
		if (level == 3)
		{
			return Level3Price;
		}
		if (level == 4)
		{
			return Level4Price;
		}
		return 0;
	}

	public virtual void Main()
	{
	}
}
