// Stand-in for KFF's platform utilities: the app's bundle id comes from the DOMO_BUNDLE_ID setting (empty by default: the paid build).
public static class KFFCSUtils
{
	public static string GetBundleID() { return StandIn.Settings.BundleId; }
}
