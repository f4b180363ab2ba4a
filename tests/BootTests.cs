using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class BootTests : SceneTest
{
    static void Boot()
    {
        new GameObject("Initializer").AddComponent<Initializer>();
        new GameObject("BootManager").AddComponent<BootManager>();
        EngineHost.Frames(3);
    }

    [Fact]
    public void BootSetsLanguageAndLoadsTitleKeepingItsObjects()
    {
        Application.systemLanguage = SystemLanguage.Japanese;
        Boot();

        Assert.Equal("TitleScene", EngineHost.activeScene);
        Assert.Equal("Japanese", Initializer.language);
        Assert.True(Initializer.isInitialized);
        foreach (string kept in new[] { "AdController", "VideoScript", "BlackOut(Clone)", "Sound" })
            Assert.NotNull(GameObject.Find(kept));
        Assert.Null(GameObject.Find("Initializer"));
        Assert.Null(GameObject.Find("BootManager"));
    }

    [Fact]
    public void AdControllerStartsWithBannersHiddenAndItsCallsSwitchThem()
    {
        Boot();

        Assert.False(IMobileSdkAdsUnityPlugin.viewVisible[1]);
        Assert.False(AdController.bannerView.shown);
        Assert.True(IronSource.Agent.interstitialLoaded);
        Assert.True(IronSource.Agent.bannerLoaded);
        Assert.False(IronSource.Agent.bannerShown);

        AdController.ShowCompanyBanner();
        AdController.ShowBottomBanner();
        AdController.ShowAdXBottomBanner();
        Assert.True(IMobileSdkAdsUnityPlugin.viewVisible[1]);
        Assert.True(IronSource.Agent.bannerShown);
        Assert.True(AdController.bannerView.shown);

        // A shown interstitial is used up; the closed handler loads the next one.
        AdController.ShowInterstitial();
        Assert.True(IronSource.Agent.interstitialLoaded);

        // A banner click takes one from PausedCount and loads a new banner.
        UserData.SetInt("PausedCount", 2);
        IronSourceEvents.onBannerAdClickedEvent();
        Assert.Equal(1, UserData.GetInt("PausedCount"));
        Assert.True(IronSource.Agent.bannerLoaded);

        // A VideoScript made anew after the first is destroyed leaves one handler: a click takes one.
        Object.Destroy(GameObject.Find("VideoScript"));
        EngineHost.Frame();
        new GameObject("VideoScript").AddComponent<VideoScript>();
        EngineHost.Frame();
        IronSourceEvents.onBannerAdClickedEvent();
        Assert.Equal(0, UserData.GetInt("PausedCount"));
    }

    [Fact]
    public void PauseSetsFlagAndResumeCountsExceptAfterShare()
    {
        Boot();

        EngineHost.Pause(true);
        Assert.True(UserData.GetFlag("pause"));
        EngineHost.Pause(false);
        Assert.Equal(1, UserData.GetInt("PausedCount"));

        UserData.SetFlag("Twetter", true);
        EngineHost.Pause(false);
        Assert.Equal(1, UserData.GetInt("PausedCount"));
        Assert.False(UserData.GetFlag("Twetter"));
    }

    [Fact]
    public void RewardedVideoSetsWatchMovieAndClearsPause()
    {
        Boot();
        UserData.SetFlag("pause", true);

        IronSource.Agent.showRewardedVideo();

        Assert.True(AdController.watchMovie);
        Assert.False(UserData.GetFlag("pause"));
    }
}
