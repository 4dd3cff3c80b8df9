// Stand-in for Appodeal: it keeps the asked ad types and prints what it shows.
using System;
using System.Linq;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common {
	public interface IInterstitialAdListener {
		void onInterstitialShown ();
	}
}

namespace AppodealAds.Unity.Api {
	public static class Appodeal {
		public const int BANNER = 1, BANNER_TOP = 2, BANNER_BOTTOM = 4, INTERSTITIAL = 8;
		public const int SKIPPABLE_VIDEO = 16, NON_SKIPPABLE_VIDEO = 32, REWARDED_VIDEO = 64;
		static IInterstitialAdListener interstitialListener;
		static int initializedTypes;

		public static void setInterstitialCallbacks (IInterstitialAdListener listener) {
			interstitialListener = listener;
		}

		public static void initialize (string appKey, int adTypes) {
			initializedTypes = adTypes;
			Console.WriteLine ("Appodeal initialized with key " + appKey + ", ad types " + adTypes);
		}

		/// <summary>
		/// The stub only prints the name; the real SDK displays the ad.
		/// </summary>
		public static void show (int adType) {
			if ((initializedTypes & adType) == 0) {
				Console.WriteLine ("Appodeal: " + Name (adType) + " not initialized");
				return;
			}
			Console.WriteLine ("Appodeal shows " + Name (adType));
			if (adType == INTERSTITIAL) {
				interstitialListener.onInterstitialShown ();
			}
		}

		public static void hide (int adType) {
			Console.WriteLine ("Appodeal hides " + Name (adType));
		}

		static string Name (int adType) {
			return typeof (Appodeal).GetFields ().First (field => (int) field.GetValue (null) == adType).Name;
		}
	}
}
