/*
 * Shows ads when the scene starts: a banner in the corner chosen by flags, plus an ad from each
 * enabled source. Two seconds after those are shown, it requests the next interstitial.
 */
using UnityEngine;
public class ShowAdsss : MonoBehaviour {
	public bool left_top,left_bottom,top_center,bottom_center,right_top,right_bottom,hide;
	public bool android,unity,chartbost;
	// Use this for initialization
	void Start () {

		// A zero-delay Invoke runs ShowAdssss on a later frame rather than inside Start.
		Invoke ("ShowAdssss", 0f);
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.LEFT_TOP);
		// Only the first set flag in this order takes effect, and if none is set the chain does
		// nothing.
		if (left_top) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.LEFT_TOP);
		} else if (left_bottom) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.LEFT_BOTTOM);
		} else if (top_center) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TOP_CENTER);
		} else if (bottom_center) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		} else if (right_top) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.RIGHT_TOP);
		} else if (right_bottom) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.RIGHT_BOTTOM);
		} else if (hide) {
			DorbeVan.HideAddBanner ();
		}
		
	}
	void ShowAdssss()
	{

		
			
			
		if (unity) {
			DorbeVan.ShowUnityAd ();
		}
		if (android) {
			AdmobScript.instance.showInterstitial ();
		}
		if (chartbost) {
			DorbeVan.ShowChartboost ();
		}
			
		// The request comes 2 s after the show, so the next interstitial is asked for after the
		// current one has been shown.
		Invoke ("ShowAdssss1", 2f);
	}

	void ShowAdssss1()
	{
		
		AdmobScript.instance.RequestInterstitial ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
