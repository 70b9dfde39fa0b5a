/*
 * Picks the tutorial background for the current language. The Japanese one is shown when the
 * language is JA, and the default one otherwise, with the other one hidden. Both objects must be
 * active at start, because GameObject.Find only returns active objects.
 */
using UnityEngine;

[System.Serializable]
public class TutorialBG : MonoBehaviour {
	public GameObject TutorialWindow;
	public void Start()
	{
		if(Language.CurrentLanguage() == LanguageCode.JA)
		{
			Debug.Log("H: TutorialWindowJP");
			TutorialWindow = GameObject.Find("TutorialBGJP");
			TutorialWindow.SetActive(true);
			// The field is reused, so afterward it refers to the hidden background.
			TutorialWindow = GameObject.Find("TutorialBG");
			TutorialWindow.SetActive(false);
		}
		else
		{
			TutorialWindow = GameObject.Find("TutorialBG");
			TutorialWindow.SetActive(true);
			TutorialWindow = GameObject.Find("TutorialBGJP");
			TutorialWindow.SetActive(false);
		}
	}
	public void Update()
	{
	}
}
