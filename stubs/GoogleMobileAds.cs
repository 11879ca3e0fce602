// Stand-in for the Google Mobile Ads (AdMob) plug-in: no ads are fetched or drawn; each ad says on
// standard output when it is loaded, fails to load (while Offline), shown, hidden or destroyed.
using System;

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class Ad
	{
		public event EventHandler OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		protected bool loaded;
		// While set, as with no network, every load fails.
		public static bool Offline;

		public void LoadAd(AdRequest request)
		{
			if (Offline)
			{
				Say("failed");
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Network Error" });
				return;
			}
			loaded = true;
			Say("loaded");
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() => Say("destroyed");

		protected void Open() => OnAdOpening?.Invoke(this, EventArgs.Empty);
		protected void Say(string what) => Console.WriteLine("AdMob " + GetType().Name + " " + what);
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void Show() => Say("shown");
		public void Hide() => Say("hidden");
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId)
		{
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Say("shown");
			Open();
		}
	}
}
