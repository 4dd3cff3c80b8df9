/*
 * Sets up the Appodeal ad SDK from a Unity scene. On Start it registers itself for interstitial
 * callbacks, merges the Inspector toggles into one ad-type bit mask and initializes the SDK with
 * it. The public Show and Hide methods then pass single ad types to the SDK.
 */
using UnityEngine;
using AppodealAds.Unity.Api;

public class AppodealComponent : MonoBehaviour, AppodealAds.Unity.Common.IInterstitialAdListener {
	string appKey = "YOUR_APPODEAL_APP_KEY";
	[Header("INITIALIZATION")]
	public bool banner;
	public bool bannerTop;
	public bool bannerBottom;
	public bool interstitial;
	public bool skippableVideo;
	public bool nonSkippableVideo;
	public bool rewardedVideo;

	public void onInterstitialLoaded() {
	}

	public void onInterstitialFailedToLoad() {
	}

	/// <summary>
	/// Only this callback acts, marking that an interstitial was displayed.
	/// </summary>
	public void onInterstitialShown() {
		HY.HYRoot.Instance.adPrinted = true;
	}

	public void onInterstitialClosed() {
	}

	public void onInterstitialClicked() {
	}

	// Use this for initialization
	void Start () {
		Appodeal.setInterstitialCallbacks (this);
		// Starts at zero so unchecked toggles add nothing; checking interstitial and rewardedVideo
		// yields INTERSTITIAL | REWARDED_VIDEO.
		int adTypes = 0;
		if (banner) {
			adTypes |= Appodeal.BANNER;
		}
		if (bannerTop) {
			adTypes |= Appodeal.BANNER_TOP;
		}
		if (bannerBottom) {
			adTypes |= Appodeal.BANNER_BOTTOM;
		}
		if (interstitial) {
			adTypes |= Appodeal.INTERSTITIAL;
		}
		if (skippableVideo) {
			adTypes |= Appodeal.SKIPPABLE_VIDEO;
		}
		if (nonSkippableVideo) {
			adTypes |= Appodeal.NON_SKIPPABLE_VIDEO;
		}
		if (rewardedVideo) {
			adTypes |= Appodeal.REWARDED_VIDEO;
		}
		Appodeal.initialize (appKey, adTypes);
	}

	public void ShowBanner () {
		Appodeal.show (Appodeal.BANNER);
	}

	public void ShowBannerTop () {
		Appodeal.show (Appodeal.BANNER_TOP);
	}

	public void ShowBannerBottom () {
		Appodeal.show (Appodeal.BANNER_BOTTOM);
	}

	/// <summary>
	/// Hides by the BANNER type only.
	/// </summary>
	public void HideBanner () {
		Appodeal.hide (Appodeal.BANNER);
	}

	public void ShowInterstitial () {
		Appodeal.show (Appodeal.INTERSTITIAL);
	}

	public void ShowSkippableVideo () {
		Appodeal.show (Appodeal.SKIPPABLE_VIDEO);
	}

	public void ShowNonSkippableVideo () {
		Appodeal.show (Appodeal.NON_SKIPPABLE_VIDEO);
	}

	public void ShowRewardedVideo () {
		Appodeal.show (Appodeal.REWARDED_VIDEO);
	}
}
