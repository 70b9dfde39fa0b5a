// Stand-in for KFF's platform utilities: the app's bundle id comes from the DOMO_BUNDLE_ID setting (the paid Android id by default).
public static class KFFCSUtils
{
	public static string GetBundleID() { return StandIn.Settings.BundleId; }
}
