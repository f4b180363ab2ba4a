// Stand-in for the ironSource ad SDK (IronSource, IronSourceEvents, IronSourceConfig, IronSourcePlacement,
// IronSourceError). No ad is shown: it keeps the state the calls set and raises the SDK's events.
using System;
using UnityEngine;

public class IronSource
{
    public static IronSource Agent = new IronSource();

    public bool bannerLoaded, bannerShown, interstitialLoaded;
    // A video is available unless a test's own call says not.
    public bool rewardedVideoAvailable = true;

    public void reportAppStarted() { Debug.Log("IronSource: app started"); }
    public void init(string appKey) { Debug.Log("IronSource: init " + appKey); }
    public void onApplicationPause(bool isPaused) { }

    public void loadInterstitial() { interstitialLoaded = true; }

    public void showInterstitial()
    {
        if (!interstitialLoaded) return;
        interstitialLoaded = false;
        IronSourceEvents.onInterstitialAdOpenedEvent?.Invoke();
        IronSourceEvents.onInterstitialAdShowSucceededEvent?.Invoke();
        IronSourceEvents.onInterstitialAdClosedEvent?.Invoke();
    }

    public void loadBanner(IronSourceBannerSize size, IronSourceBannerPosition position)
    {
        bannerLoaded = bannerShown = true;
        Debug.Log("IronSource: banner loaded " + size + " " + position);
        IronSourceEvents.onBannerAdLoadedEvent?.Invoke();
    }

    public void displayBanner() { bannerShown = true; }
    public void hideBanner() { bannerShown = false; }
    public void destroyBanner() { bannerLoaded = bannerShown = false; }

    /// <summary>
    /// This is true from the start here, whereas the SDK reports a video only once one has loaded.
    /// </summary>
    public bool isRewardedVideoAvailable() { return rewardedVideoAvailable; }

    /// <summary>
    /// The events fire at once inside this call and the reward always comes, whereas the SDK raises
    /// them while the video plays and closes.
    /// </summary>
    public void showRewardedVideo()
    {
        if (!rewardedVideoAvailable) return;
        IronSourceEvents.onRewardedVideoAdOpenedEvent?.Invoke();
        IronSourceEvents.onRewardedVideoAdRewardedEvent?.Invoke(new IronSourcePlacement());
        IronSourceEvents.onRewardedVideoAdClosedEvent?.Invoke();
    }
}

public static class IronSourceEvents
{
    public static Action onRewardedVideoAdOpenedEvent, onRewardedVideoAdClosedEvent, onRewardedVideoAdStartedEvent, onRewardedVideoAdEndedEvent;
    public static Action<bool> onRewardedVideoAvailabilityChangedEvent;
    public static Action<IronSourcePlacement> onRewardedVideoAdRewardedEvent;
    public static Action<IronSourceError> onRewardedVideoAdShowFailedEvent, onInterstitialAdLoadFailedEvent, onInterstitialAdShowFailedEvent, onBannerAdLoadFailedEvent;
    public static Action onInterstitialAdReadyEvent, onInterstitialAdShowSucceededEvent, onInterstitialAdClickedEvent, onInterstitialAdOpenedEvent, onInterstitialAdClosedEvent, onInterstitialAdRewardedEvent;
    public static Action onBannerAdLoadedEvent, onBannerAdClickedEvent, onBannerAdScreenPresentedEvent, onBannerAdScreenDismissedEvent, onBannerAdLeftApplicationEvent;
}

public class IronSourceConfig
{
    public static IronSourceConfig Instance = new IronSourceConfig();
    public void setClientSideCallbacks(bool status) { }
}

public class IronSourcePlacement { }

public class IronSourceError { }
