// Stand-in for the i-mobile ad SDK: spots and views are kept by id with their visibility; nothing is shown.
using System.Collections.Generic;
using UnityEngine;

public class IMobileSdkAdsUnityPlugin
{
    public enum AdType { Banner, Overlap }
    public enum AdAlignPosition { Left, Center, Right }
    public enum AdValignPosition { Top, Middle, Bottom }

    public static Dictionary<int, bool> viewVisible = new Dictionary<int, bool>();
    public static List<string> shownSpots = new List<string>();

    public static void registerInline(string publisherId, string mediaId, string spotId) { Debug.Log("i-mobile: inline " + spotId); }
    public static void registerFullScreen(string publisherId, string mediaId, string spotId) { Debug.Log("i-mobile: full screen " + spotId); }
    /// <summary>
    /// start and addObserver do nothing here, whereas the SDK loads ads for the spot and sends
    /// callbacks to the named object.
    /// </summary>
    public static void start(string spotId) { }
    public static void addObserver(string gameObjectName) { }

    public static int show(string spotId, AdType adType, AdAlignPosition alignPosition, AdValignPosition valignPosition, bool sizeAdjust)
    {
        int viewId = viewVisible.Count + 1;
        viewVisible[viewId] = true;
        return viewId;
    }

    public static void show(string spotId) { shownSpots.Add(spotId); }

    public static void setVisibility(int viewId, bool visible) { viewVisible[viewId] = visible; }
}
