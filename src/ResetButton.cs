/*
 * Clears every saved PlayerPrefs key and writes back a starting profile: the first suit and skin,
 * default settings and goals, and three foods.
 */
using System;


[Serializable]
public class ResetButton : UnityEngine.MonoBehaviour
{
	public virtual void OnClick()
	{
		// DeleteAll must run first, or it would erase the defaults written below.
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.PlayerPrefs.SetInt("LevelsLoaded", 8);
		UnityEngine.PlayerPrefs.SetInt("SpringSuitLevel", 1);
		UnityEngine.PlayerPrefs.SetInt("101_Purchased", 1);
		UnityEngine.PlayerPrefs.SetInt("DomoSkin_1_Unlocked", 1);
		UnityEngine.PlayerPrefs.SetInt("DomoSkin_22_Unlocked", 1);
		UnityEngine.PlayerPrefs.SetInt("401_Purchased", 1);
		UnityEngine.PlayerPrefs.SetInt("422_Purchased", 1);
		UnityEngine.PlayerPrefs.SetInt("ControlScheme", 1);
		UnityEngine.PlayerPrefs.SetInt("DiamondReward", 1);
		// The value 3 matches the three food keys set at the end, the same count
		// PadlockScript.CheckFood would compute from them.
		UnityEngine.PlayerPrefs.SetInt("FoodUnlocked", 3);
		UnityEngine.PlayerPrefs.SetInt("FoodGoal", 1000);
		UnityEngine.PlayerPrefs.SetInt("CircleGoal", 3);
		UnityEngine.PlayerPrefs.SetInt("PuckLimit", 3);
		// RightArrowScript uses this value as its audio volume, so 1 gives full volume.
		UnityEngine.PlayerPrefs.SetInt("SFXVolume", 1);
		UnityEngine.PlayerPrefs.SetInt("DomoSkin", 1);
		UnityEngine.PlayerPrefs.SetInt("Level", 1);
		UnityEngine.PlayerPrefs.SetInt("Donut", 1);
		UnityEngine.PlayerPrefs.SetInt("Cookie", 1);
		UnityEngine.PlayerPrefs.SetInt("HotDog", 1);
	}

	public virtual void Main()
	{
	}
}
