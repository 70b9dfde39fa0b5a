/*
 * Unpauses the game on click. It restores the in-game HUD, sets the Domo camera to depth 1,
 * collapses the pause menu by clearing its Appear flag, and sets Time.timeScale to 1.3.
 */
using UnityEngine;

[System.Serializable]

public class ResumeButtonScript : MonoBehaviour
{
	public Camera Domo;
	public DomoScript TheDomoScript;
	public GameObject Score_HUD;
	public GameObject Food_HUD;
	public GameObject Food_Items_Display;
	public GameObject Pause_HUD;
	public GameObject FartMeter_HUD;
	public GameObject FartSaver;
	public GameObject Tilt;
	
	public FoodDisplayScript TheFoodDisplayScript;
	
	public PauseMenuScript PauseMenuScript;
	
	GameObject SettingsMenu;
	
	GameObject BoostGroup;
	GameObject JumpButton;
	
	
	void  Start () {

		// Copied from TheDomoScript, so that reference must already be set when Start runs.
		BoostGroup = TheDomoScript.BoostGroup;
		JumpButton = TheDomoScript.JumpButton;
		
	}
	
	void OnClick()
	{
		
		// Below height 4 the jump button comes back, and so does the boost group once LevelsLoaded
		// in PlayerPrefs exceeds 6. From height 4 upward, the fart meter and score HUD are shown
		// instead.
		if(Domo.transform.position.y < 4)
		{
			if(PlayerPrefs.GetInt("LevelsLoaded") > 6)
			{
				if(BoostGroup != null)
				{
					BoostGroup.SetActive(true);
				}
			}
			
			if(JumpButton != null)
			{
				JumpButton.SetActive(true);
			}
		}
		else
		{
			FartMeter_HUD.SetActive(true);
			Score_HUD.SetActive(true);
		}
		
		Domo.depth = 1;
		
		Pause_HUD.SetActive(true);
		Food_HUD.SetActive(true);
		
		FartSaver.SetActive(true);
		
		
		if(Tilt != null)
		{
			((UISprite) Tilt.GetComponent(typeof(UISprite))).enabled = true;
		}
		
		PauseMenuScript.Appear = false;
		
		Time.timeScale = 1.3f;
	}
	
	void Main()
	{
		// Fills the HUD references by name from GameObjectCache.
		Domo =  (Camera) GameObjectCache.Get("Domo Camera").GetComponent(typeof(Camera));
		TheDomoScript =  (DomoScript) GameObjectCache.Get ("Domo").GetComponent(typeof(DomoScript));
		Score_HUD = GameObjectCache.Get("Score_HUD");
		Food_HUD = GameObjectCache.Get("Food_HUD");
		Food_Items_Display = GameObjectCache.Get("FoodDisplay");
		Pause_HUD = GameObjectCache.Get("Pause_HUD");
		FartMeter_HUD = GameObjectCache.Get("FartMeter_HUD");
		FartSaver = GameObjectCache.Get("FartSaver");
		Tilt = GameObjectCache.Get("Tilt");
	}
	
}
