// Stand-in for the AdMob SDK (GoogleMobileAds.Api): the banner keeps whether it is loaded and shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public bool loaded, shown;

        /// <summary>
        /// All three arguments are ignored here, whereas the SDK builds its banner view from them.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { }

        public void LoadAd(AdRequest request)
        {
            loaded = shown = true;
            Debug.Log("AdMob: banner loaded");
        }

        public void Show() { shown = true; }
        public void Hide() { shown = false; }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition { Top, Bottom }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }
}
