// Stand-in for the Domolytics analytics SDK: logs each event with its values.
public static class Domolytics
{
	static void W(string name, params object[] values) { VendorLog.Write("Domolytics." + name + " " + string.Join(" ", values)); }

	public static void SendDistanceJumped(int value, int runBin, string stage) { W(nameof(SendDistanceJumped), value, runBin, stage); }
	public static void SendGemsCollected(int value, int runBin, string stage) { W(nameof(SendGemsCollected), value, runBin, stage); }
	public static void SendDiamondsCollected(int value, int runBin, string stage) { W(nameof(SendDiamondsCollected), value, runBin, stage); }
	public static void SendFoodCollected(int value, int runBin, string stage) { W(nameof(SendFoodCollected), value, runBin, stage); }
	public static void SendTimeSpent(int value, int runBin, string stage) { W(nameof(SendTimeSpent), value, runBin, stage); }
	public static void SendCauseOfDeath(int cause, int runBin, string stage) { W(nameof(SendCauseOfDeath), cause, runBin, stage); }

	public static void SendLevelDeathAmount(int value, int level, int levelIndex) { W(nameof(SendLevelDeathAmount), value, level, levelIndex); }
	public static void SendLevelBestDistJumped(int value, int level, int levelIndex) { W(nameof(SendLevelBestDistJumped), value, level, levelIndex); }
	public static void SendLevelAvgDistJumped(int value, int level, int levelIndex) { W(nameof(SendLevelAvgDistJumped), value, level, levelIndex); }
	public static void SendLevelDistJumped(int value, int level, int levelIndex) { W(nameof(SendLevelDistJumped), value, level, levelIndex); }
	public static void SendLevelGemsCollected(int value, int level, int levelIndex) { W(nameof(SendLevelGemsCollected), value, level, levelIndex); }
	public static void SendLevelDiamondsCollected(int value, int level, int levelIndex) { W(nameof(SendLevelDiamondsCollected), value, level, levelIndex); }
	public static void SendLevelFoodCollected(int value, int level, int levelIndex) { W(nameof(SendLevelFoodCollected), value, level, levelIndex); }
	public static void SendLevelTimeSpent(int value, int level, int levelIndex) { W(nameof(SendLevelTimeSpent), value, level, levelIndex); }
	public static void SendLevelCauseOfDeath(int cause, int level, int levelIndex) { W(nameof(SendLevelCauseOfDeath), cause, level, levelIndex); }

	public static void SendBoostsByRun(string name, int bin) { W(nameof(SendBoostsByRun), name, bin); }
	public static void SendBoostsByTotalDistance(string name, int bin) { W(nameof(SendBoostsByTotalDistance), name, bin); }
	public static void SendBoostsByTotalGems(string name, int bin) { W(nameof(SendBoostsByTotalGems), name, bin); }
	public static void SendBoostsByTotalDiamonds(string name, int bin) { W(nameof(SendBoostsByTotalDiamonds), name, bin); }
	public static void SendBoosts(string name) { W(nameof(SendBoosts), name); }

	public static void SendIAPByRun(string category, string name, int value, int bin) { W(nameof(SendIAPByRun), category, name, value, bin); }
	public static void SendIAPByTotalDistance(string category, string name, int value, int bin) { W(nameof(SendIAPByTotalDistance), category, name, value, bin); }
	public static void SendIAPByTotalGems(string category, string name, int value, int bin) { W(nameof(SendIAPByTotalGems), category, name, value, bin); }
	public static void SendIAPByTotalDiamonds(string category, string name, int value, int bin) { W(nameof(SendIAPByTotalDiamonds), category, name, value, bin); }
	public static void SendIAP(string category, string name) { W(nameof(SendIAP), category, name); }

	public static void SendBoostBuyButtonClicked(int levelIndex) { W(nameof(SendBoostBuyButtonClicked), levelIndex); }
	public static void SendPlayButtonClicked(int level) { W(nameof(SendPlayButtonClicked), level); }
	public static void SendUnlockButtonClicked(int level) { W(nameof(SendUnlockButtonClicked), level); }
	public static void SendRetryButtonClicked(int levelIndex) { W(nameof(SendRetryButtonClicked), levelIndex); }
	public static void SendMenuButtonClicked(int levelIndex) { W(nameof(SendMenuButtonClicked), levelIndex); }
	public static void SendSettingsButtonClicked(int levelIndex) { W(nameof(SendSettingsButtonClicked), levelIndex); }
}
