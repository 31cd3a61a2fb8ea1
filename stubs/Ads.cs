// Stand-in for the ad service (banner and interstitial). It shows no ad: each request is recorded
// in the host's log.
using Stubs;

public static class AdmobVNTIS
{
	public static void _showBanner() => Host.Log.Add("ad banner");
}

public static class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately() => Host.Log.Add("ad interstitial");
}
