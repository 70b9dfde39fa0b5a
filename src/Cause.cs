using System;

/// <summary>
/// Cause of death, stored as an int in DomoScript.CauseOfDeath and Analytics.DeathCause, where
/// -1 means none yet.
/// </summary>
public enum Cause
{
	FELL = 0,
	GAS = 1
}
