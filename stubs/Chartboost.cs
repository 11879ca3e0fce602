// Stand-in for the Chartboost plug-in: one interstitial can be cached at a time and showing it only
// says so on standard output.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation();

		public override string ToString() => "Default";
	}

	public enum CBImpressionError { NoAdFound }

	public static class Chartboost
	{
		private static bool cached;
		public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial, didCacheInterstitial, didDisplayInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;

		/// <summary>
		/// Caching here succeeds at once and raises didCacheInterstitial before returning, whereas
		/// the Chartboost SDK fetches over the network and reports later.
		/// </summary>
		public static void cacheInterstitial(CBLocation location)
		{
			cached = true;
			Console.WriteLine("Chartboost interstitial cached at " + location);
			didCacheInterstitial?.Invoke(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (!cached)
				didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
			else if (shouldDisplayInterstitial?.Invoke(location) == true)
			{
				cached = false;
				Console.WriteLine("Chartboost interstitial shown at " + location);
				didDisplayInterstitial?.Invoke(location);
			}
		}
	}
}
