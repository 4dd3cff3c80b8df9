// Stand-in for Google Mobile Ads: only the banner position that the callers use.
namespace GoogleMobileAds.Api {
	public enum AdPosition { Bottom }
}
