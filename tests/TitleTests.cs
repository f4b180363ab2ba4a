/*
 * Covers the title screen: start or continue, the continue prompt over a save, play counting, the
 * sound switch, opened addresses, and what follows the logo animation. TitleScene builds
 * TitleManager hidden so its inspector fields are set before it wakes, adds the logo and runs one
 * frame. Each test then calls the manager's click handlers or the logo's animation event and
 * checks the active scene, flags, popups and opened addresses.
 */
using System.Linq;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

public class TitleTests : SceneTest
{
    // TitleScene: TitleManager with its inspector fields, the popup parent and the logo.
    static TitleManager TitleScene()
    {
        GameObject go = Make("-TitleManager");
        TitleManager title = go.AddComponent<TitleManager>();
        title.soundON = Make("SoundON");
        title.soundOFF = Make("SoundOFF");
        title.popup = Make("Popup");
        // Shown only after its fields are assigned, so its start-up code sees them.
        go.SetActive(true);
        Make("Logo").AddComponent<LogoAnimationController>();
        EngineHost.Frame();
        return title;
    }

    [Fact]
    public void StartWithoutSaveOpensStoryAndContinueOpensGame()
    {
        TitleManager title = TitleScene();
        title.OnClickStart();
        EngineHost.Frame();
        Assert.Equal("MangaScene", EngineHost.activeScene);

        // A second TitleScene builds a new manager; with GameStart set, Continue goes straight to
        // GameScene.
        title = TitleScene();
        UserData.SetFlag("GameStart", true);
        title.OnClickContinue();
        EngineHost.Frame();
        Assert.Equal("GameScene", EngineHost.activeScene);
    }

    [Fact]
    public void StartWithSaveAsksToContinueAndYesWipesTheSave()
    {
        TitleManager title = TitleScene();
        UserData.SetFlag("GameStart", true);

        // No closes the prompt and keeps the save flag; Yes then clears GameStart and opens the
        // story.
        title.OnClickStart();
        Popup<ContinueController>().OnClickButtonNo();
        EngineHost.Frame();
        Assert.Null(GameObject.Find("Popup_Continue(Clone)"));
        Assert.True(UserData.GetFlag("GameStart"));

        title.OnClickStart();
        ContinueController popup = Popup<ContinueController>();
        Assert.StartsWith("途中までの保存データがあります", Text("Text"));
        popup.OnClickButtonYes();
        EngineHost.Frame();
        Assert.False(UserData.GetFlag("GameStart"));
        Assert.Equal("MangaScene", EngineHost.activeScene);
    }

    [Fact]
    public void ActivationCountsPlayAndButtonsSwitchSoundAndOpenAddresses()
    {
        // IsHint is set before the title wakes and expected cleared by then, and the play count
        // goes from 0 to 1.
        UserData.SetFlag("IsHint", true);
        TitleManager title = TitleScene();
        Assert.Equal(1, UserData.GetPlayCount());
        Assert.False(UserData.GetFlag("IsHint"));
        Assert.True(GameObject.Find("SoundON") != null && GameObject.Find("SoundOFF") == null);

        title.SoundSwitchChange();
        Assert.False(Sound.isEnable);
        Assert.True(GameObject.Find("SoundON") == null && GameObject.Find("SoundOFF") != null);
        title.SoundSwitchChange();
        Assert.True(Sound.isEnable);

        title.OnClickOtherApp();
        title.OnClickBanner();
        title.OnClickPrivacyPolicy();
        Assert.Equal(new[] { URL.OtherAppURL(), URL.HelpTheCat1URL(), URL.PrivacyPolicyURL() }, Application.OpenedURLs);
    }

    [Fact]
    public void LogoEndOffersReviewOnEveryThirdPlayElseTheCompanyAd()
    {
        // A count of 2 becomes 3 when the title wakes, and on that play the logo's end opens the
        // review popup.
        UserData.SetInt("PlayCount", 2);
        TitleManager title = TitleScene();
        var logo = GameObject.Find("Logo").GetComponent<LogoAnimationController>();
        AnimationEvent(logo, "EndAnimation");
        Assert.StartsWith("今後も楽しいアプリを", Text("Text"));
        Popup<ReviewController>().OnClickButtonReview();
        EngineHost.Frame();
        Assert.Equal(URL.GetStoreURL(), Application.OpenedURLs.Single());
        // The review button opens the store and leaves Popup with no children.
        Assert.Empty(title.popup.transform.Cast<Transform>());

        title.OpenPopupReview();
        Popup<ReviewController>().OnClickButtonNotShow();
        EngineHost.Frame();
        Assert.True(UserData.IsGetNoReviewPopup());

        // A third play with the no-review flag: neither the popup nor the ad.
        AnimationEvent(logo, "EndAnimation");
        Assert.Empty(title.popup.transform.Cast<Transform>());
        Assert.Empty(IMobileSdkAdsUnityPlugin.shownSpots);

        // With the count at 4 the logo's end is expected to show exactly one ad spot.
        UserData.SetInt("PlayCount", 4);
        AnimationEvent(logo, "EndAnimation");
        Assert.Single(IMobileSdkAdsUnityPlugin.shownSpots);
    }

    [Fact]
    public void ReviewOutsideJapaneseSwapsTextAndImages()
    {
        // English is set before the scene, so the review popup takes its sprites by name from the
        // overseas sheet: ReviewImage for Image and ButtonEvaluation for ButtonReview.
        Initializer.language = "English";
        var sprites = new[] { "ReviewImage", "ButtonEvaluation", "ButtonLater", "ButtonNotShow" }.Select(n => new Sprite { name = n }).ToArray();
        EngineHost.Register("Images/Overseas/GameUI_Texture_OverSeas", sprites);
        TitleManager title = TitleScene();

        title.OpenPopupReview();

        Assert.Equal("Please give me a rating", Text("Text"));
        Assert.Same(sprites[0], Shown("Image").GetComponent<Image>().sprite);
        Assert.Same(sprites[1], Shown("ButtonReview").GetComponent<Image>().sprite);
    }
}
