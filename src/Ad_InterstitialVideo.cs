using System;
using UnityEngine;
using GoogleMobileAds.Api;

using UnityEngine.Advertisements;

public class Ad_InterstitialVideo : ADManager
{

    InterstitialAd interstitial;

    bool isPlayingVideo = false;

    public bool PlayingVideoCheck
    {
        get
        {
            return isPlayingVideo;
        }
    }

    public override void Initialize()
    {
        RequestInterstitial();

        isPlayingVideo = false;
    }

    private void RequestInterstitial()
    {
#if UNITY_ANDROID	// test ad id : ca-app-pub-3940256099942544/1033173712
        string adUnitId = "YOUR_ADMOB_ANDROID_INTERSTITIAL_UNIT_ID";
#elif UNITY_IPHONE	// test ad id : ca-app-pub-3940256099942544/4411468910
        string adUnitId = "[SFW_Add_Interstitial_IOS]";
#else
        string adUnitId = "unexpected_platform";
#endif

        // Create an interstitial.
        this.interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);

        //------------------------------------------------------------

        //Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += this.OnAdLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += this.OnAdFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += this.OnAdOpening;
        // Called when the ad is closed.
        this.interstitial.OnAdClosed += this.OnAdClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += this.OnAdLeavingApplication;
    }

    public override void ShowVideoAd()
    {
        base.ShowVideoAd();

        if (interstitial.IsLoaded())
        {
            isPlayingVideo = true;

            this.interstitial.Show();
        }
        else
        {
            if (Advertisement.isSupported)
            {
                Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
            }
            if (Advertisement.IsReady("interstitialvideo"))
            {
                Advertisement.Show("interstitialvideo");
            }
        }
    }


    public override void OnAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("OnAdLoaded event received");
    }

    public override void OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("OnAdFailedToLoad event received with message : "
                            + args.Message);
    }

    public override void OnAdOpening(object sender, EventArgs args)
    {
        Debug.Log("OnAdOpening event received");
    }

    public override void OnAdClosed(object sender, EventArgs args)
    {
        this.interstitial.Destroy();
        RequestInterstitial();
        isPlayingVideo = false;
        Debug.Log("OnAdClosed event received");
    }

    public override void OnAdLeavingApplication(object sender, EventArgs args)
    {
        Debug.Log("OnAdLeavingApplication event received");
    }
}
