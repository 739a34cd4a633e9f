// Stand-in for the Google Mobile Ads Unity plugin: no ad service is contacted; an ad loads at once.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		internal static string appId;
		public static void Initialize(string appId) { MobileAds.appId = appId; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
	}

	public class BannerView
	{
		bool destroyed;
		public bool isShowing { get; private set; }
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }
		/// <summary>
		/// Does nothing here; the plugin's LoadAd requests a banner ad over the network.
		/// </summary>
		public void LoadAd(AdRequest request) { }
		public void Show() { isShowing = !destroyed; }
		public void Hide() { isShowing = false; }
		public void Destroy() { destroyed = true; isShowing = false; }
	}
}
