/*
 * Keeps per-run and lifetime player statistics in static fields, saves the lifetime totals to
 * PlayerPrefs, and reports them to Domolytics, mostly as small integer buckets. GetInstance finds
 * or builds one persistent component. Its Awake loads the stored totals, and its Start opens the
 * analytics session and reads the run count. Game code fills the static per-run fields during
 * play. SendPostGameData then adds them into the totals, saves those, buckets them and sends the
 * run report. The purchase and level-up reports reuse the same totals and the bucket helpers
 * BinData and BinData2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Analytics : MonoBehaviour
{
	/// <summary>
	/// Sent with each run-distance log in LogRunDistanceByRunNum.
	/// </summary>
	static public string TurtleName;

	//values tracked
	static public int RunCount;

	/// <summary>
	/// Lifetime totals: Awake loads the first four from PlayerPrefs, and SendPostGameData adds each
	/// run into them and saves them back. TotalTimeTaken is only read here.
	/// </summary>
	static public int TotalDistanceRun;
	static public int TotalGemsEarned;
	static public int TotalDiamondsEarned;
	static public int TotalFoodEaten;
	static public float TotalTimeTaken;

	static public int Distance;
	static public int FoodEaten;

	static public string stageName;

	static public int GemsAtStart;
	/// <summary>
	/// Per-run counts that SendPostGameData adds into the lifetime totals; ResetRunAnalytics clears
	/// only GemsEarnedOnRun among these.
	/// </summary>
	static public int DiamondsEarnedOnRun;
	static public int GemsEarnedOnRun;
	static public int FoodEatenOnRun;

	/// <summary>
	/// Set to -1 by ResetRunAnalytics, then sent unchanged in both the post-game and level-up
	/// reports.
	/// </summary>
	static public int DeathCause;

	/// <summary>
	/// Bucketed values cached by SendPostGameData; BinRunCount keeps its last value between calls
	/// and is also read by LogRunDistanceByRunNum, which sees 0 until a run has been reported.
	/// </summary>
	private int BinRunCount;
	private int BinRunDistance;
	private int BinTotalDistance;
	private int BinGems;
	private int BinTotalGems;
	private int BinDiamonds;
	private int BinTotalDiamonds;
	private int BinFood;
	private int BinTotalFood;
	private int BinTimeSpent;
	private string TOTAL_DISTANCE_STR = "TOTAL_DISTANCE";
	private string TOTAL_GEMS_EARNED_STR = "TOTAL_GEMS_EARNED";
	private string TOTAL_DIAMONDS_EARNED_STR = "TOTAL_DIAMONDS_EARNED";
	private string TOTAL_FOOD_EATEN_STR = "TOTAL_FOOD_EATEN";

	/// <summary>
	/// Highest bucket: for non-negative input BinData and the time bucket stay within 0..255.
	/// </summary>
	private int NUM_BUCKETS = 255;
	/// <summary>
	/// Divisors for BinData; a run count of 37 with size 10 lands in bucket 3.
	/// </summary>
	private int RUN_COUNT_BUCKET_SIZE = 10;
	private int RUN_DISTANCE_BUCKET_SIZE = 100;
	private int TOTAL_DISTANCE_BUCKET_SIZE = 10000;
	private int GEMS_BUCKET_SIZE = 100000;
	private int TOTAL_GEMS_BUCKET_SIZE = 1000;
	private int DIAMONDS_BUCKET_SIZE = 1000;
	private int TOTAL_DIAMONDS_BUCKET_SIZE = 1000;

	private static Analytics the_instance = null;
	static public SBAnalytics _analytics = null;

	static public Analytics GetInstance()
	{
		// Unity's overloaded truth test also treats a destroyed component as missing, so the scene
		// is searched again.
		if( !the_instance )
		{
			the_instance = (Analytics) FindObjectOfType(typeof(Analytics)) ;
		}
		
		// Outside play mode the search result is returned as is, possibly null; only at runtime is
		// a new object built.
		if( Application.isPlaying )
		{
			//make sure this is prepared at runtime
			if( the_instance == null )
			{
				//Prepare TSGame so that it can create this object.
				TSGame.GetInstance();
				// TSGame.GetInstance() may create this component, so the scene is searched a
				// second time before building one.
				the_instance = (Analytics)FindObjectOfType(typeof(Analytics));
				if (the_instance == null)
				{
					//make an object
					GameObject go = new GameObject();
					
					if (go != null)
					{
						//give it required component
						the_instance = (Analytics) go.AddComponent(typeof(Analytics));
						//And Set it where it's not likely to interfere
						go.transform.position = new Vector3(999999, 999999, 999999);
						go.name = "AutomaticallyCreatedAnalytics";
						DontDestroyOnLoad(go);
					}
				}
			}
		}
		return the_instance;
	}

	static public void ResetRunAnalytics()
	{
		Debug.Log(" ResetRunAnalytics() called !");

		GemsEarnedOnRun = 0;
		// Only these two per-run values are reset here.
		DeathCause = -1;
	}

	static public int LevelToIndex()
	{
		int level_index;
		// Maps the four known level names to 1..4; any other name asserts and yields 0, which
		// SendOnLevelUp then reports.
		if (TSGame.GetInstance().level_name == "Level_01")
			level_index = 1;
		else if (TSGame.GetInstance().level_name == "Level_02")
			level_index = 2;
		else if (TSGame.GetInstance().level_name == "Level_03")
			level_index = 3;
		else if (TSGame.GetInstance().level_name == "Level_04")
			level_index = 4;
		else
		{
			TFUtils.Assert(false, "LevelToIndex called with no level defined.");
			level_index = 0;
		}
		return level_index;
	}

	public void Awake()
	{
		DontDestroyOnLoad(this.gameObject);

		// A missing key is seeded with 0, so the stored total exists before SendPostGameData first
		// adds to it.
		if (PlayerPrefs.HasKey(TOTAL_DISTANCE_STR) )
			TotalDistanceRun = PlayerPrefs.GetInt(TOTAL_DISTANCE_STR);
		else
		{
			TotalDistanceRun = 0;
			PlayerPrefs.SetInt(TOTAL_DISTANCE_STR, 0);
		}

		if (PlayerPrefs.HasKey(TOTAL_GEMS_EARNED_STR) )
			TotalGemsEarned = PlayerPrefs.GetInt(TOTAL_GEMS_EARNED_STR);
		else
		{
			TotalGemsEarned =0;
			PlayerPrefs.SetInt(TOTAL_GEMS_EARNED_STR, 0);
		}

		if (PlayerPrefs.HasKey(TOTAL_DIAMONDS_EARNED_STR) )
			TotalDiamondsEarned = PlayerPrefs.GetInt(TOTAL_DIAMONDS_EARNED_STR);
		else
		{
			TotalDiamondsEarned =0;
			PlayerPrefs.SetInt(TOTAL_DIAMONDS_EARNED_STR, 0);
		}

		if (PlayerPrefs.HasKey(TOTAL_FOOD_EATEN_STR) )
			TotalFoodEaten = PlayerPrefs.GetInt(TOTAL_FOOD_EATEN_STR);
		else
		{
			TotalFoodEaten =0;
			PlayerPrefs.SetInt(TOTAL_FOOD_EATEN_STR, 0);
		}
	}

	public void Start()
	{
		TFAnalytics.startSessionFlurryAndroid();
		KFFAnalytics.Init();
		_analytics = new SBAnalytics();
		// GetInt gives 0 for a missing key, so a first launch starts at run count 0; _analytics
		// must exist before LogRunDistanceByRunNum is called.
		RunCount =  PlayerPrefs.GetInt("Run Count");
		// The session death counter restarts at 0 each time this component starts.
		PlayerPrefs.SetInt("PLAYER_SESSION_DEATHS",0);
	}


	public void OnApplicationPause(bool pauseStatus)
	{
		Debug.Log("Analytics::onApplictionPause");
		// Ends the session while the app is paused and starts a new one on resume.
		if(pauseStatus)
			TFAnalytics.endSessionFlurryAndroid();
		else
			TFAnalytics.startSessionFlurryAndroid();

	}

	public void OnDestroy()
	{
		TFAnalytics.endSessionFlurryAndroid();
	}

	public int BinData(int input, int bucketSize)
	{
		// Truncating division with a cap, e.g. distance 1234 at size 100 gives 12.34, cast to 12;
		// 30000 passes the flip point 25500 and becomes 255.
		int bucket_flip = bucketSize * NUM_BUCKETS;
		float bucket_size_floating_point;
		bucket_size_floating_point = bucketSize;
		float binned_output;
		binned_output = input / bucket_size_floating_point;

		if (input >= bucket_flip)
			binned_output = NUM_BUCKETS;

		return ((int) binned_output);
	}

	public void SendPostGameData()
	{
		// Totals are updated and saved before bucketing, so the lifetime buckets below already
		// include this run.
		TotalGemsEarned += GemsEarnedOnRun;
		PlayerPrefs.SetInt(TOTAL_GEMS_EARNED_STR, TotalGemsEarned);

		TotalDiamondsEarned += DiamondsEarnedOnRun;
		PlayerPrefs.SetInt(TOTAL_DIAMONDS_EARNED_STR, TotalDiamondsEarned);

		TotalFoodEaten += FoodEatenOnRun;
		PlayerPrefs.SetInt(TOTAL_FOOD_EATEN_STR, TotalFoodEaten);

		TotalDistanceRun += Distance;
		PlayerPrefs.SetInt(TOTAL_DISTANCE_STR, TotalDistanceRun);

		BinRunCount = BinData(RunCount, RUN_COUNT_BUCKET_SIZE);
		BinRunDistance = BinData(Distance, RUN_DISTANCE_BUCKET_SIZE);
		// Current balances are read from PlayerPrefs rather than from this run's earnings.
		BinGems = BinData(PlayerPrefs.GetInt("Gems"), GEMS_BUCKET_SIZE);
		BinDiamonds = BinData(PlayerPrefs.GetInt("Diamonds"), DIAMONDS_BUCKET_SIZE);

		BinTotalDistance = BinData(TotalDistanceRun, TOTAL_DISTANCE_BUCKET_SIZE);
		BinTotalGems = BinData(TotalGemsEarned, TOTAL_GEMS_BUCKET_SIZE);
		BinTotalDiamonds = BinData(TotalDiamondsEarned, TOTAL_DIAMONDS_BUCKET_SIZE);
		// Time is bucketed in steps of five and capped, e.g. 62 gives 12 and 2000 gives 255.
		BinTimeSpent = (int) (TotalTimeTaken / 5.0f);
		if (BinTimeSpent > NUM_BUCKETS)
			BinTimeSpent = NUM_BUCKETS;

		Domolytics.SendDistanceJumped(Distance, BinRunCount, stageName);
		Domolytics.SendGemsCollected(GemsEarnedOnRun, BinRunCount, stageName);
		Domolytics.SendDiamondsCollected(DiamondsEarnedOnRun, BinRunCount, stageName);
		Domolytics.SendFoodCollected(FoodEatenOnRun, BinRunCount, stageName);
		Domolytics.SendTimeSpent(BinTimeSpent, BinRunCount, stageName);
		Domolytics.SendCauseOfDeath(DeathCause, BinRunCount, stageName);
	}
	public void SendOnLevelUp(int Level)
	{
		// The level index comes from the current level name, while the level and the per-level
		// stats come from elsewhere.
		int level_index = LevelToIndex();

		Domolytics.SendLevelDeathAmount(PerLevelStats.GetBinnedDeaths(), Level, level_index);
		Domolytics.SendLevelBestDistJumped(PerLevelStats.GetBinnedBestJumpDistance(), Level, level_index);
		Domolytics.SendLevelAvgDistJumped(PerLevelStats.GetBinnedAvgJumpDistance(), Level, level_index);
		Domolytics.SendLevelDistJumped(PerLevelStats.GetBinnedTotalJumpDistance(), Level, level_index);
		Domolytics.SendLevelGemsCollected(PerLevelStats.GetBinnedTotalGemsCollected(), Level, level_index);
		Domolytics.SendLevelDiamondsCollected(PerLevelStats.GetBinnedTotalDiamondsCollected(), Level, level_index);
		Domolytics.SendLevelFoodCollected(PerLevelStats.GetBinnedTotalFoodCollected(), Level, level_index);
		Domolytics.SendLevelTimeSpent(PerLevelStats.GetBinnedTotalTimeSpent(), Level, level_index);
		Domolytics.SendLevelCauseOfDeath(DeathCause, Level, level_index);
	}

	public void SendOnBoostPurchase(object name)
	{
		// Each event name gets a suffix and a bucket from this run's distance or a lifetime total;
		// the final cast needs name to be a string, or it throws InvalidCastException.
		Domolytics.SendBoostsByRun(name + "_by_runs", BinData(Distance, RUN_DISTANCE_BUCKET_SIZE) );
		Domolytics.SendBoostsByTotalDistance(name + "_by_distance",  BinData(TotalDistanceRun, TOTAL_DISTANCE_BUCKET_SIZE) );
		Domolytics.SendBoostsByTotalGems(name + "_by_gems", BinData(TotalGemsEarned , TOTAL_GEMS_BUCKET_SIZE) );
		Domolytics.SendBoostsByTotalDiamonds(name + "_by_diamonds", BinData(TotalDiamondsEarned, TOTAL_DIAMONDS_BUCKET_SIZE) );
		Domolytics.SendBoosts((string)name);
	}

	public void SendOnInAppPurchase(object category, object name, object mvalue)
	{
		// mvalue must be a boxed int for the unboxing cast, and category and name must be strings.
		Domolytics.SendIAPByRun((string)category, name + "_by_runs", (int)mvalue, BinData(Distance, RUN_DISTANCE_BUCKET_SIZE) );
		Domolytics.SendIAPByTotalDistance((string)category, name + "_by_distance", (int)mvalue, BinData(TotalDistanceRun, TOTAL_DISTANCE_BUCKET_SIZE) );
		Domolytics.SendIAPByTotalGems((string)category, name + "_by_gems", (int)mvalue, BinData(TotalGemsEarned, TOTAL_GEMS_BUCKET_SIZE) );
		Domolytics.SendIAPByTotalDiamonds((string)category, name + "_by_diamonds", (int)mvalue, BinData(TotalDiamondsEarned, TOTAL_DIAMONDS_BUCKET_SIZE) );
		Domolytics.SendIAP( (string) category, (string) name);
	}

	public void SendMainMenuData()
	{
		int play =  PlayerPrefs.GetInt("PlayButtonPressed");
		int setting =  PlayerPrefs.GetInt("SettingsButtonPressed");
		int menu_store =  PlayerPrefs.GetInt("MenuStoreButtonPressed");
		int unlock =  PlayerPrefs.GetInt("UnlockButtonPressed");

	}

	public void SendPickABoostData()
	{
		int jumpbutton =  PlayerPrefs.GetInt("JumpButtonPressed");
		int picksboosts =  PlayerPrefs.GetInt("BoostsSelected");
		int boostsbght =  PlayerPrefs.GetInt("BoostsBought");
	}

	public void SendResultsData()
	{
		int back =  PlayerPrefs.GetInt("BackButtonPressed");
		int retry =  PlayerPrefs.GetInt("RetryButtonPressed");
		int result_store =  PlayerPrefs.GetInt("ResultsStoreButtonPressed");
	}

	public void LogRunDistanceByRunNum(int dist)
	{
		// Uses the run-count bucket from the most recent SendPostGameData.
		_analytics.LogRunDistanceByRunNum(dist, BinRunCount, TurtleName);
	}

	public int BinData2(int input)
	{
		int binned_return;
		binned_return = 0;

		// Piecewise buckets that get coarser as the input grows: up to 100 unchanged, 350 maps to
		// 150, 1600 to 200, 4300 to 254, and anything higher to 255; 1000 gives 150 + 650/25 =
		// 176. Negative input passes through unchanged.
		if ( input <= 100)
			binned_return = input;
		else if ( input > 100 && input <= 350)
			binned_return = 100 + (input - 100) / 5;
		else if ( input > 350 && input <= 1600)
			binned_return = 150 + (input - 350) / 25;
		else if ( input > 1600 && input <= 4300)
			binned_return = 200 + (input - 1600) / 50;
		else
			binned_return = 255;

		return binned_return;
	}
}
