// Stand-in for the ad SDKs (AdBinding banners, LORNETIABurstly): logs each banner call.
public static class AdBinding
{
	public static void createAdBanner(bool show) { VendorLog.Write("AdBinding.createAdBanner " + show); }
	public static void destroyAdBanner() { VendorLog.Write("AdBinding.destroyAdBanner"); }
}

public static class LORNETIABurstly
{
	public static void HideBanner(string placement) { VendorLog.Write("LORNETIABurstly.HideBanner " + placement); }
}
