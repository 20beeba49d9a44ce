/*
 * Loads rewarded videos through the shared RewardBasedVideoAd instance. When a reward is earned,
 * it stores 2 under "CanPlay" and calls the controller's SelectMode. Start subscribes the handlers
 * before the first request and OnDestroy removes them. A close or a failed load requests the next
 * video.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class RewardedVideo : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    public MainMenuController controller;
    /// <summary>
    /// Set by the reward callback and cleared in Update, so the reward is applied in the next frame
    /// rather than inside the callback.
    /// </summary>
    private bool rewarded;
    
    private void Start()
    {
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;

        RequestRewardedVideo();
    }

    private void OnDestroy()
    {
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
    }

    private void Update()
    {
        if (rewarded) {
            rewarded = false;
            PlayerPrefs.SetInt("CanPlay", 2);
            controller.SelectMode();
        }
    }

    private void RequestRewardedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        AdRequest request = new AdRequest.Builder().Build();
        this.rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        rewarded = true;
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        RequestRewardedVideo();
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        RequestRewardedVideo();
    }

    public bool ShowAds()
    {
        // Returns false without showing anything when no video is loaded, so the caller can react.
        if (this.rewardBasedVideo.IsLoaded())
        {
            this.rewardBasedVideo.Show();
            return true;
        }
        return false;
    }
}
