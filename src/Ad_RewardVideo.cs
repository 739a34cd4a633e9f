using System;
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using Assets.Scripts.Cores;
using Assets.Scripts.Utility;

public class Ad_RewardVideo : ADManager
{
    private RewardBasedVideoAd rewardBasedVideo;

    int itemindex;
    protected dfShopInfo shopInfo;

    //được nhân thưởng sử dụng được quảng cáo video
    bool RewardIsAvailable = false;

    public override void Initialize()
    {
        base.Initialize();
        itemindex = Core.Presenter.Get<SFManager>().GetBuyItemId();
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        this.rewardBasedVideo.ResetEventFucntion();

        // Called when an ad request has successfully loaded.
        this.rewardBasedVideo.OnAdLoaded += this.OnAdLoaded;
        // Called when an ad request failed to load.
        this.rewardBasedVideo.OnAdFailedToLoad += this.OnAdFailedToLoad;
        // Called when an ad is shown.
        this.rewardBasedVideo.OnAdOpening += this.OnAdOpening;
        // Called when the ad starts to play.
        this.rewardBasedVideo.OnAdStarted += this.OnAdStarted;
        // Called when the user should be rewarded for watching a video.
        this.rewardBasedVideo.OnAdRewarded += this.OnAdRewarded;
        // Called when the ad is closed.
        this.rewardBasedVideo.OnAdClosed += this.OnAdClosed;
        // Called when the ad click caused the user to leave the application.
        this.rewardBasedVideo.OnAdLeavingApplication += this.OnAdLeavingApplication;

        RequestRewardBasedVideo();
    }

    private void RequestRewardBasedVideo()
    {
        RewardIsAvailable = false;
        if (!rewardBasedVideo.IsLoaded())
        {
#if UNITY_ANDROID	// test ad id : ca-app-pub-3940256099942544/5224354917
            string adUnitId = "YOUR_ADMOB_ANDROID_REWARD_UNIT_ID";
#elif UNITY_IPHONE	// test ad id : ca-app-pub-3940256099942544/1712485313
            string adUnitId = "[SFW_Add_Reward_IOS]";
#else
            string adUnitId = "unexpected_platform";
#endif

            AdRequest request = new AdRequest.Builder().Build();
            rewardBasedVideo.LoadAd(request, adUnitId);
        }
    }

    public override void ShowVideoAd()
    {
        base.ShowVideoAd();

        if (rewardBasedVideo.IsLoaded() == true)
        {
            this.rewardBasedVideo.Show();
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }

    }

    #region Admob Event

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

    public override void OnAdStarted(object sender, EventArgs args)
    {
        Debug.Log("OnAdStarted event received");
    }

    #endregion

    #region Unity Ads Event
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Thw ad was successfully show.");
                Reward();
                RequestRewardBasedVideo();
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                RequestRewardBasedVideo();
                break;
            case ShowResult.Failed:
                Debug.Log("The ad failed to be shown.");
                break;
        }
    }
    #endregion

    // Thưởng xong đc nhận thưởng rồi
    public override void OnAdRewarded(object sender, Reward args)
    {
        RewardIsAvailable = true;
    }

    public void Reward()
    {
        itemindex = Core.Presenter.Get<SFManager>().GetBuyItemId();
        if (itemindex == 5521 || itemindex == 5522)
        {
            GachaRewarded();
        }
        else if (itemindex == 2531 || itemindex == 2561 || itemindex == 2801 || itemindex == 2832 || itemindex == 2861 || itemindex == 3131 || itemindex == 3161 || itemindex == 3401 || itemindex == 3431)
        {
            WeaponRewarded();
        }
        else if (itemindex == 5701 || itemindex == 5801)
        {
            ItemRewarded();
        }
        else if (itemindex == 20105 || itemindex == 20005)
        {
            SkillRewarded();
        }
    }

    //끝까지 시청했을 때 처리
    public override void OnAdClosed(object sender, EventArgs args)
    {
        if (RewardIsAvailable)
        {
            Debug.LogError("Reward Get Success!!!");
            Reward();
        }
        else
        {
            Debug.LogError("Reward Get Failed!!!");
        }

        RequestRewardBasedVideo();
    }

    // Google Ads (admob) event
    public override void OnAdLeavingApplication(object sender, EventArgs args)
    {
        base.OnAdLeavingApplication(sender, args);
    }

    public void SkillRewarded()
    {
        StartCoroutine(Core.Presenter.Get<SFManager>().RequestBuyItem((bool bSuccess) => {
            if (!bSuccess)
            {
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, Util.GetStringLanguageTable(7052));
            }
        }));
    }

    public void GachaRewarded()
    {
        GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Stop);

        StartCoroutine(Core.Presenter.Get<SFManager>().RequestBuyAdMaterialItem((bool bSuccess) => {
            LobbyUI.instance.MatchingUserInfo();
            LobbyUI.instance.UpdatePage();
            GlobalUI.instance.PopUpClose();
            GlobalUI.instance.PopUpClose();

            if (!bSuccess)
            {
                string str = Util.GetStringLanguageTable(132);
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, str);
            }
            else
            {
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_GachaResultOne);
            }
        }));
    }

    public void WeaponRewarded()
    {
        GlobalUI.instance.PopUpClick(EPopUpMenu.POP_AlphaStop);

        var info = Core.Presenter.Get<SFManager>().GetBuyItemInfo();

        StartCoroutine(Core.Presenter.Get<SFManager>().RequestBuyAdItem((bool bSuccess) => {
            if (!bSuccess)
            {
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, Util.GetStringLanguageTable(7052));
            }
            else
            {
                LobbyUI.instance.MatchingUserInfo();
                LobbyUI.instance.UpdatePage();
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, Util.GetStringLanguageTable(7048));
            }
        }));
    }

    public void ItemRewarded()
    {
        GlobalUI.instance.PopUpClick(EPopUpMenu.POP_AlphaStop);

        StartCoroutine(Core.Presenter.Get<SFManager>().RequestBuyAdItem((bool bSuccess) => {
            if (!bSuccess)
            {
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, Util.GetStringLanguageTable(7052));
            }
            else
            {
                LobbyUI.instance.MatchingUserInfo();
                LobbyUI.instance.UpdatePage();
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClose();
                GlobalUI.instance.PopUpClick(EPopUpMenu.POP_Message, Util.GetStringLanguageTable(7048));
            }
        }));
    }
}
