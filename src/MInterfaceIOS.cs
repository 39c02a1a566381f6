/*
 * Implements the SDK calls for iPhone players, sending location, WeChat login, sharing and
 * mini-program requests to the MobSDK singleton and answering most other calls with false, null or
 * nothing. InitInterface runs its setup once: it calls MCallbackManager.InitCallback, points
 * OnListenerCallBack at ExecuteCallBackMessage and hands the caller's callback to
 * MInterfaceCommon. Result strings are then split into key/value pairs, and their numeric code
 * decides whether msg goes to MHandlerWeiXin, MHandlerLocation or MHandlerTouTiao.
 * GetConfigureInfo reads configure.json in a coroutine and fills MGlobalDefine's game data when
 * the read completes, while login details round-trip through PlayerPrefs.
 */
using GameCenterSDK;
using BraveRix;
using BraveRix.Mob;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// MInterfaceCall 接口调用IOS类
/// <para>实现父类调用接口方法</para>
/// </summary>
public class MInterfaceIOS : MInterfaceDefault
{
    /// <summary>
    /// Set on the first InitInterface call before any setup step runs. Every later call, including
    /// one made while that setup is still in progress, takes the else branch and only reports true
    /// to its callback.
    /// </summary>
    protected bool mInitDone = false;

    /// <summary>
    /// Completion handler given to WWWGetRequest, rebuilt on each GetConfigureInfo call. The lambda
    /// treats a null error string as success and anything else as failure.
    /// </summary>
    Action<UnityWebRequest, string> getConfigure_Action;
    /// <summary>
    /// Raw body of the last configure.json read on success, or the request's error text on failure.
    /// </summary>
    string getConfigure_result;

    public MInterfaceIOS()
    {
    }

    public override void ExecuteInitSDK()
    {
    }

    public override bool InitInterface(Action<bool> mCallback)
    {
        if (mInitDone == false)
        {
            mInitDone = true;

            MCallbackManager.InitCallback();

            // Replaces the base class's empty handler, so from here on every string sent to
            // OnListenerCallBack is parsed by ExecuteCallBackMessage.
            this.OnListenerCallBack = new CallbackHandler(this.ExecuteCallBackMessage);

            // On the first call the caller's callback travels on to InitParameter; this method
            // does not invoke it itself.
            MInterfaceCommon.mInstance.InitParameter(mCallback);
        }
        else
        {
            if (mCallback != null) mCallback(true);
        }
        return false;
    }

    private void ExecuteCallBackMessage(string result)
    {
        // The message must carry both code and msg keys, since the Dictionary indexers below throw
        // KeyNotFoundException when either is missing. Code must also be numeric text, or
        // Convert.ToInt32 throws FormatException.
        Dictionary<string, string> _result = MUtils.StringToDictionary(result);
        int code = Convert.ToInt32(_result["code"]);
        String msg = _result["msg"];

        // Routes by code, and each handler receives only msg, never the code. For example, code 12
        // with msg "abc" becomes OnLoginSuccess("abc"), while codes 49 and 50 both reach
        // OnLoadVideoAdsHandler, so that handler can tell success from failure only by msg. Codes
        // not listed fall to default and are dropped.
        switch (code)
        {
            //登录
            case 12: //成功
                this.OnLoginSuccess(msg);
                break;
            //失败
            case 13: //错误
            // Codes 13 to 16 fall through to one failure path, so the particular reason is not
            // passed on.
            case 14: //参数错误
            case 15: //客户端未安装
            case 16: //客户端限制
                this.OnLoginFail(msg);
                break;
            case 4: //取消
                this.OnDownloadCancel(msg);
                break;

            case 47: //定位成功
                this.OnLocationSuccess(msg);
                break;
            case 48: //定位失败
                this.OnLocationFail(msg);
                break;

            case 49: //加载视频成功
            case 50: //加载视频失败
                this.OnLoadVideoAdsHandler(msg);
                break;
            case 51: //播放视频成功
            case 52: //播放视频错误
                this.OnPlayVideoAdsHandler(msg);
                break;

            default:
                break;
        }
    }

    #region 回调方法
    private void OnLoginSuccess(String mMessage)
    {
        // A null or empty msg is dropped even on success; otherwise the whole msg is passed on
        // unchanged as the login result.
        if (String.IsNullOrEmpty(mMessage) == true) return;
        MHandlerWeiXin.getInstance().From_GetWeiXinLoginState(mMessage);
    }

