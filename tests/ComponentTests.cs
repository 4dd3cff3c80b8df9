/*
 * Runs the example program with lists of arguments and checks what it prints when it drives
 * AppodealComponent and FacebookAudience. Example.Run invokes the entry point of the assembly that
 * defines AppodealComponent, sends Console output to a StringWriter and returns the non-empty
 * lines. Some tests compare every line after the first, which ends with the initialized ad types,
 * against an exact list. Prints asks only that each given line appear once.
 */
using System;
using System.IO;
using AppodealAds.Unity.Api;
using Xunit;

// The services, HYRoot.Instance and the routines are static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

static class Example {
	public static string[] Run (params string[] args) {
		var console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			typeof (AppodealComponent).Assembly.EntryPoint.Invoke (null, new object[] { args });
		} finally {
			// Console is restored in finally, so a run that throws still lets later tests print to
			// the real console.
			Console.SetOut (console);
		}
		return output.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	public static void Prints (string[] args, params string[] lines) {
		var printed = Run (args);
		foreach (var line in lines) {
			// Assert.Single with a value fails unless exactly one line equals it, so a line that
			// is repeated fails, and order is not checked.
			Assert.Single (printed, line);
		}
	}
}

public class AppodealComponentTests {
	[Fact]
	public void StartInitializesWithExactlyTheTickedTypes () {
		// BANNER | INTERSTITIAL is 1 | 8 = 9, so the line must end "ad types 9"; with no settings
		// it ends with 0.
		Assert.EndsWith ("ad types " + (Appodeal.BANNER | Appodeal.INTERSTITIAL), Example.Run ("banner=true", "interstitial=true")[0]);
		Assert.EndsWith ("ad types 0", Example.Run ()[0]);
	}

	[Fact]
	public void BannerCallsShowAndHideTheirOwnType () {
		Example.Prints (new[] { "banner=true", "bannerTop=true", "bannerBottom=true", "AppodealComponent.ShowBanner", "AppodealComponent.ShowBannerTop",
			"AppodealComponent.ShowBannerBottom", "AppodealComponent.HideBanner" },
			"Appodeal shows BANNER", "Appodeal shows BANNER_TOP", "Appodeal shows BANNER_BOTTOM", "Appodeal hides BANNER");
	}

	[Fact]
	public void ShownInterstitialSetsAdPrinted () {
		Assert.Equal (new[] { "Appodeal shows INTERSTITIAL", "adPrinted: True" }, Example.Run ("interstitial=true", "AppodealComponent.ShowInterstitial")[1..]);
	}

	[Fact]
	public void VideoCallsShowTheirOwnType () {
		Example.Prints (new[] { "skippableVideo=true", "nonSkippableVideo=true", "rewardedVideo=true", "AppodealComponent.ShowSkippableVideo",
			"AppodealComponent.ShowNonSkippableVideo", "AppodealComponent.ShowRewardedVideo" },
			"Appodeal shows SKIPPABLE_VIDEO", "Appodeal shows NON_SKIPPABLE_VIDEO", "Appodeal shows REWARDED_VIDEO");
	}
}

public class FacebookAudienceTests {
	[Fact]
	public void InterstitialShowsOnceLoadedAndSetsAdPrinted () {
		// The first show, made before any request, prints only adPrinted False. Once the request
		// with I1 loads, the second show prints the stub's line and the impression, and then
		// adPrinted is True.
		Assert.Equal (new[] { "adPrinted: False", "Interstitial ad loaded.", "adPrinted: False", "Interstitial I1 shown", "Interstitial ad logged impression.", "adPrinted: True" },
			Example.Run ("interstitialPlacementID=I1", "FacebookAudience.ShowInterstitial", "FacebookAudience.RequestInterstitial",
			"FacebookAudience.ShowInterstitial")[1..]);
	}

	[Fact]
	public void InterstitialWithoutPlacementFailsAndShowsNothing () {
		Assert.Equal (new[] { "Interstitial ad failed to load with error: no placement ID", "adPrinted: False", "adPrinted: False" },
			Example.Run ("FacebookAudience.RequestInterstitial", "FacebookAudience.ShowInterstitial")[1..]);
	}

	[Fact]
	public void BannerShowsAtTheBottomEdgeAndHides () {
		// 1870 is the stub's Screen.height of 1920 less 50.
		Example.Prints (new[] { "bannerPlacementID=B1", "FacebookAudience.ShowBanner", "FacebookAudience.RequestBanner", "FacebookAudience.ShowBanner", "FacebookAudience.HideBanner" },
			"Banner B1 shown at y 1870", "Banner B1 removed");
	}
}
