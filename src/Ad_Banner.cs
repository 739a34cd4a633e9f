using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class Ad_Banner : ADManager
{
    private bool isBanner = false;

    public bool BannerCheck { get { return isBanner; } }

    public override void Initialize()
    {
    }

    public override void ShowVideoAd()
    {
        isBanner = true;
        Debug.Log("Banner Show!");

        AdRequest request = new AdRequest.Builder().Build();

        base.ShowVideoAd();
#if UNITY_ANDROID
        string adUnitId = "YOUR_ADMOB_ANDROID_BANNER_UNIT_ID";
#elif UNITY_IPHONE
        string adUnitId = "[SFW_Add_Banner_IOS]";
#else
        string adUnitId = "unexpected_platform";
#endif
        if (bannerView != null)
            bannerView.Destroy();
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        bannerView.LoadAd(request);
        bannerView.Show();
    }

    public void HideBannerView()
    {
        bannerView.Hide();
        isBanner = false;
    }

    public void Destroy()
    {
        bannerView.Destroy();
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
        Debug.Log("OnAdClosed event received");
    }

    public override void OnAdLeavingApplication(object sender, EventArgs args)
    {
        Debug.Log("OnAdLeavingApplication event received");
    }
}
