// Stand-in for the ad service's plug-in (banners, interstitials, rewarded videos). The ad network
// can't be had here: each call prints what it does, and a requested rewarded video plays to its end
// when shown.
using System;
using UnityEngine;

public class AdsPlugin
{
    // The real plug-in outlives scene loads.
    public static readonly AdsPlugin Instance = new AdsPlugin();

    // The PlayerPrefs key of the remove-ads purchase.
    public const string _RemoveAdPrefs = "RemoveAds";

    public event Action onCompleteRewardedVideo;

    bool rewardedVideoLoaded;

    public void hideBannerAd()
    {
        Debug.Log("Ads: banner hidden");
    }

    public void hideBigBannerAd()
    {
        Debug.Log("Ads: big banner hidden");
    }

    public void requestInterstitialAd(string adUnitId)
    {
        Debug.Log("Ads: interstitial " + adUnitId + " requested");
    }

    public void showInterstitialAd(string adUnitId)
    {
        Debug.Log("Ads: interstitial " + adUnitId + " shown");
    }

    public void requestRewardedVideo(string adUnitId)
    {
        rewardedVideoLoaded = true;
        Debug.Log("Ads: rewarded video " + adUnitId + " loaded");
    }

    public void showRewardedVideo()
    {
        if (!rewardedVideoLoaded)
        {
            Debug.Log("Ads: no rewarded video loaded");
            return;
        }
        rewardedVideoLoaded = false;
        Debug.Log("Ads: rewarded video played to the end");
        if (onCompleteRewardedVideo != null)
            onCompleteRewardedVideo();
    }
}
