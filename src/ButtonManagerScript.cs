/*
 * Remembers which button tween is open. After Current is set, ClosePrevious records the first
 * tween, toggles PreviousOpen when the same tween repeats, and plays Previous when another follows
 * while it is open; SwitchPrevious moves Current into Previous.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonManagerScript : MonoBehaviour
{
	public UIButtonTween Current;

	public UIButtonTween Previous;

	public bool PreviousOpen;

	public virtual void ClosePrevious()
	{
		if (Previous != null)
		{
			if (Current == Previous)
			{
				if (PreviousOpen == true)
				{
					PreviousOpen = false;
				}
				else
				{
					if (!PreviousOpen)
					{
						PreviousOpen = true;
					}
				}
			}
			else
			{
				if (PreviousOpen == true)
				{
					Previous.Play(true);
				}
				PreviousOpen = true;
			}
		}
		else
		{
			PreviousOpen = true;
			Previous = Current;
		}
	}

	public virtual void SwitchPrevious()
	{
		Previous = Current;
		Current = null;
	}

	public virtual void Main()
	{
	}
}
