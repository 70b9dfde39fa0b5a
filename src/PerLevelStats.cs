using System;
using UnityEngine;

/// <summary>
/// Run results summed per player level (the "Level" pref) in PlayerPrefs, for the level-up
/// analytics event (Analytics.SendOnLevelUp, sent before "Level" goes up). A new level starts
/// from zero because its keys are new. The getters bin with Analytics.BinData (capped at 255).
/// </summary>
public static class PerLevelStats
{
	private const int DEATHS_BUCKET_SIZE = 1;
	private const int JUMP_HEIGHT_BUCKET_SIZE = 1;
	private const int TOTAL_DISTANCE_BUCKET_SIZE = 100;
	private const int GEMS_BUCKET_SIZE = 100;
	private const int DIAMONDS_BUCKET_SIZE = 1;
	private const int FOOD_BUCKET_SIZE = 10;
	private const int TIME_BUCKET_SIZE = 60;

	public static void AddDeath()
	{
		AddInt("Deaths", 1);
	}

	/// <summary>
	/// jumpAmount bounces this run, maxHeight the height reached (the run's distance) and
	/// bestJumpHeight its best single jump (-32767 when there was no bounce).
	/// </summary>
	public static void AddJumps(int jumpAmount, int maxHeight, float bestJumpHeight)
	{
		AddInt("Jumps", Math.Max(0, jumpAmount));
		AddInt("JumpDistance", Math.Max(0, maxHeight));
		if (bestJumpHeight > PlayerPrefs.GetFloat(Key("BestJump")))
		{
			PlayerPrefs.SetFloat(Key("BestJump"), bestJumpHeight);
		}
	}

	public static void AddGems(int gems)
	{
		AddInt("Gems", gems);
	}

	public static void AddDiamonds(int diamonds)
	{
		AddInt("Diamonds", diamonds);
	}

	public static void AddFood(int food)
	{
		AddInt("Food", food);
	}

	public static void AddTime(int seconds)
	{
		AddInt("Time", seconds);
	}

	public static int GetBinnedDeaths()
	{
		return Bin(GetInt("Deaths"), DEATHS_BUCKET_SIZE);
	}

	public static int GetBinnedBestJumpDistance()
	{
		return Bin((int)PlayerPrefs.GetFloat(Key("BestJump")), JUMP_HEIGHT_BUCKET_SIZE);
	}

	/// <summary>
	/// Distance per jump: total height reached over the total number of jumps.
	/// </summary>
	public static int GetBinnedAvgJumpDistance()
	{
		int jumps = GetInt("Jumps");
		int average = jumps > 0 ? GetInt("JumpDistance") / jumps : 0;
		return Bin(average, JUMP_HEIGHT_BUCKET_SIZE);
	}

	public static int GetBinnedTotalJumpDistance()
	{
		return Bin(GetInt("JumpDistance"), TOTAL_DISTANCE_BUCKET_SIZE);
	}

	public static int GetBinnedTotalGemsCollected()
	{
		return Bin(GetInt("Gems"), GEMS_BUCKET_SIZE);
	}

	public static int GetBinnedTotalDiamondsCollected()
	{
		return Bin(GetInt("Diamonds"), DIAMONDS_BUCKET_SIZE);
	}

	public static int GetBinnedTotalFoodCollected()
	{
		return Bin(GetInt("Food"), FOOD_BUCKET_SIZE);
	}

	/// <summary>
	/// Minutes played at this level.
	/// </summary>
	public static int GetBinnedTotalTimeSpent()
	{
		return Bin(GetInt("Time"), TIME_BUCKET_SIZE);
	}

	private static string Key(string stat)
	{
		return "PerLevel_" + PlayerPrefs.GetInt("Level") + "_" + stat;
	}

	private static int GetInt(string stat)
	{
		return PlayerPrefs.GetInt(Key(stat));
	}

	private static void AddInt(string stat, int amount)
	{
		PlayerPrefs.SetInt(Key(stat), PlayerPrefs.GetInt(Key(stat)) + amount);
	}

	private static int Bin(int value, int bucketSize)
	{
		if (value < 0)
		{
			value = 0;
		}
		Analytics analytics = Analytics.GetInstance();
		if (analytics != null)
		{
			return analytics.BinData(value, bucketSize);
		}
		return Math.Min(value / bucketSize, 255);
	}
}
