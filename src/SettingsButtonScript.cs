/*
 * On click, swaps the pause menu for the settings menu by clearing one Appear flag and setting the
 * other, then logs the click.
 */
using UnityEngine;

[System.Serializable]

public class SettingsButtonScript : MonoBehaviour
{
	public GameObject PauseMenu;
	public PauseMenuScript PauseMenuScript;
	public GameObject SettingsMenu;
	public SettingsMenuScript settings_script;

	public float Timer;
	
	void  Start () {
	
	}
	
	void  OnClick () {

		// Both lookups depend on the names that those menus set in their Start methods.
		PauseMenu = GameObject.Find("PauseMenu");
		PauseMenuScript = (PauseMenuScript) PauseMenu.GetComponent("PauseMenuScript");
		
		SettingsMenu = GameObject.Find("SettingsMenu");
		settings_script = (SettingsMenuScript) SettingsMenu.GetComponent(typeof(SettingsMenuScript));
		
		PauseMenuScript.Appear = false;
		settings_script.Appear = true;

		Domolytics.SendSettingsButtonClicked(Analytics.LevelToIndex());
		
	}
	
}
