/*
 * Static helpers, each returning one store or web address as a string. Every method except
 * PrivacyPolicyURL starts from an Android address and swaps in an iOS address only when
 * Initializer.platformMode reports iOS. That property's getter returns Android, so these methods
 * return their Android address. TitleManager opens the results with Application.OpenURL.
 */
using UnityEngine;

public class URL {
    /// <summary>
    /// The declared fallback and the Android branch hold the same string, so Auto and Editor modes
    /// also get the Android address. When changing an address, change both copies.
    /// </summary>
    public static string GetStoreURL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.icecastle";
        // platformMode is read through its getter on every call, so a change to that getter takes
        // effect here without any other edit.
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000001?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.icecastle";
        }
        return url;
    }

    /// <summary>
    /// Points to a developer page rather than a single app. TitleManager.OnClickOtherApp opens it
    /// after logging an analytics event.
    /// </summary>
    public static string OtherAppURL() {
        string url = "https://play.google.com/store/apps/developer?id=ExampleStudio";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/developer/example-studio/id0000000000?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/developer?id=ExampleStudio";
        }
        return url;
    }

    /// <summary>
    /// Same three-way choice as GetStoreURL, for another listing.
    /// </summary>
    public static string HelpTheCat7URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat7";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000002?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat7";
        }
        return url;
    }

    /// <summary>
    /// The iOS address is used only in iOS mode; both other branches give the Android string.
    /// </summary>
    public static string HelpTheCat6URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat6";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000003?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat6";
        }
        return url;
    }

    public static string HelpTheCat5URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat5";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000004?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat5";
        }
        return url;
    }

    public static string EscapeBakeryURL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.bakery";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000005?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.bakery";
        }
        return url;
    }

    /// <summary>
    /// Same pattern as the methods above; keep the fallback and the Android string identical.
    /// </summary>
    public static string HelpTheCat4URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat4";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000006?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat4";
        }
        return url;
    }

    public static string HelpTheCat3URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat3";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000007?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat3";
        }
        return url;
    }

    public static string HelpTheCat2URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat2";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000008?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat2";
        }
        return url;
    }

    /// <summary>
    /// TitleManager.OnClickBanner opens this address.
    /// </summary>
    public static string HelpTheCat1URL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat1";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000009?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cat1";
        }
        return url;
    }

    /// <summary>
    /// Same platform switch as the other listing methods.
    /// </summary>
    public static string CatHouseURL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cathouse";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000010?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.cathouse";
        }
        return url;
    }

    public static string YandereURL() {
        string url = "https://play.google.com/store/apps/details?id=com.example.escapegame.girl2";
        if(Initializer.platformMode == Initializer.PlatformMode.iOS) {
            url = "https://itunes.apple.com/jp/app/-/id0000000011?mt=8";
        }
        else if(Initializer.platformMode == Initializer.PlatformMode.Android) {
            url = "https://play.google.com/store/apps/details?id=com.example.escapegame.girl2";
        }
        return url;
    }

    /// <summary>
    /// The only method that ignores platformMode; the same page is returned on every platform.
    /// </summary>
    public static string PrivacyPolicyURL() {
        string url = "http://app-studio.example/privacy.html";
        return url;
    }

}
