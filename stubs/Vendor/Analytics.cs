// Stand-in for the Flurry (TFAnalytics), KFFAnalytics and SBAnalytics analytics SDKs: logs each call with its values.
public static class TFAnalytics
{
	public static void startSessionFlurryAndroid() { VendorLog.Write("TFAnalytics.startSessionFlurryAndroid"); }
	public static void endSessionFlurryAndroid() { VendorLog.Write("TFAnalytics.endSessionFlurryAndroid"); }
}

public static class KFFAnalytics
{
	public static void Init() { VendorLog.Write("KFFAnalytics.Init"); }
}

public class SBAnalytics
{
	public void LogRunDistanceByRunNum(int dist, int runCountBin, string name) { VendorLog.Write("SBAnalytics.LogRunDistanceByRunNum " + dist + " " + runCountBin + " " + name); }
}
