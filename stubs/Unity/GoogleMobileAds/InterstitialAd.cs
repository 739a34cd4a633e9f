// Stand-in for the Google Mobile Ads interstitial: no ad service is contacted; an ad loads at once and Show plays it through.
using System;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

		public InterstitialAd(string adUnitId) { }

		public void LoadAd(AdRequest request)
		{
			string fail = StandInAds.TakeFailure();
			loaded = fail == null;
			if (fail != null) OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = fail });
			else OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		public void Destroy() { loaded = false; }

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
