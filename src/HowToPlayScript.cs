/*
 * Splits the tutorial into two roles by ID. ID 1 sets up the window in Start, and ID 2 is the
 * close button. ID 1 shows the Japanese or default background, hides the other one, and then
 * increments the persistent LevelsLoaded counter.
 */
using System;
[Serializable]
public class HowToPlayScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject UI_Camera;
	public bool Tutorial;
	public UnityEngine.GameObject TutorialWindow;
	public int ID;
	public SlideInScript LimitedTimeWarning;

	public virtual void Start()
	{
		if (ID == 1)
		{
			if (Language.CurrentLanguage () == LanguageCode.Japanese) {
					UnityEngine.Debug.Log ("H: TutorialWindowJP");
					// GameObject.Find returns only active objects, so both backgrounds must be
					// active when Start runs.
					TutorialWindow = UnityEngine.GameObject.Find ("TutorialBGJP");
					TutorialWindow.SetActive(true);
					TutorialWindow = UnityEngine.GameObject.Find ("TutorialBG");
					TutorialWindow.SetActive(false);
					UnityEngine.Debug.Log ("H: Exit TutorialWindowJP");
				} 
			else 
			{
					TutorialWindow = UnityEngine.GameObject.Find ("TutorialBG");
					TutorialWindow.SetActive(true);

					TutorialWindow = UnityEngine.GameObject.Find ("TutorialBGJP");
					TutorialWindow.SetActive(false);
				}
			UnityEngine.PlayerPrefs.SetInt("LevelsLoaded", UnityEngine.PlayerPrefs.GetInt("LevelsLoaded") + 1);
			// Only the ninth load pauses time, hides the UI camera and shows the tutorial. Any
			// other count deactivates this object instead.
			if (UnityEngine.PlayerPrefs.GetInt("LevelsLoaded") == 9)
					{
					UI_Camera.SetActive(false);
				UnityEngine.Time.timeScale = 0;
					Tutorial = true;
			}
			else
				gameObject.SetActive(false);
		}
	}

	public virtual void OnClick()
	{
		if (ID == 2)
		{
			transform.parent.gameObject.SetActive(false);
				UI_Camera.SetActive(true);
			// Resumes at 1.3, the same speed JumpScript.Start sets, not 1.
			UnityEngine.Time.timeScale = 1.3f;
		}
	}
}