    private void OnLoginFail(String mMessage)
    {
        // Forwards the literal "error" instead of msg, and only when msg is non-empty; a failure
        // with an empty msg reaches no handler.
        if (String.IsNullOrEmpty(mMessage) == true) return;
        MHandlerWeiXin.getInstance().From_GetWeiXinLoginState("error");
    }

    private void OnDownloadCancel(String mMessage)
    {
        if (String.IsNullOrEmpty(mMessage) == true) return;
    }

    private void OnLocationSuccess(String mMessage)
    {
        // No empty check here: success and failure (codes 47 and 48) both pass msg unchanged to
        // the same method.
        MHandlerLocation.getInstance().From_GetStartLocationState(mMessage);
    }

    private void OnLocationFail(String mMessage)
    {
        MHandlerLocation.getInstance().From_GetStartLocationState(mMessage);
    }

    private void OnLoadVideoAdsHandler(String mMessage)
    {
        // Load success and failure (codes 49 and 50) share this path; play results (51 and 52)
        // likewise share the next one.
        MHandlerTouTiao.getInstance().From_GetLoadVideoAdsState(mMessage);
    }

    private void OnPlayVideoAdsHandler(String mMessage)
    {
        MHandlerTouTiao.getInstance().From_GetPlayVideoAdsState(mMessage);
    }
    #endregion

    public override bool GetConfigureInfo()
    {
        getConfigure_Action = (UnityWebRequest w3, String error) =>
        {
            if (error == null)
            {
                try
                {
                    getConfigure_result = w3.downloadHandler.text;
                    // JsonUtility matches JSON keys to VarConfigure field names, so a missing key
                    // leaves that field at its default rather than failing.
                    VarConfigure configure = JsonUtility.FromJson<VarConfigure>(getConfigure_result);
                    // Fields are assigned in order. If a conversion or decrypt step throws, the
                    // values above it are already stored and those below keep their earlier
                    // contents. For example, if versionCode cannot be converted, the throw happens
                    // here and no MGameData field changes.
                    MGlobalDefine.getInstance().MGameData.Local_VersionCode = Convert.ToInt32(configure.versionCode);
                    MGlobalDefine.getInstance().MGameData.Local_VersionName = configure.versionName;
                    // Every value from here down passes through MUtils.FileDecrypt before being
                    // stored; versionName above is stored as read.
                    MGlobalDefine.getInstance().MGameData.HealthGame = MUtils.FileDecrypt(configure.HealthGame);
                    MGlobalDefine.getInstance().MGameData.Copyrights = MUtils.FileDecrypt(configure.Copyrights);
                    MGlobalDefine.getInstance().MGameData.WeiXin_AppID = MUtils.FileDecrypt(configure.WXAppID);
                    MGlobalDefine.getInstance().MGameData.WeiXin_AppSecret = MUtils.FileDecrypt(configure.WXAppSecret);
                    MGlobalDefine.getInstance().MGameData.QQ_AppID = MUtils.FileDecrypt(configure.QQAppID);
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppID = MUtils.FileDecrypt(configure.TTAppID);
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppName = MUtils.FileDecrypt(configure.TTAppName);
                    MGlobalDefine.getInstance().MGameData.TouTiao_Banner = MUtils.FileDecrypt(configure.TTBannerAd);
                    MGlobalDefine.getInstance().MGameData.TouTiao_Interaction = MUtils.FileDecrypt(configure.TTInteractionAd);
                    MGlobalDefine.getInstance().MGameData.TouTiao_RewardVideo1 = MUtils.FileDecrypt(configure.TTRewardVideoAd1);
                    MGlobalDefine.getInstance().MGameData.TouTiao_RewardVideo2 = MUtils.FileDecrypt(configure.TTRewardVideoAd2);
                }
                catch (Exception ex)
                {
                    // A parse or decrypt failure is only logged, with no retry and no signal to
                    // the caller.
                    Debug.LogError("[MagicSDK]Decode Error: " + ex.Message);
                }
            }
            else
            {
                // A failed request stores its error text and logs the URL, leaving MGameData
                // untouched.
                getConfigure_result = w3.error;
                Debug.LogError("[MagicSDK]JSON错误，Configure.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
            }
        };
        // Starts the read and returns at once; the lambda runs later, so MGameData is not filled
        // yet when GetConfigureInfo returns false.
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(MPlatformPathUtils.GetStreamPath() + "configure.json", getConfigure_Action));

        return false;
    }

    public override bool ExecuteUpdateApp(string downURL, string downName)
    {
        // Hands downURL to the operating system to open, then returns false.
        Application.OpenURL(downURL);
        return false;
    }

