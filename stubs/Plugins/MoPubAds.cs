// Stand-in for the MoPub ad service: it shows no ad. It logs what is asked and keeps whether the
// banner is shown.
using UnityEngine;

public class MoPubAds
{
	public static readonly string _interstitialOnGpEndId = "interstitial-on-gameplay-end";
	public static readonly string _interstitialOnSelectionId = "interstitial-on-level-selection";
	public static bool bannerShown;

	public static void loadAd(string adUnitId) { Debug.Log("MoPubAds: load ad " + adUnitId); }
	public static void showAd(string adUnitId) { Debug.Log("MoPubAds: show ad " + adUnitId + " (no ad here)"); }

	public static void showBanner()
	{
		bannerShown = true;
		Debug.Log("MoPubAds: banner shown");
	}

	public static void hideBanner()
	{
		bannerShown = false;
		Debug.Log("MoPubAds: banner hidden");
	}
}
