using System.Reflection;
using Assets.Scripts.Cores;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests
{
	static void Reset()
	{
		StandIn.Reset();
		StandInAds.Reset();
		Advertisement.StandInReset();
	}

	/// <summary>
	/// GetField with NonPublic finds only fields declared on the type given, so the class that
	/// declares the field is passed, such as ADManager for bannerView.
	/// </summary>
	static T Field<T>(System.Type type, object ad, string name) => (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ad);

	[Fact]
	public void BannerIsShownHiddenAndDestroyed()
	{
		Reset();
		var ad = Core.Presenter.Get<Ad_Banner>();
		ad.ShowVideoAd();
		var view = Field<BannerView>(typeof(ADManager), ad, "bannerView");
		Assert.True(ad.BannerCheck && view.isShowing);
		ad.HideBannerView();
		Assert.False(ad.BannerCheck || view.isShowing);
		ad.ShowVideoAd();
		view = Field<BannerView>(typeof(ADManager), ad, "bannerView");
		Assert.True(view.isShowing);
		ad.Destroy();
		Assert.False(view.isShowing);
	}

	[Fact]
	public void InterstitialLoadsAtOnceShowsAndLoadsTheNext()
	{
		Reset();
		var ad = Core.Presenter.Get<Ad_InterstitialVideo>();
		var first = Field<InterstitialAd>(typeof(Ad_InterstitialVideo), ad, "interstitial");
		Assert.True(first.IsLoaded());
		ad.ShowVideoAd();
		// Read again because showing puts a new ad object in the field.
		var next = Field<InterstitialAd>(typeof(Ad_InterstitialVideo), ad, "interstitial");
		Assert.False(first.IsLoaded());
		Assert.True(next != first && next.IsLoaded());
		Assert.False(ad.PlayingVideoCheck);
		Assert.False(Advertisement.isInitialized);
	}

	[Fact]
	public void InterstitialThatFailedToLoadFallsBackToUnityAds()
	{
		Reset();
		StandInAds.FailNextLoad("no fill");
		var ad = Core.Presenter.Get<Ad_InterstitialVideo>();
		Assert.False(Advertisement.isInitialized);
		ad.ShowVideoAd();
		Assert.False(ad.PlayingVideoCheck);
		Assert.True(Advertisement.isInitialized);
	}
}