    public override bool CheckDirectory(bool automk)
    {
        return false;
    }

    public override bool CheckFirstStartup()
    {
        return false;
    }

    public override bool ExecuteSaveLoginInfo()
    {
        // The keys remember, loginname and password must match those read in ExecuteReadLoginInfo;
        // renaming one side makes the other read defaults.
        PlayerPrefs.SetInt("remember", MCallSDKData.getInstance().PlayerInfo.Rememb);
        PlayerPrefs.SetString("loginname", MCallSDKData.getInstance().PlayerInfo.LoginName);
        PlayerPrefs.SetString("password", MCallSDKData.getInstance().PlayerInfo.LoginPwd);
        return true;
    }

    public override bool ExecuteReadLoginInfo()
    {
        // Missing keys read back as PlayerPrefs defaults: 0 for remember and an empty string for
        // the name and password. A fresh install therefore yields an empty PlayerInfo rather than
        // an error.
        MCallSDKData.getInstance().PlayerInfo.Rememb = PlayerPrefs.GetInt("remember");
        MCallSDKData.getInstance().PlayerInfo.LoginName = PlayerPrefs.GetString("loginname");
        MCallSDKData.getInstance().PlayerInfo.LoginPwd = PlayerPrefs.GetString("password");
        return true;
    }

    public override string GetDeviceID()
    {
        // The device getters return null on iOS, so callers must handle null.
        return null;
    }

    public override string GetSystemVersion()
    {
        return null;
    }

    public override string GetSystemModel()
    {
        return null;
    }

    public override string GetDeviceBrand()
    {
        return null;
    }

    public override bool ExecuteStartLocation()
    {
        // Starts location through MobSDK and returns false without waiting; ExecuteCallBackMessage
        // forwards codes 47 and 48 to MHandlerLocation.
        UnityMonoSingleton<MobSDK>.Instance.StartLocation();
        return false;
    }

    public override bool ExecuteCheckActivity(string packageName)
    {
        return false;
    }

    public override bool CallFuncStatusBarEnable(bool mEnable, int mAlpha)
    {
        return false;
    }

    public override bool ExecuteScanQrcode()
    {
        return false;
    }

    public override void CopyToClipboard(string mText)
    {
        Debug.Log("[MagicSDK]OnClickEvent >>>>>>> CopyToClipboard");
    }

    public override string GetClipboardContent()
    {
        Debug.Log("[MagicSDK]OnClickEvent >>>>>>> GetClipboardContent");
        return null;
    }

    public override bool ExecuteCheckIsRoot()
    {
        return false;
    }

    public override bool ExecuteCheckIsEmulator()
    {
        return false;
    }

    public override bool ExecuteCheckIsVirtual()
    {
        return false;
    }

    public override bool ExecuteCheckIsXposedExist()
    {
        return false;
    }

    public override bool ExecuteCheckXposedExist()
    {
        return false;
    }

    public override bool ExecuteCheckIsBeingTraced()
    {
        return false;
    }

    public override bool ExecuteCheckLightSensor()
    {
        return false;
    }

    public override bool ExecuteNativeShare(int mShareStyle, String mFileName)
    {
        return false;
    }

    public override bool WXSDKLogin()
    {
        // Starts authorisation through MobSDK and returns false without waiting;
        // ExecuteCallBackMessage forwards login codes 12 to 16 to MHandlerWeiXin.
        UnityMonoSingleton<MobSDK>.Instance.Authorize();
        return false;
    }

    public override bool WXSDKLogout()
    {
        return false;
    }

