/*
 * Sends a menu-click event, sets GoToLevelSelect to 1 and loads the Main Menu scene.
 */
using System;
[Serializable]
public class LevelSelectButtonScript : UnityEngine.MonoBehaviour
{
	public virtual void OnClick()
	{
		Domolytics.SendMenuButtonClicked(Analytics.LevelToIndex());
		UnityEngine.PlayerPrefs.SetInt("GoToLevelSelect",1);
		UnityEngine.Application.LoadLevel ("Main Menu");
	}
}
