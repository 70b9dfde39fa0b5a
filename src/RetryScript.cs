/*
 * On click, calls LORNETIABurstly.HideBanner, sets Time.timeScale to 1.3 and starts the loading
 * screen fade. It also collapses the pause menu if one is linked, then logs the retry and resets
 * run analytics.
 */
using UnityEngine;

[System.Serializable]

public class RetryScript : MonoBehaviour
{
	public PauseMenuScript PauseMenu;
	public LoadingScreenScript LoadingScreen;
	public LimitedTimeWarning limitedTimeWarning;
	
	void  Start () {
		
		// LoadingPanel must be in GameObjectCache when Start runs.
		LoadingScreen = (LoadingScreenScript)GameObjectCache.Get("LoadingPanel").GetComponent(typeof(LoadingScreenScript));
		
		transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
	}
	
	void OnEnable()
	{
	}

	void OnClick()
	{
		LORNETIABurstly.HideBanner("banner");
		Time.timeScale = 1.3f;
		
		LoadingScreen.FadeIn = true;
			
		if (PauseMenu != null)
			PauseMenu.Appear = false;
		
		Domolytics.SendRetryButtonClicked(Analytics.LevelToIndex());


		Analytics analytics = Analytics.GetInstance();
		Analytics.ResetRunAnalytics();
	}
}