    public override bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, String mShareURL, String mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName)
    {
        // mShareStyle 0 shares a link card; any other value shares only the image named by
        // mFileName.
        if (mShareStyle == 0)
        {
            //分享新闻消息
            String WX_ShareUrl = MGlobalDefine.getInstance().MGameData.Net_SharingLinks + "?param1=" + MGlobalDefine.getInstance().MGameData.Sys_LineID + "&param2=" + mGameID + "&param3=" + mRoomID;
            cn.sharesdk.unity3d.ShareContent content = UnityMonoSingleton<MobSDK>.Instance.StructureShareContent(mShareTitle, mShareDesc, mFileName, WX_ShareUrl);
            // mShareType 0 targets a WeChat chat and 1 targets WeChat Moments. Any other value
            // builds the content but shares nothing, and the method still returns false.
            if (mShareType == 0)
            {
                UnityMonoSingleton<MobSDK>.Instance.ExecuteShareContent(cn.sharesdk.unity3d.PlatformType.WeChat, content);
            }
            else if (mShareType == 1)
            {
                UnityMonoSingleton<MobSDK>.Instance.ExecuteShareContent(cn.sharesdk.unity3d.PlatformType.WeChatMoments, content);
            }
        }
        else
        {
            //分享纯图片
            cn.sharesdk.unity3d.ShareContent content = UnityMonoSingleton<MobSDK>.Instance.StructureShareImgContent(mFileName);
            if (mShareType == 0)
            {
                UnityMonoSingleton<MobSDK>.Instance.ExecuteShareContent(cn.sharesdk.unity3d.PlatformType.WeChat, content);
            }
            else if (mShareType == 1)
            {
                UnityMonoSingleton<MobSDK>.Instance.ExecuteShareContent(cn.sharesdk.unity3d.PlatformType.WeChatMoments, content);
            }
        }
        return false;
    }

    public override void WXSDKMiniProgram(string mUserName, string mPath, int mType)
    {
        UnityMonoSingleton<MobSDK>.Instance.OpenWeChatMiniProgram(mUserName, mPath);
    }

    public override bool QQSDKLogin()
    {
        return false;
    }

    public override bool QQSDKLogout()
    {
        return false;
    }

    public override bool ExecuteSDKLogin()
    {
        return false;
    }

    public override bool ExecuteSDKLogout()
    {
        return false;
    }

    public override bool ExecuteSDKExit()
    {
        return false;
    }

    public override bool ExecuteLoadAds(int mAdPlatform, int mAdParam, String mAdUnitID, int mAdEvent)
    {
        Debug.Log("[MagicSDK]OnClickEvent >>>>>>> ExecuteLoadVideoAds");
        return false;
    }

    public override bool ExecuteShowAds(int mAdPlatform, int mAdParam, String mAdUnitID, int mAdEvent)
    {
        Debug.Log("[MagicSDK]OnClickEvent >>>>>>> ExecuteLoadVideoAds");
        return false;
    }

    public override bool ExecuteCloseAds(int mAdPlatform, int mAdParam)
    {
        return false;
    }

    public override bool ExecuteGotoMarket()
    {
        return false;
    }

    public override bool ExecuteSwichState(string mSwichType)
    {
        return false;
    }

    /// <summary>
    /// Each Tracking method below returns false with no other effect on iOS.
    /// </summary>
    public override bool TrackingInit(string appKey, string channelId)
    {
        return false;
    }

    public override bool TrackingRegister(String accountId)
    {
        return false;
    }

    public override bool TrackingLogin(String accountId)
    {
        return false;
    }

    public override bool TrackingPayment(string transactionId, string paymentType, String currencyType, Single currencyAmount)
    {
        return false;
    }

    public override bool TrackingEvent(string eventName)
    {
        return false;
    }

    public override bool TrackingOrder(string transactionId, String currencyType, Single currencyAmount)
    {
        return false;
    }

    public override bool TrackingExit()
    {
        return false;
    }

    /// <summary>
    /// The statistics overrides from here through ExecuteSetPlayerLevel have empty bodies, so these
    /// calls have no effect on iOS.
    /// </summary>
    public override void ExecuteOnEvent(String eventID)
    {
    }

    public override void ExecuteOnEventObject(String eventID, Dictionary<String, object> data)
    {
    }

    public override void ExecuteOnEventValue(String eventID, Dictionary<String, String> data, Int32 duration)
    {
    }

    public override void ExecuteOnProfileSignIn(string Provider, string playerID)
    {
    }

    public override void ExecuteOnProfileSignOff()
    {
    }

    public override void ExecuteStartLevel(String level)
    {
    }

    public override void ExecuteFailLevel(String level)
    {
    }
    public override void ExecuteFinishLevel(String level)
    {
    }
    public override void ExecuteBuy(String item, Int32 number, Double price)
    {
    }
    public override void ExecutePay(Double money, String item, Int32 number, Double price, Int32 source)
    {
    }
    public override void ExecuteUse(String item, Int32 number, Double price)
    {
    }
    public override void ExecuteBonusCoin(Double coin, Int32 trigger)
    {
    }
    public override void ExecuteBonusItem(String item, Int32 num, Double price, Int32 trigger)
    {
    }
    public override void ExecuteSetPlayerLevel(Int32 level)
    {
    }

    /// <summary>
    /// Returns 1 here and 0 in the Windows class, so the value shows which implementation mInstance
    /// chose.
    /// </summary>
    public override int SDKTestGetNum()
    {
        Debug.Log("[MagicSDK]>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>>");
        return 1;
    }
}
