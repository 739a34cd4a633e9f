using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using Assets.Scripts.Cores;
using Assets.Scripts.Cores.Interfaces;

public class ADManager : Presenter, IInitializer
{
    protected BannerView bannerView;

    public virtual void Initialize()
    {
#if UNITY_ANDROID
        string appId = "YOUR_ADMOB_ANDROID_APP_ID";
#elif UNITY_IPHONE
        string appId = "[SFW_Add_ID_IOS]";
#else
        string appId = "unexpected_platform";
#endif
        MobileAds.Initialize(appId);

        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
    }

    public virtual void ShowVideoAd()
    {
    }

    #region AdmobEvent

    public virtual void OnAdLoaded(object sender, EventArgs args)
    {
        Debug.Log("OnAdLoaded");
    }

    public virtual void OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("OnAdFailedToLoad");
    }

    public virtual void OnAdOpening(object sender, EventArgs args)
    {
        Debug.Log("OnAdOpening");
    }

    public virtual void OnAdStarted(object sender, EventArgs args)
    {
        Debug.Log("OnAdStarted");
    }

    public virtual void OnAdRewarded(object sender, Reward args)
    {
    }

    public virtual void OnAdClosed(object sender, EventArgs args)
    {
    }

    public virtual void OnAdLeavingApplication(object sender, EventArgs args)
    {
        Debug.Log("OnAdLeavingApplication");
    }

    #endregion
}
