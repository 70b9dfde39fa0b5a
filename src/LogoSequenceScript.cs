/*
 * Runs the opening sequence: a logo fades in for two seconds and fades out until the five-second
 * mark. Then the loading screen appears and the game singleton is asked to load the main menu.
 * Space skips straight to the loading screen. Once asset_callback reports completion, Update loads
 * the main menu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class LogoSequenceScript : MonoBehaviour
{
	public GameObject LoadingScreenTip;
	public UISprite LoadingScreenText;
	public UITexture LoadingScreenBG;
	public UITexture GarvetraLogo;
	public UITexture LORNETIALogo;
	public float Alpha;
	public float Timer;
	public float LoadingTimer;
	public bool Load;
	bool bundle_loading;
	bool asset_loading_done;
	public UILabel loading_text;
	public UISprite loading_bg;
	public GameObject error_go;

	public virtual void Start()
	{
		LoadingScreenTip.SetActive(false);
		LoadingScreenText.enabled = false;
		LoadingScreenBG.enabled = false;
		GarvetraLogo.enabled = false;
		LORNETIALogo.enabled = true;
		GarvetraLogo.color = new Color(1, 1, 1, 0);
		LORNETIALogo.color = new Color(1, 1, 1, 0);
		loading_text.enabled = false;
		loading_bg.enabled = false;
		error_go.SetActive(false);
	}

	public virtual void Update()
	{
		if (asset_loading_done)
		{
			Application.LoadLevel("Main Menu");
		}
		else
		{
			if (bundle_loading)
			{
				ProcessBundleProgress();
			}
			else
			{
				// Alpha rises by one per second for two seconds, then falls by one per second
				// until five seconds. From five seconds on, Finish runs every frame and re-applies
				// the same state.
				Timer += Time.deltaTime;
				if (!(Timer >= 2))
				{
					Alpha += Time.deltaTime;
					LORNETIALogo.color = new Color(1, 1, 1, Alpha);
				}
				else
				{
					if (!(Timer >= 5))
					{
						Alpha -= Time.deltaTime;
						LORNETIALogo.color = new Color(1, 1, 1, Alpha);
					}
					else
					{
						Finish();
					}
				}
				if (Input.GetKeyDown("space"))
				{
					Finish();
				}
				// LoadingTimer starts at 0, so the frame that sets Load only advances the timer.
				// StartAssetCheck runs on each later frame.
				if (Load == true)
				{
					if (!(LoadingTimer <= 0))
					{
						StartAssetCheck();
					}
					LoadingTimer += Time.deltaTime;
				}
			}
		}
	}

	/// <summary>
	/// Finish sets Load, which hands Update over to the main-menu load.
	/// </summary>
	public virtual void Finish()
	{
		LORNETIALogo.color = new Color(1, 1, 1, 0);
		Debug.Log("Game Center not available - TODO Load up fall back systems");
		LoadingScreenTip.SetActive(true);
		LoadingScreenText.enabled = true;
		LoadingScreenBG.enabled = true;
		Load = true;
	}

	public virtual void asset_callback(bool flag)
	{
		asset_loading_done = flag;
	}

	public virtual void StartAssetCheck()
	{
		TSGame.GetInstance().LoadLevel("Main Menu");
	}

	public virtual void ProcessBundleProgress()
	{
		loading_text.enabled = true;
		loading_bg.enabled = true;
		UpdateLoadingText("Domo Data");
	}

	public virtual void UpdateLoadingText(string asset_name)
	{
		float prog;
		// The progress is scaled by 100 and shown with the "##" format. For example, 0.427 becomes
		// 42.7 and displays as "43%". At 100 or above, a checking message replaces it.
		prog = TSGame.GetInstance().GetDownloadProgress() * 100;
		if (!(prog >= 100))
		{
			loading_text.text = LORNETIALocalization.Get("!!DOMO_MAIN_DOWNLOADING") + asset_name + " " + prog.ToString("##") + "%";
		}
		else
		{
			loading_text.text = LORNETIALocalization.Get("!!DOMO_MAIN_cHECKING") + asset_name;
		}
	}

	public virtual void ShowErrorMessage(bool flag)
	{
		error_go.SetActive(flag);
	}

	public virtual void QuitGame()
	{
		Application.Quit();
	}
}
