/*
 * On click, opens the settings window and deactivates the how-to-play panel, its dark overlay and
 * the UI camera object. It then reports the click to the analytics class.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuSettingsButtonScript : MonoBehaviour
{
	public GameObject UI_Camera;
	public GameObject SettingsWindow;
	public GameObject HowToPlay;
	public GameObject HowToPlayDarkness;

	public virtual void OnClick()
	{
		SettingsWindow.SetActive(true);
		HowToPlay.SetActive(false);
		HowToPlayDarkness.SetActive(false);
		UI_Camera.SetActive(false);
		Domolytics.SendSettingsButtonClicked(0);
	}
}
