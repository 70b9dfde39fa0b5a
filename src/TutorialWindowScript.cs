/*
 * Shows the tutorial text one step at a time and closes the tutorial after its last step. Start
 * removes the window when a MenuDomo object exists. In testing mode it also grants currency, sets
 * level progress and shows the first step; otherwise it hides itself when a FeltStore object
 * exists. A click at phase 7 triggers the exit button and records the progress.
 */
using System;
using UnityEngine;

/// <summary>
/// The tutorial text window of the Play scene, stepping through the tutorial phases.
/// </summary>
[Serializable]
public class TutorialWindowScript : MonoBehaviour
{
	public int Phase;
	public UILabel Label;
	public bool Testing;
	
	// Use this for initialization
	public virtual void Start ()
	{
		GameObject MenuDomo = GameObject.Find("MenuDomo");
		
		// Start keeps running after this call, so the Testing branch below still executes.
		if (MenuDomo != null)
			ObjectRecycler.GODestroy(gameObject);
		
		if (Testing) {
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + 100);
			PlayerPrefs.SetInt ("Gems", PlayerPrefs.GetInt ("Gems") + 10);
			PlayerPrefs.SetInt ("LevelsLoaded", 6);
			PlayerPrefs.SetInt ("Level", 2);
			UpdateTutorial();	
		} else {
			GameObject FeltStore = GameObject.Find("FeltStore");
			if(FeltStore != null)
				gameObject.SetActive(false);
		}
	}
	
	public virtual void UpdateTutorial()
	{
		// Phase starts at 0, so the first call shows step 1; calls past 7 leave the label
		// unchanged.
		Phase++;
		
		if (Phase == 1) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_1");
		else if (Phase == 2) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_2");
		else if (Phase == 3) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_3");
		else if (Phase == 4) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_4");
		else if (Phase == 5) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_5");
		else if (Phase == 6) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_6");
		else if (Phase == 7) Label.text = LORNETIALocalization.Get("!!DOMO_TUTORIAL_JS_7");
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetMouseButtonDown(0) && Phase == 7)
		{
			((ExitButtonScript)GameObject.Find("ExitButton").GetComponent(typeof(ExitButtonScript))).OnClick();
			
			PlayerPrefs.SetInt("LevelsLoaded", 7);
			ObjectRecycler.GODestroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
