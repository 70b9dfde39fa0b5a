/*
 * Handles a button whose tween becomes the manager's current one. OnClick calls SwitchPrevious
 * while Current still holds the earlier tween, then stores this tween and calls ClosePrevious.
 * When LevelsLoaded is 6, it also calls UpdateTutorial for ID 1 at phase 2 or for ID 2 at phase 5.
 */
using UnityEngine;

public class ShrinkPreviousScript : MonoBehaviour
{
	public GameObject ButtonManager;
	public ButtonManagerScript ButtonManagerScript;
	public UIButtonTween ButtonTween;
	
	
	public int ID;
	
	// Use this for initialization
	void Start ()
	{
		if (ButtonManager != null)
			ButtonManagerScript = ButtonManager.GetComponent("ButtonManagerScript") as ButtonManagerScript;
		
		if (name == "ItemBG")
		{
			// The ItemBG tween plays backwards once at start. Direction is then reset to Toggle so
			// that later plays alternate.
			ButtonTween.playDirection = AnimationOrTween.Direction.Reverse;
			ButtonTween.Play(true);
			ButtonTween.playDirection = AnimationOrTween.Direction.Toggle;
		}
	}

	void OnClick()
	{
		ButtonManagerScript.SwitchPrevious();
		ButtonManagerScript.Current = ButtonTween;

		ButtonManagerScript.ClosePrevious();
		
		GameObject Tutorial = GameObject.Find("TutorialWindow");
		TutorialWindowScript TutorialScript = null;
		if (Tutorial != null)
			TutorialScript = Tutorial.GetComponent(typeof(TutorialWindowScript)) as TutorialWindowScript;
		
		if (ID == 1)
		{
			if (PlayerPrefs.GetInt("LevelsLoaded") == 6)
				if (Tutorial != null)
					if (TutorialScript.Phase == 2)
						TutorialScript.UpdateTutorial();
		}
		else if (ID == 2)
		{
			if (PlayerPrefs.GetInt("LevelsLoaded") == 6)
				if (Tutorial != null)
					if (TutorialScript.Phase == 5)
						TutorialScript.UpdateTutorial();
		}
	}

	void Main()
	{
		ButtonManager = GameObjectCache.Get("ButtonManager");
	}
}
