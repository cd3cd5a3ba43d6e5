// Stand-in for Prime31's AdMob plugin (an ad service): no ad is fetched or shown; each call prints
// what an ad would do.
using System;

namespace Prime31
{
	public static class AdMob
	{
		private static bool interstitialLoaded;

		public static event Action receivedAdEvent;

		public static void createBanner(string iosAdUnitId, string androidAdUnitId, AdMobBanner bannerType, AdMobLocation location)
		{
			Console.WriteLine("[AdMob] banner " + bannerType + " created at " + location);
			receivedAdEvent?.Invoke();
		}

		public static void hideBanner(bool shouldHide)
		{
			Console.WriteLine(shouldHide ? "[AdMob] banner hidden" : "[AdMob] banner shown");
		}

		public static void destroyBanner()
		{
			Console.WriteLine("[AdMob] banner destroyed");
		}

		public static void requestInterstital(string androidAdUnitId, string iosAdUnitId)
		{
			interstitialLoaded = true;
			Console.WriteLine("[AdMob] interstitial requested");
		}

		public static bool isInterstitalReady()
		{
			return interstitialLoaded;
		}

		public static void displayInterstital()
		{
			Console.WriteLine(interstitialLoaded ? "[AdMob] interstitial shown" : "[AdMob] no interstitial loaded");
			interstitialLoaded = false;
		}
	}
}
