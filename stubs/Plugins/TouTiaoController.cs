// Stand-in for the TouTiao (Pangle) ad controller. No ad service here: a load answers that no
// ad is available, nothing is shown, paid or rewarded.
using System;
using UnityEngine;

public class TouTiaoController : MonoBehaviour
{
    public static string LoadRewardVal;
    public static string PlayRewardVal;

    public static void LoadTouTiaoAds(Action<string> callback, int param, string adUnitId, int adEvent)
    {
        callback("No ad available");
    }

    public static void ShowTouTiaoAds(Action<string, int> callback, int param, string adUnitId, int adEvent)
    {
        callback("No ad available", 0);
    }

    public static void CloseTouTiaoAds(Action<string> callback, int param)
    {
        callback(null);
    }

    public void TouTiaoSDKInit()
    {
    }
}
