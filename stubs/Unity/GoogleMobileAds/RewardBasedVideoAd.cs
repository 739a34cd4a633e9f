// Stand-in for the Google Mobile Ads reward video (pre-v5 plugin, with the game's ResetEventFucntion): no ad service is contacted; an ad loads at once and Show plays it through.
using System;

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		internal bool loaded;
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;
		/// <summary>
		/// Handlers are discarded, so this event never fires, unlike the plugin's.
		/// </summary>
		public event EventHandler<EventArgs> OnAdLeavingApplication { add { } remove { } }

		RewardBasedVideoAd() { }

		public void ResetEventFucntion()
		{
			OnAdLoaded = null;
			OnAdFailedToLoad = null;
			OnAdOpening = null;
			OnAdStarted = null;
			OnAdRewarded = null;
			OnAdClosed = null;
		}

		public bool IsLoaded() { return loaded; }

		public void LoadAd(AdRequest request, string adUnitId)
		{
			string fail = StandInAds.TakeFailure();
			loaded = fail == null;
			if (fail != null) OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = fail });
			else OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			bool early = StandInAds.closeBeforeReward;
			StandInAds.closeBeforeReward = false;
			// Every event fires at once inside Show; the plugin raises them later as the video
			// plays.
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			if (!early) OnAdRewarded?.Invoke(this, new Reward());
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
