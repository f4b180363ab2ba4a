/*
 * Connects IronSource rewarded video, interstitial and banner callbacks to the game. Sound stops
 * while an interstitial is open, and the game BGM resumes when a rewarded video or interstitial
 * closes. A granted reward sets AdController.watchMovie and clears the pause flag, and a closed
 * interstitial loads the next one. A banner click lowers the saved PausedCount and reloads the
 * banner; most other callbacks are empty or only log.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VideoScript : MonoBehaviour
{


    /// <summary>
    /// Subscriptions are added in Start and removed in OnDestroy, so a new instance does not add
    /// to the handlers of a destroyed one.
    /// </summary>
    void Start()
    {
        // These events are reached through the IronSourceEvents type rather than an instance, so
        // handlers added here stay attached after this object is gone unless they are removed.
        IronSourceEvents.onRewardedVideoAdOpenedEvent += RewardedVideoAdOpenedEvent;
        IronSourceEvents.onRewardedVideoAdClosedEvent += RewardedVideoAdClosedEvent;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent += RewardedVideoAvailabilityChangedEvent;
        IronSourceEvents.onRewardedVideoAdStartedEvent += RewardedVideoAdStartedEvent;
        IronSourceEvents.onRewardedVideoAdEndedEvent += RewardedVideoAdEndedEvent;
        IronSourceEvents.onRewardedVideoAdRewardedEvent += RewardedVideoAdRewardedEvent;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent += RewardedVideoAdShowFailedEvent;

        IronSourceEvents.onInterstitialAdReadyEvent += InterstitialAdReadyEvent;
        IronSourceEvents.onInterstitialAdLoadFailedEvent += InterstitialAdLoadFailedEvent;
        IronSourceEvents.onInterstitialAdShowSucceededEvent += InterstitialAdShowSucceededEvent;
        IronSourceEvents.onInterstitialAdShowFailedEvent += InterstitialAdShowFailEvent;
        IronSourceEvents.onInterstitialAdClickedEvent += InterstitialAdClickedEvent;
        IronSourceEvents.onInterstitialAdOpenedEvent += InterstitialAdOpenedEvent;
        IronSourceEvents.onInterstitialAdClosedEvent += InterstitialAdClosedEvent;
        IronSourceEvents.onInterstitialAdRewardedEvent += InterstitialAdRewardedEvent;

        IronSourceEvents.onBannerAdLoadedEvent += BannerAdLoadedEvent;
        IronSourceEvents.onBannerAdLoadFailedEvent += BannerAdLoadFailedEvent;
        IronSourceEvents.onBannerAdClickedEvent += BannerAdClickedEvent;
        IronSourceEvents.onBannerAdScreenPresentedEvent += BannerAdScreenPresentedEvent;
        IronSourceEvents.onBannerAdScreenDismissedEvent += BannerAdScreenDismissedEvent;
        IronSourceEvents.onBannerAdLeftApplicationEvent += BannerAdLeftApplicationEvent;
    }

    void OnDestroy()
    {
        // Each line here must mirror one in Start with the same event and handler. A += without a
        // matching -= keeps calling the handler of a destroyed object.
        IronSourceEvents.onRewardedVideoAdOpenedEvent -= RewardedVideoAdOpenedEvent;
        IronSourceEvents.onRewardedVideoAdClosedEvent -= RewardedVideoAdClosedEvent;
        IronSourceEvents.onRewardedVideoAvailabilityChangedEvent -= RewardedVideoAvailabilityChangedEvent;
        IronSourceEvents.onRewardedVideoAdStartedEvent -= RewardedVideoAdStartedEvent;
        IronSourceEvents.onRewardedVideoAdEndedEvent -= RewardedVideoAdEndedEvent;
        IronSourceEvents.onRewardedVideoAdRewardedEvent -= RewardedVideoAdRewardedEvent;
        IronSourceEvents.onRewardedVideoAdShowFailedEvent -= RewardedVideoAdShowFailedEvent;

        IronSourceEvents.onInterstitialAdReadyEvent -= InterstitialAdReadyEvent;
        IronSourceEvents.onInterstitialAdLoadFailedEvent -= InterstitialAdLoadFailedEvent;
        IronSourceEvents.onInterstitialAdShowSucceededEvent -= InterstitialAdShowSucceededEvent;
        IronSourceEvents.onInterstitialAdShowFailedEvent -= InterstitialAdShowFailEvent;
        IronSourceEvents.onInterstitialAdClickedEvent -= InterstitialAdClickedEvent;
        IronSourceEvents.onInterstitialAdOpenedEvent -= InterstitialAdOpenedEvent;
        IronSourceEvents.onInterstitialAdClosedEvent -= InterstitialAdClosedEvent;
        IronSourceEvents.onInterstitialAdRewardedEvent -= InterstitialAdRewardedEvent;

        IronSourceEvents.onBannerAdLoadedEvent -= BannerAdLoadedEvent;
        IronSourceEvents.onBannerAdLoadFailedEvent -= BannerAdLoadFailedEvent;
        IronSourceEvents.onBannerAdClickedEvent -= BannerAdClickedEvent;
        IronSourceEvents.onBannerAdScreenPresentedEvent -= BannerAdScreenPresentedEvent;
        IronSourceEvents.onBannerAdScreenDismissedEvent -= BannerAdScreenDismissedEvent;
        IronSourceEvents.onBannerAdLeftApplicationEvent -= BannerAdLeftApplicationEvent;
    }

    private void RewardedVideoAdOpenedEvent()
    {
    }

    private void RewardedVideoAdClosedEvent()
    {
        // Restarts the game BGM after a rewarded video closes; the rewarded open callback stops no
        // sound.
        Sound.PlayBGM("game");
    }

    private void RewardedVideoAvailabilityChangedEvent(bool canShowAd)
    {
    }

    private void RewardedVideoAdStartedEvent()
    {
    }

    private void RewardedVideoAdEndedEvent()
    {
    }

    private void RewardedVideoAdRewardedEvent(IronSourcePlacement placement)
    {
        // The reward is passed on by setting AdController.watchMovie and clearing the pause flag
        // in UserData.
        AdController.watchMovie = true;
        UserData.SetFlag("pause", false);
    }

    private void RewardedVideoAdShowFailedEvent(IronSourceError error)
    {
    }


    //IronSource Interstitial Events
    private void InterstitialAdReadyEvent()
    {
    }

    private void InterstitialAdLoadFailedEvent(IronSourceError error)
    {
    }

    private void InterstitialAdShowSucceededEvent()
    {
    }

    private void InterstitialAdShowFailEvent(IronSourceError error)
    {
    }

    private void InterstitialAdClickedEvent()
    {
    }

    private void InterstitialAdOpenedEvent()
    {
        // All sound stops while an interstitial covers the game, and InterstitialAdClosedEvent
        // starts the game BGM again.
        Sound.StopAllSound();
    }

    private void InterstitialAdClosedEvent()
    {
        Sound.PlayBGM("game");
        // Loading the next interstitial right after one closes keeps one ready for the next show.
        IronSource.Agent.loadInterstitial();
    }

    private void InterstitialAdRewardedEvent()
    {
    }

    //IronSource Banner Events
    private void BannerAdLoadedEvent()
    {
        Debug.Log("Tester バナー読み込み");
    }

    private void BannerAdLoadFailedEvent(IronSourceError error)
    {
        Debug.Log("Tester バナー読み込み失敗" + error);
        // A load failure is logged and then handled like a successful load by calling
        // BannerAdLoadedEvent, which only writes a log line.
        BannerAdLoadedEvent();
    }

    private void BannerAdClickedEvent()
    {
        Debug.Log("Tester バナークリック");
        // Each banner click lowers the saved PausedCount by one; for example, 3 becomes 2.
        int value = UserData.GetInt("PausedCount");
        value--;
        UserData.SetInt("PausedCount", value);
        // The clicked banner is destroyed, and a new standard-size banner is loaded at the bottom
        // of the screen.
        IronSource.Agent.destroyBanner();
        IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, IronSourceBannerPosition.BOTTOM);
    }

    private void BannerAdScreenPresentedEvent()
    {
    }

    private void BannerAdScreenDismissedEvent()
    {
        Debug.Log("Tester バナー提示された画面が閉じられたことを通知");
    }

    private void BannerAdLeftApplicationEvent()
    {
        Debug.Log("Tester バナーユーザーがアプリを離れるとき");
    }

}
