/*
 * Shows Audience Network interstitial and banner ads through AdMob-style request and show calls.
 * Start creates both ad objects and attaches callbacks: a successful load sets the matching loaded
 * flag, and a failed load clears the requested flag. Each Request method resets its loaded flag,
 * marks a request and starts loading. Each Show method starts a coroutine that polls until the ad
 * has loaded, or stops once the request has failed. Start must run before any Request call,
 * because the ad objects are created there.
 */
using UnityEngine;
using AudienceNetwork;
using AudienceNetwork.Utility;

public class FacebookAudience : MonoBehaviour {
    public string interstitialPlacementID;
    public string bannerPlacementID;

    private InterstitialAd interstitialAd;
    /// <summary>
    /// The load callback sets this flag, and RequestInterstitial resets it so a show waits for the
    /// newest load.
    /// </summary>
    private bool isInterstitialLoaded = false;
    /// <summary>
    /// The failure callback clears this flag, which ends a waiting CoShowInterstitial without
    /// showing anything.
    /// </summary>
    private bool isInterstitialRequested = false;

    private AdView adView;
    private bool isAdViewLoaded = false;
    private bool isAdViewRequested = false;

    // Use this for initialization
    void Start () {
        // Create an ad
        interstitialAd = new AudienceNetwork.InterstitialAd(interstitialPlacementID);
        interstitialAd.Register(gameObject);
        interstitialAd.InterstitialAdDidLoad = () => {
            Debug.Log("Interstitial ad loaded.");
            isInterstitialLoaded = true;
        };

        interstitialAd.InterstitialAdDidFailWithError = (error) => {
            Debug.Log("Interstitial ad failed to load with error: " + error);
            isInterstitialRequested = false;
        };

        interstitialAd.InterstitialAdWillLogImpression = () => {
            Debug.Log("Interstitial ad logged impression.");
            HY.HYRoot.Instance.adPrinted = true;
        };

        interstitialAd.InterstitialAdDidClick = () => {
            Debug.Log("Interstitial ad clicked.");
        };

        adView = new AdView(bannerPlacementID, AdSize.BANNER_HEIGHT_50);
        adView.Register(gameObject);
        adView.AdViewDidLoad = () => {
            Debug.Log("Ad view loaded.");
            isAdViewLoaded = true;
        };

        adView.AdViewDidFailWithError = (error) => {
            Debug.Log("Ad view failed to load with error: " + error);
            isAdViewRequested = false;
        };

        adView.AdViewWillLogImpression = () => {
            Debug.Log("Ad view logged impression.");
        };

        adView.AdViewDidClick = () => {
            Debug.Log("Ad view clicked.");
        };
    }

    void OnDestroy () {
        interstitialAd?.Dispose();
        adView?.Dispose();
    }

    #region ADMOB compatibility

    public void RequestBanner(GoogleMobileAds.Api.AdPosition adPosition)
    {
        // Clearing the flag first makes a later ShowBanner wait for this load rather than reuse an
        // earlier success.
        isAdViewLoaded = false;
        isAdViewRequested = true;
        adView.LoadAd();
    }

    public void ShowBanner()
    {
        StartCoroutine(CoShowBanner());
    }

    private System.Collections.IEnumerator CoShowBanner()
    {
        if (adView == null) yield break;
        // If no request is pending, the coroutine ends at once; otherwise it keeps checking every
        // half second until a load or a failure.
        while (!isAdViewLoaded)
        {
            if (!isAdViewRequested) yield break;
            yield return new WaitForSecondsRealtime(0.5f);
        }
        // The banner is placed at the converted screen height minus its 50-unit height.
        var height = AdUtility.convert(Screen.height);
        adView.Show(height - 50);
    }

    public void HideBanner()
    {
        adView.Dispose();
    }

    public void RequestInterstitial()
    {
        isInterstitialLoaded = false;
        isInterstitialRequested = true;
        interstitialAd.LoadAd();
    }

    public void ShowInterstitial()
    {
        StartCoroutine(CoShowInterstitial());
    }

    private System.Collections.IEnumerator CoShowInterstitial()
    {
        if (interstitialAd == null) yield break;
        while(!isInterstitialLoaded)
        {
            if (!isInterstitialRequested) yield break;
            // Real-time waits keep polling even while Time.timeScale is zero.
            yield return new WaitForSecondsRealtime(.5f);
        }
        interstitialAd.Show();
    }

    #endregion
}
