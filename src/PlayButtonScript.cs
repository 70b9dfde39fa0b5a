/*
 * Turns a tap on the play button into a delayed fade to the loading screen and then a scene load
 * for the level chosen in the SwipeScript. After the tap, a short wait lets a swipe cancel it;
 * otherwise a growing fade value drives the alpha of the loading screen and its label each frame.
 * When the fade passes 1, one frame shows the loading tip and resets run analytics, and a later
 * frame records the play and loads the level.
 */
using System;


[Serializable]
public class PlayButtonScript : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject LoadingScreenTip;

	public UnityEngine.GameObject LoadingScreen;

	public UISprite NowLoading;

	public UnityEngine.Camera UICamera;

	public SwipeScript SwipeScript;

	public float SwipeWait;

	public float FadeIn;

	public bool Tapped;

	public virtual void OnClick()
	{
		Tapped = true;
		UnityEngine.PlayerPrefs.SetInt("PlayButtonPressed", UnityEngine.PlayerPrefs.GetInt("PlayButtonPressed") + 1);
		UnityEngine.Debug.Log("CROSSPROMO: OFF");
	}

	public virtual void Update()
	{
		if (Tapped == true)
		{
			// SwipeWait grows ten times faster than game time, so the threshold of 5 is passed
			// about 0.5 seconds after the tap.
			SwipeWait += UnityEngine.Time.deltaTime * 10f;
			if (!(SwipeWait <= 5f) && !SwipeScript.Swiping)
			{
				FadeIn += UnityEngine.Time.deltaTime;
				LoadingScreen.SetActive(true);
				UnityEngine.Color color = LoadingScreen.renderer.material.color;
				color.a = FadeIn;
				LoadingScreen.renderer.material.color = color;
				NowLoading.gameObject.SetActive(true);
				UnityEngine.Color loadingColor = NowLoading.color;
				loadingColor.a = FadeIn;
				NowLoading.color = loadingColor;
				// Game time runs 1.3 times faster from here on. FadeIn follows the scaled
				// deltaTime, so the fade to 1 finishes in roughly 0.77 real seconds.
				UnityEngine.Time.timeScale = 1.3f;
			}
			// A swipe after the delay cancels the tap, takes back a fade already begun, and
			// restarts the wait.
			if (!(SwipeWait <= 5f) && SwipeScript.Swiping == true)
			{
				Tapped = false;
				SwipeWait = 0f;
				FadeIn = 0f;
				LoadingScreen.SetActive(false);
				NowLoading.gameObject.SetActive(false);
			}
		}
		// This check sits outside the tap block, so it runs on every frame while FadeIn stays
		// above 1.
		if (!(FadeIn <= 1f))
		{
			// The tip is activated first, and the level load waits for a later frame because the
			// else branches run only once the tip is already active.
			if (!LoadingScreenTip.activeInHierarchy)
			{
				LoadingScreenTip.SetActive(true);
				Analytics.GetInstance();
				Analytics.ResetRunAnalytics();
			}
			else if (SwipeScript.LevelSelected == 1)
			{
				Domolytics.SendPlayButtonClicked(1);
				UnityEngine.PlayerPrefs.SetInt("Level1Played", UnityEngine.PlayerPrefs.GetInt("Level1Played") + 1);
				TSGame.GetInstance().level_name = "Level_01";
				UnityEngine.Application.LoadLevel("Level_01");
			}
			else if (SwipeScript.LevelSelected == 2)
			{
				Domolytics.SendPlayButtonClicked(2);
				UnityEngine.PlayerPrefs.SetInt("Level2Played", UnityEngine.PlayerPrefs.GetInt("Level2Played") + 1);
				TSGame.GetInstance().level_name = "Level_02";
				UnityEngine.Application.LoadLevel("Level_02");
			}
			else if (SwipeScript.LevelSelected == 3)
			{
				Domolytics.SendPlayButtonClicked(3);
				UnityEngine.PlayerPrefs.SetInt("Level3Played", UnityEngine.PlayerPrefs.GetInt("Level3Played") + 1);
				TSGame.GetInstance().level_name = "Level_03";
				UnityEngine.Application.LoadLevel("Level_03");
			}
			else if (SwipeScript.LevelSelected == 4)
			{
				// Selection 4 records the play count and level name but sends no Domolytics event.
				UnityEngine.PlayerPrefs.SetInt("Level4Played", UnityEngine.PlayerPrefs.GetInt("Level4Played") + 1);
				TSGame.GetInstance().level_name = "Level_04";
				UnityEngine.Application.LoadLevel("Level_04");
			}
		}
	}

	public virtual void Main()
	{
	}
}
