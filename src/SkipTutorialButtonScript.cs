/*
 * On click, sets the saved LevelsLoaded value to 7, the same key that ResetButton sets to 8.
 */
using System;


[Serializable]
public class SkipTutorialButtonScript : UnityEngine.MonoBehaviour
{
	public virtual void OnClick()
	{
		UnityEngine.PlayerPrefs.SetInt("LevelsLoaded", 7);
	}

	public virtual void Main()
	{
	}
}
