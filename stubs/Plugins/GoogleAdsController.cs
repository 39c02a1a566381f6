// Stand-in for the AdMob ad controller. No ad service here: a load answers that no ad is
// available, nothing is shown, paid or rewarded.
using System;
using UnityEngine;

public class GoogleAdsController : MonoBehaviour
{
    public static string LoadRewardVal;
    public static string PlayRewardVal;

    public static void LoadGoogleAds(Action<string> callback, int param)
    {
        callback("No ad available");
    }

    public static void ShowGoogleAds(Action<string, int> callback, int param)
    {
        callback("No ad available", 0);
    }

    public static void CloseGoogleAds(Action<string> callback, int param)
    {
        callback(null);
    }

    public bool ShowRewardBasedVideo()
    {
        return false;
    }
}
