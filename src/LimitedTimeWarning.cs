/*
 * Reports whether the launch count stored under "HalloweenLaunches" is below or exactly at a cap
 * of 10, and can reset that count to zero. Nothing here increments it.
 */
using UnityEngine;
using System_Collections = System.Collections;

public class LimitedTimeWarning : MonoBehaviour
{
	// localized text label for limited time warning
	public UILabel WarningText;
	private int MaxLaunches = 10;
	
	virtual public void  Start()
	{
	}
	
	virtual public bool BelowMaxLaunches()
	{		
		return (PlayerPrefs.GetInt("HalloweenLaunches") < this.MaxLaunches);
	}
	
	virtual public bool ATMaxLaunches()
	{		
		// A stored count above 10 makes both this and BelowMaxLaunches return false.
		return (PlayerPrefs.GetInt("HalloweenLaunches") == this.MaxLaunches);
	}
	
	virtual public void DebugReset()
	{
		PlayerPrefs.SetInt("HalloweenLaunches", 0);
	}
	
}
