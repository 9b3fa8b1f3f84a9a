// Stand-ins for the two ad services (DorbeVan's banner, Unity and Chartboost ads; AdMob's
// interstitials). They show no ad: each call is logged and kept where a caller can read it.
using UnityEngine;

public static class DorbeVan {
	public enum TeldetixAdPostion { LEFT_TOP, LEFT_BOTTOM, TOP_CENTER, BOTTOM_CENTER, RIGHT_TOP, RIGHT_BOTTOM }

	public static TeldetixAdPostion bannerPosition;
	public static bool bannerShown;
	public static int unityAds;
	public static int chartboostAds;

	public static void ShowAddBanner (TeldetixAdPostion position) {
		bannerPosition = position;
		bannerShown = true;
		Debug.Log ("ad banner asked for at " + position);
	}

	public static void HideAddBanner () {
		bannerShown = false;
		Debug.Log ("ad banner hidden");
	}

	public static void ShowUnityAd () {
		unityAds++;
		Debug.Log ("Unity ad asked for");
	}

	public static void ShowChartboost () {
		chartboostAds++;
		Debug.Log ("Chartboost ad asked for");
	}
}

public class AdmobScript {
	public static AdmobScript instance = new AdmobScript ();
	public int interstitialsShown;
	public int interstitialsRequested;

	public void showInterstitial () {
		interstitialsShown++;
		Debug.Log ("AdMob interstitial asked for");
	}

	public void RequestInterstitial () {
		interstitialsRequested++;
		Debug.Log ("AdMob interstitial requested");
	}
}

// Four scenes import it and use nothing from it.
namespace dratatro_namespace {
}
