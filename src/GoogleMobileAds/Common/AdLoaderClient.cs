/*
 * IAdLoaderClient loads an ad from an AdRequest and reports the result only through its failure
 * and custom-template events, while ICustomNativeTemplateClient reads a loaded template's id,
 * asset names, text and image bytes and records clicks and impressions.
 */
using System;
using System.Collections.Generic;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }

    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();
        byte[] GetImageByteArray(string key);
        List<string> GetAvailableAssetNames();
        string GetText(string key);
        void PerformClick(string assetName);
        void RecordImpression();
    }
}
