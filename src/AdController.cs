/*
 * Sets up three ad sources when the component starts and offers static show and hide calls, so
 * other scenes can use them without holding a reference. Start runs the IMobileSdkAdsUnityPlugin
 * setup first. It then builds and loads the Google Mobile Ads bottom banner, and finally
 * initializes IronSource and loads its interstitial and banner, leaving each banner hidden. The
 * static bannerView and adViewId are only assigned during Start, so the static banner methods
 * depend on Start having run. OnApplicationPause also keeps a pause count in UserData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// 広告コントローラー
/// </summary>
public class AdController : MonoBehaviour
{
    /// <summary>
    /// 動画再生フラグ
    /// </summary>
    public static bool watchMovie = false;
    /// <summary>
    /// Holds the view ID returned by the plugin's show call in CompanyAdInit. HideCompanyBanner and
    /// ShowCompanyBanner toggle visibility through it, so they rely on CompanyAdInit having stored
    /// it.
    /// </summary>
    private static int adViewId;
    /// <summary>
    /// 画面下広告表示用
    /// </summary>
    public static BannerView bannerView;
    
    /// <summary>
    /// Rebuilt on every RequestBottomBanner call and passed to LoadAd.
    /// </summary>
    private AdRequest request;

    private string ironSourceAppKey = "YOUR_IRONSOURCE_APP_KEY";

    // Queue
    private readonly Queue<Action> _mainQueue = new Queue<Action>();

    /// <summary>
    /// スタート
    /// </summary>
    void Start()
    {
        // 広告初期化
        CompanyAdInit();
        // Must run before any call to ShowAdXBottomBanner or HideAdXBottomBanner, because it
        // assigns the static bannerView they use.
        RequestBottomBanner();

        IronSource.Agent.reportAppStarted();

        // IRONSOURCE
        // Set Ad Quality callbacks
        IronSourceConfig.Instance.setClientSideCallbacks(true);

        // Init IRONSOURCE.
        IronSource.Agent.init(ironSourceAppKey);

        // インタースティシャル広告ロード
        IronSource.Agent.loadInterstitial();
        // バナー広告ロード
        IronSource.Agent.loadBanner(IronSourceBannerSize.BANNER, IronSourceBannerPosition.BOTTOM);

        // バナー広告非表示
        HideBottomBanner();
    }

    /// <summary>
    /// Runs queued actions on Unity's main thread. Only the Dequeue is inside the lock, so each
    /// action runs with the lock released.
    /// </summary>
    void Update()
    {
        // Actions on the main thread
        while (_mainQueue.Count > 0)
        {
            Action action;
            lock (_mainQueue)
            {
                action = _mainQueue.Dequeue();
            }
            action();
        }
    }

    public void RequestBottomBanner()
    {
        string adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

        // Each call replaces the static bannerView, so later show and hide calls act on the newest
        // view.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        // 広告リクエストを作成
        request = new AdRequest.Builder().Build();

        // バナー広告を読み込む
        bannerView.LoadAd(request);

        // 広告のインスタンスを非表示にする
        HideAdXBottomBanner();
    }

    /// <summary>
    /// 動画を再生
    /// </summary>
    public static void ShowMovieAd()
    {
        IronSource.Agent.showRewardedVideo();
    }

    /// <summary>
    /// インタースティシャル広告を表示
    /// </summary>
    public static void ShowInterstitial()
    {
        IronSource.Agent.showInterstitial();
    }

    /// <summary>
    /// バナー広告を表示
    /// </summary>
    public static void ShowBottomBanner()
    {
        IronSource.Agent.displayBanner();
    }

    /// <summary>
    /// バナー広告を非表示
    /// </summary>
    public static void HideBottomBanner()
    {
        IronSource.Agent.hideBanner();
    }

    //--Admobバナー
    public static void ShowAdXBottomBanner()
    {
        // Hides and then shows the same view. Both calls need bannerView to have been assigned by
        // RequestBottomBanner.
        HideAdXBottomBanner();
        bannerView.Show();
    }

    //--Admobバナー
    public static void HideAdXBottomBanner()
    {
        bannerView.Hide();
    }

    /// <summary>
    /// 広告初期化
    /// </summary>
    private void CompanyAdInit()
    {
        // The three values are passed to registerInline in this order. The third is also the spot
        // ID used for start and show below.
        string iconSize = "YOUR_IMOBILE_PUBLISHER_ID";
        string bannerSize = "YOUR_IMOBILE_MEDIA_ID";
        string interstitialSize = "YOUR_IMOBILE_BANNER_SPOT_ID";

        IMobileSdkAdsUnityPlugin.registerInline(iconSize, bannerSize, interstitialSize);
        IMobileSdkAdsUnityPlugin.start(interstitialSize);

        // Shows the inline spot as an overlap ad, centred at the bottom, and keeps the returned ID
        // in adViewId. The banner is hidden right after.
        adViewId = IMobileSdkAdsUnityPlugin.show(interstitialSize, IMobileSdkAdsUnityPlugin.AdType.Overlap, IMobileSdkAdsUnityPlugin.AdAlignPosition.Center, IMobileSdkAdsUnityPlugin.AdValignPosition.Bottom, true);
        // バナー広告は非表示にしておく
        HideCompanyBanner();

        // 動画広告用設定
        IMobileSdkAdsUnityPlugin.registerFullScreen("YOUR_IMOBILE_PUBLISHER_ID", "YOUR_IMOBILE_MEDIA_ID", "YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
        IMobileSdkAdsUnityPlugin.addObserver(gameObject.name);

        // 動画広告表示スポット
        IMobileSdkAdsUnityPlugin.start("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
    }

    /// <summary>
    /// バナー広告の非表示
    /// </summary>
    public static void HideCompanyBanner()
    {
        IMobileSdkAdsUnityPlugin.setVisibility(adViewId, false);
    }

    /// <summary>
    /// バナー広告の表示
    /// </summary>
    public static void ShowCompanyBanner()
    {
        IMobileSdkAdsUnityPlugin.setVisibility(adViewId, true);
    }

    /// <summary>
    /// 広告画面の表示
    /// </summary>
    public static void ShowCompanyAd()
    {
        // Routes through the spot check in imobileSdkAdsSpotDidReady. The ID passed here always
        // matches, so the full-screen spot is shown.
        imobileSdkAdsSpotDidReady("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
    }

    /// <summary>
    /// 指定スポットの広告を表示
    /// </summary>
    private static void imobileSdkAdsSpotDidReady(string spotId)
    {
        // Any other spot ID is ignored.
        if (spotId == "YOUR_IMOBILE_FULLSCREEN_SPOT_ID")
        {
            IMobileSdkAdsUnityPlugin.show("YOUR_IMOBILE_FULLSCREEN_SPOT_ID");
        }
    }

    /// <summary>
    /// アプリが開かれてる状態から閉じる（中断・一時停止）
    /// </summary>
    private void OnApplicationPause(bool isPaused)
    {
        // Every pause and resume is forwarded to IronSource before the UserData bookkeeping,
        // including the resume that returns early below.
        IronSource.Agent.onApplicationPause(isPaused);

        // Pausing sets the "pause" flag. Resuming increments PausedCount, unless the "Twetter"
        // flag is set, in which case only that flag is cleared.
        if (isPaused)
        {
            // 中断の記録
            UserData.SetFlag("pause", true);
            Debug.Log("<color=red>onPause</color>");
        }
        else
        {
            // 中断中にTwetterシェアをした場合はカウントしない
            if (UserData.GetFlag("Twetter"))
            {
                // Twetterフラグをfalseにする
                UserData.SetFlag("Twetter", false);
                // Skips the count for exactly one resume, because the flag is cleared first.
                // Example: PausedCount is 3; a share and resume leaves it at 3, and a later plain
                // resume makes it 4.
                return;
            }

            // 中断の回数を増やす
            int pausedCount = UserData.GetInt("PausedCount");
            pausedCount++;

            // 増やした中断回数を登録
            UserData.SetInt("PausedCount", pausedCount);
        }
    }

    public static void Check()
    {
        switch( Application.internetReachability )
        {
        case NetworkReachability.NotReachable:
            break;
            
        case NetworkReachability.ReachableViaCarrierDataNetwork:
            break;
            
        case NetworkReachability.ReachableViaLocalAreaNetwork:
            break;
        }
    }
}
