// Stand-in for the Audience Network SDK: loads succeed when a placement ID is set; shows are printed.
using System;
using UnityEngine;

namespace AudienceNetwork {
	public enum AdSize { BANNER_HEIGHT_50 }

	public abstract class Ad {
		protected readonly string placementId;

		protected Ad (string placementId) => this.placementId = placementId;

		public void Register (GameObject gameObject) { }

		/// <summary>
		/// The stub answers at once and makes no request, so any set ID loads, while the real SDK
		/// fetches the ad over the network and answers later.
		/// </summary>
		protected void Load (Action didLoad, Action<string> didFailWithError) {
			if (string.IsNullOrEmpty (placementId)) {
				didFailWithError?.Invoke ("no placement ID");
			} else {
				didLoad?.Invoke ();
			}
		}
	}

	public class InterstitialAd : Ad {
		public Action InterstitialAdDidLoad, InterstitialAdWillLogImpression, InterstitialAdDidClick;
		public Action<string> InterstitialAdDidFailWithError;

		public InterstitialAd (string placementId) : base (placementId) { }

		public void LoadAd () {
			Load (InterstitialAdDidLoad, InterstitialAdDidFailWithError);
		}

		public void Show () {
			Console.WriteLine ("Interstitial " + placementId + " shown");
			InterstitialAdWillLogImpression?.Invoke ();
		}

		public void Dispose () { }
	}

	public class AdView : Ad {
		public Action AdViewDidLoad, AdViewWillLogImpression, AdViewDidClick;
		public Action<string> AdViewDidFailWithError;

		public AdView (string placementId, AdSize size) : base (placementId) { }

		public void LoadAd () {
			Load (AdViewDidLoad, AdViewDidFailWithError);
		}

		public void Show (double y) {
			Console.WriteLine ("Banner " + placementId + " shown at y " + y);
			AdViewWillLogImpression?.Invoke ();
		}

		public void Dispose () {
			Console.WriteLine ("Banner " + placementId + " removed");
		}
	}
}

namespace AudienceNetwork.Utility {
	public static class AdUtility {
		// A density of 1: a pixel is a point.
		public static double convert (double pixels) => pixels;
	}
}
