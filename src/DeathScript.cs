/*
 * Ends a run and presents its results. GameOver reads the run's figures from the DomoScript on
 * Domo, adds them to PlayerPrefs and PerLevelStats, reports them to Analytics when an instance
 * exists, and raises WaitingForCamera. Update polls that flag each frame. Once the main camera
 * reaches y 4, it shows and initialises the results text, hides the boost display, hands the HUD
 * pieces to ObjectRecycler.GODestroy and resets the Jukebox pitch. Start works out the level name
 * that the analytics report carries.
 */
using System;
using UnityEngine;

[Serializable]
public class DeathScript : MonoBehaviour
{
	public GameObject Domo;
	public DomoScript TheDomoScript;
	public Transform Panel;
	public GameObject TheResultsTextGroup;
	public GameObject ResultsTextGroup;
	public GameObject TheResultsButtonsGroup;
	public GameObject ResultsButtonsGroup;
	public GameObject GoalWindow;
	public GameObject FartSaver;
	public GameObject ResultsObjects;
	public GameObject LeftHUD;
	public GameObject RightHUD;
	public GameObject TheGoalCompleteWindow;
	public GameObject GoalCompleteWindow;
	public GameObject FartMeter;
	public GameObject ActiveBoosts;
	/// <summary>
	/// Raised by GameOver and cleared once the camera check in Update passes, so the reveal runs
	/// once per GameOver call.
	/// </summary>
	public bool WaitingForCamera;
	private GameObject Level_01;
	private GameObject Level_02;
	private GameObject Level_03;
	private GameObject Level_04;
	private string CurrentLevel;
	public virtual System.Collections.IEnumerator Start()
	{
		this.Level_01 = GameObject.Find("Level_01");
		this.Level_02 = GameObject.Find("Level_02");
		this.Level_03 = GameObject.Find("Level_03");
		this.Level_04 = GameObject.Find("Level_04");
		// The checks run in order and each one overwrites the last, so the highest-numbered level
		// object found wins. With Level_02 and Level_04 both present, CurrentLevel becomes
		// "DomoWeen"; with none present it stays null and goes to Analytics that way.
		if (this.Level_01 != null)
		{
			this.CurrentLevel = "Green Meadow";
		}
		if (this.Level_02 != null)
		{
			this.CurrentLevel = "Crystal Caverns";
		}
		if (this.Level_03 != null)
		{
			this.CurrentLevel = "Deep Space";
		}
		if (this.Level_04 != null)
		{
			this.CurrentLevel = "DomoWeen";
		}
		// Yielding a plain value waits one frame, so both results groups are hidden on the frame
		// after Start.
		yield return 1f;
		this.TheResultsTextGroup.SetActive(false);
		this.TheResultsButtonsGroup.SetActive(false);
	}

	public virtual void GameOver()
	{
		this.TheDomoScript = (DomoScript)this.Domo.GetComponent(typeof(DomoScript));
		this.TheResultsButtonsGroup.transform.localPosition = new Vector3(0, -180, 0);
		ObjectRecycler.GOInstantiate(ResultsObjects, new Vector3(0, 0, 0), Quaternion.identity);
		WaitingForCamera = true;
		// GetInt returns 0 for a missing key, so the first recorded death stores 1.
		PlayerPrefs.SetInt("Deaths", (PlayerPrefs.GetInt("Deaths") + 1));
		
		PerLevelStats.AddDeath();
		PerLevelStats.AddJumps(this.TheDomoScript.JumpAmount, this.TheDomoScript.MaxHeight, this.TheDomoScript.BestJumpHeight);
		PerLevelStats.AddGems(this.TheDomoScript.GemsCollected);
		PerLevelStats.AddDiamonds(this.TheDomoScript.DiamondsCollected);
		PerLevelStats.AddFood(this.TheDomoScript.FoodEaten);
		// RunDuration is cast down, so 12.9 seconds is recorded as 12.
		PerLevelStats.AddTime((int)this.TheDomoScript.RunDuration);
		
		Analytics a = Analytics.GetInstance();
		if (a != null) 
		{
			// RunCount is increased and saved only when an Analytics instance exists.
			Analytics.RunCount ++;
			PlayerPrefs.SetInt("Run Count", Analytics.RunCount);
			Analytics.stageName = CurrentLevel;
			Analytics.DiamondsEarnedOnRun = this.TheDomoScript.DiamondsCollected;
			Analytics.GemsEarnedOnRun = this.TheDomoScript.GemsCollected;
			Analytics.FoodEatenOnRun = this.TheDomoScript.FoodEaten;
			Analytics.Distance = TheDomoScript.MaxHeight;
			Analytics.TotalTimeTaken = TheDomoScript.RunDuration;
			Analytics.DeathCause = this.TheDomoScript.CauseOfDeath;
			a.SendPostGameData();
		}
	}

	public virtual void Update()
	{
		if (this.WaitingForCamera == true)
		{
			if (Camera.main.transform.position.y >= 4)
			{
				this.TheResultsTextGroup.SetActive(true);
				this.TheResultsTextGroup.transform.localPosition = new Vector3(0, 240, 0);
				((TextManagerScript)this.TheResultsTextGroup.GetComponent(typeof(TextManagerScript))).Init();
				this.ActiveBoosts.SetActive(false);
				ObjectRecycler.GODestroy(LeftHUD);
				ObjectRecycler.GODestroy(RightHUD);
				ObjectRecycler.GODestroy(FartSaver);
				ObjectRecycler.GODestroy(GoalWindow);
				ObjectRecycler.GODestroy(FartMeter);
				AudioSource Jukebox = (AudioSource)GameObjectCache.Get("Jukebox").GetComponent(typeof(AudioSource));
				Jukebox.pitch = 1;
				this.WaitingForCamera = false;
			}
		}
	}

	public virtual void Main()
	{
		this.Domo = GameObjectCache.Get("Domo");
	}
}
