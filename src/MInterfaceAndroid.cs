/*
 * Connects the game's platform interface to the Android activity through Unity's Java interop.
 * Most overrides forward their arguments by method name to the current activity and return its
 * answer. The private wrappers catch and log any exception and return the type's default, so a
 * failed bridge call gives false, 0 or null instead of throwing. In the other direction,
 * InitInterface installs ExecuteCallBackMessage as the listener. That method reads a code and
 * message from each native string and routes them to the WeiXin, location or TouTiao handler
 * singletons. GetConfigureInfo stores the app version and loads configure.json in the background,
 * decrypting SDK ids into the shared game data that ExecuteInitSDK later passes to the native init
 * call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCenterSDK;

public class MInterfaceAndroid : MInterfaceDefault
{
    /// <summary>
    /// Every SDKCall wrapper targets this activity object, so all bridge calls go through the
    /// instance captured at construction.
    /// </summary>
    private AndroidJavaObject ActivityContext;
    /// <summary>
    /// Guards InitInterface so callback setup runs only once per instance.
    /// </summary>
    protected bool mInitDone = false;

    public MInterfaceAndroid()
    {
        if (ActivityContext == default)
        {
            // The activity is read from UnityPlayer's static currentActivity field. The using
            // block disposes only the class handle, while the activity reference stays in the
            // field.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                ActivityContext = jc.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }
    }

    /// <summary>
    /// Calls the named instance method with the given arguments. On any exception it logs and
    /// returns default(T): false, 0 or null. Callers therefore cannot tell a failed call from a
    /// genuine false or null result.
    /// </summary>
    private T SDKCall<T>(string method, params object[] param)
    {
        try
        {
            return ActivityContext.Call<T>(method, param);
        }
        catch (Exception ex)
        {
            Debug.LogError("[MagicSDK]" + ex);
        }
        return default;
    }

    /// <summary>
    /// Same as the generic wrapper but for methods with no return value, so a failure is only
    /// logged.
    /// </summary>
    private void SDKCall(string method, params object[] param)
    {
        try
        {
            ActivityContext.Call(method, param);
        }
        catch (Exception ex)
        {
            Debug.LogError("[MagicSDK]" + ex);
        }
    }

    /// <summary>
    /// Uses CallStatic on the same activity object, with the same log-and-default handling as the
    /// instance wrapper.
    /// </summary>
    private T SDKCallStatic<T>(string method, params object[] param)
    {
        try
        {
            return ActivityContext.CallStatic<T>(method, param);
        }
        catch (Exception ex)
        {
            Debug.LogError("[MagicSDK]" + ex);
        }
        return default;
    }

    private void SDKCallStatic(string method, params object[] param)
    {
        try
        {
            ActivityContext.CallStatic(method, param);
        }
        catch (Exception ex)
        {
            Debug.LogError("[MagicSDK]" + ex);
        }
    }

    /// <summary>
    /// The first call sets up callbacks and hands mCallback to InitParameter, which then decides
    /// when it fires. Later calls invoke mCallback with true right away. Both paths return true.
    /// </summary>
    public override bool InitInterface(Action<bool> mCallback)
    {
        if (mInitDone == false)
        {
            // The flag is set before setup, so a nested call made during setup takes the else
            // branch instead of initializing twice.
            mInitDone = true;

            //回调处理函数
            MCallbackManager.InitCallback();
            // Native messages delivered through this handler end up in ExecuteCallBackMessage.
            OnListenerCallBack = new CallbackHandler(ExecuteCallBackMessage);
            MInterfaceCommon.mInstance.InitParameter(mCallback);
        }
        else
        {
            mCallback?.Invoke(true);
        }

        return true;
    }

    private void ExecuteCallBackMessage(string result)
    {
        // The parsed message must contain both "code" and "msg". The dictionary indexer throws
        // KeyNotFoundException if either is missing, and Convert.ToInt32 throws FormatException if
        // the code is not numeric.
        Dictionary<string, string> sResult = result.StringToDictionary();
        int sCode = Convert.ToInt32(sResult["code"]);
        string sMessage = sResult["msg"];

        // Codes not listed here are ignored. For example, a message with code 14 reaches
        // OnLoginFail, which reports "error" to the WeiXin handler, while code 12 forwards the
        // message text itself as the login state.
        switch (sCode)
        {
            case 4:
                OnDownloadCancel(sMessage);
                break;

            case 12:
                OnLoginSuccess(sMessage);
                break;
            case 13:
            case 14:
            case 15:
            case 16:
                OnLoginFail(sMessage);
                break;

            case 27:
                OnOpenShopHandler(sMessage);
                break;

            case 29:
                ActivityOnRestart();
                break;

            case 45:
            case 46:
                OnShareHandler(sMessage);
                break;

            case 47:
                OnLocationSuccess(sMessage);
                break;
            case 48:
                OnLocationFail(sMessage);
                break;

            case 49:
            case 50:
                OnLoadVideoAdsHandler(sMessage);
                break;

            case 51:
            case 52:
                OnPlayVideoAdsHandler(sMessage);
                break;
        }
    }

    private void ActivityOnRestart()
    {
    }

    /// <summary>
    /// An empty or null message is dropped. Otherwise the raw message becomes the WeiXin login
    /// state.
    /// </summary>
    private void OnLoginSuccess(string mMessage)
    {
        if (string.IsNullOrEmpty(mMessage))
        {
            return;
        }
        MHandlerWeiXin.getInstance().From_GetWeiXinLoginState(mMessage);
    }

    /// <summary>
    /// The message text is only checked for emptiness, never forwarded. The handler always receives
    /// the fixed string "error", and an empty message produces no report at all.
    /// </summary>
    private void OnLoginFail(string mMessage)
    {
        if (string.IsNullOrEmpty(mMessage))
        {
            return;
        }
        MHandlerWeiXin.getInstance().From_GetWeiXinLoginState("error");
    }

    private void OnDownloadCancel(string mMessage)
    {
        if (string.IsNullOrEmpty(mMessage))
        {
            return;
        }
    }
    /// <summary>
    /// Success and failure both call the same method with the raw message. The location handler
    /// gets no separate flag, so it can tell the two apart only from the message content.
    /// </summary>
    private void OnLocationSuccess(string mMessage)
    {
        MHandlerLocation.getInstance().From_GetStartLocationState(mMessage);
    }

    private void OnLocationFail(string mMessage)
    {
        MHandlerLocation.getInstance().From_GetStartLocationState(mMessage);
    }

    /// <summary>
    /// Codes 49 and 50 both land here. The message is logged and then passed unchanged to the
    /// TouTiao handler.
    /// </summary>
    private void OnLoadVideoAdsHandler(string mMessage)
    {
        Debug.LogFormat("[MagicSDK]OnLoadVideoAdsHandler {0}", mMessage);
        MHandlerTouTiao.getInstance().From_GetLoadVideoAdsState(mMessage);
    }

    /// <summary>
    /// Codes 51 and 52 both land here and are forwarded unchanged.
    /// </summary>
    private void OnPlayVideoAdsHandler(string mMessage)
    {
        MHandlerTouTiao.getInstance().From_GetPlayVideoAdsState(mMessage);
    }

    /// <summary>
    /// Codes 45 and 46 both land here, with no check for an empty message.
    /// </summary>
    private void OnShareHandler(string mMessage)
    {
        MHandlerWeiXin.getInstance().From_GetWeiXinShareState(mMessage);
    }

    private void OnOpenShopHandler(string mMessage)
    {
    }

    /// <summary>
    /// Passes five MGameData values, in a fixed order, to the native CallInitSDK. These are
    /// whatever GetConfigureInfo's download callback has stored by the time of the call, or the
    /// fields' earlier contents if it has not run. The TouTiao controller is initialized
    /// afterwards.
    /// </summary>
    public override void ExecuteInitSDK()
    {
        SDKCall("CallInitSDK",
            MGlobalDefine.getInstance().MGameData.WeiXin_AppID,
            MGlobalDefine.getInstance().MGameData.WeiXin_AppSecret,
            MGlobalDefine.getInstance().MGameData.QQ_AppID,
           MGlobalDefine.getInstance().MGameData.TouTiao_AppID,
           MGlobalDefine.getInstance().MGameData.TouTiao_AppName
            );
        
        //初始化穿山甲SDK
        MSingletonBehaviour<TouTiaoController>.GetInstance().TouTiaoSDKInit();
    }

    /// <summary>
    /// Kept in fields so the delegate and the latest response body or error text stay reachable
    /// after GetConfigureInfo returns.
    /// </summary>
    private System.Action<UnityEngine.Networking.UnityWebRequest, string> getConfigure_Action;
    private string getConfigure_result;
    public override bool GetConfigureInfo()
    {
        // The version is read synchronously from the native side. If the bridge fails, 0 and null
        // are stored.
        int sLocal_VersionCode = SDKCall<int>("GetSysVersionCode");
        string sLocal_VersionName = SDKCall<string>("GetSysVersionName");

        MGlobalDefine.getInstance().MGameData.Local_VersionCode = sLocal_VersionCode;
        MGlobalDefine.getInstance().MGameData.Local_VersionName = sLocal_VersionName;
        UnityEngine.Debug.LogFormat("[MagicSDK]Local-> VersionCode:{0}", MGlobalDefine.getInstance().MGameData.Local_VersionCode);
        UnityEngine.Debug.LogFormat("[MagicSDK]Local-> VersionName:{0}", MGlobalDefine.getInstance().MGameData.Local_VersionName);

        // Runs when the request finishes. A null error means the body can be read.
        getConfigure_Action = new Action<UnityEngine.Networking.UnityWebRequest, string>((w3, error) =>
        {
            if (error == null)
            {
                try
                {
                    getConfigure_result = w3.downloadHandler.text;
                    // JsonUtility fills VarConfigure by field name, and each value is decrypted
                    // before it is stored. If an exception occurs partway through, fields already
                    // assigned keep their new values and the remaining ones keep their old values.
                    VarConfigure sConfigure = JsonUtility.FromJson<VarConfigure>(getConfigure_result);
                    MGlobalDefine.getInstance().MGameData.HealthGame = sConfigure.HealthGame.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.Copyrights = sConfigure.Copyrights.FileDecrypt();

                    //第三方SDK
                    MGlobalDefine.getInstance().MGameData.WeiXin_AppID = sConfigure.WXAppID.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.WeiXin_AppSecret = sConfigure.WXAppSecret.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.QQ_AppID = sConfigure.QQAppID.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppID = sConfigure.TTAppID.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.TouTiao_AppName = sConfigure.TTAppName.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.TouTiao_Banner = sConfigure.TTBannerAd.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.TouTiao_Interaction = sConfigure.TTInteractionAd.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.TouTiao_RewardVideo1 = sConfigure.TTRewardVideoAd1.FileDecrypt();
                    MGlobalDefine.getInstance().MGameData.TouTiao_RewardVideo2 = sConfigure.TTRewardVideoAd2.FileDecrypt();
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError("[MagicSDK]Decode Error: " + e.Message);
                }
            }
            else
            {
                // On failure the error text replaces the response body in getConfigure_result.
                getConfigure_result = w3.error;
                UnityEngine.Debug.LogError("[MagicSDK]JSON错误，Configure.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
            }
        });

        // Loads configure.json from the streaming-assets path as a coroutine. This method returns
        // true at once, before any value has arrived.
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(MPlatformPathUtils.GetStreamPath() + "configure.json", getConfigure_Action));
        return true;
    }

    public override bool ExecuteUpdateApp(string downURL, string downName)
    {
        // The "Download" mode string and the trailing 1 are passed to the native updater as they
        // are.
        SDKCall("RunCheckUpdate", "Download", downURL, downName, 1);
        return true;
    }

    public override bool CheckDirectory(bool automk)
    {
        // The native result is inverted, so this returns true when CheckFirstRunApk returns false.
        // A failed bridge call yields false, which becomes true here.
        return !SDKCall<bool>("CheckFirstRunApk", automk, "mcBusiness");
    }

    public override bool CheckFirstStartup()
    {
        // The same check with automk set to false.
        return CheckDirectory(false);
    }

    public override bool ExecuteSaveLoginInfo()
    {
        // The argument order is key, remember flag, login name, password. ExecuteReadLoginInfo
        // reads the values back with the same "mcBusiness" key.
        SDKCall("SaveLoginInfo",
                "mcBusiness",
                MCallSDKData.getInstance().PlayerInfo.Rememb,
                MCallSDKData.getInstance().PlayerInfo.LoginName,
                MCallSDKData.getInstance().PlayerInfo.LoginPwd
               );
        return true;
    }

    public override bool ExecuteReadLoginInfo()
    {
        // Each field is read in its own bridge call. A failed read leaves 0 or null in that field
        // without stopping the others.
        MCallSDKData.getInstance().PlayerInfo.Rememb = SDKCall<int>("GetLoginRemember", "mcBusiness");
        MCallSDKData.getInstance().PlayerInfo.LoginName = SDKCall<string>("GetLoginUser", "mcBusiness");
        MCallSDKData.getInstance().PlayerInfo.LoginPwd = SDKCall<string>("GetLoginPassword", "mcBusiness");
        return true;
    }

    public override string GetDeviceID()
    {
        return SDKCall<string>("GetDeviceID");
    }
    public override string GetSystemVersion()
    {
        return SDKCall<string>("GetSystemVersion");
    }

    public override string GetSystemModel()
    {
        return SDKCall<string>("GetSystemModel");
    }

    public override string GetDeviceBrand()
    {
        return SDKCall<string>("GetDeviceBrand");
    }

    public override bool ExecuteStartLocation()
    {
        return SDKCall<bool>("StartLocation");
    }

    public override bool ExecuteCheckActivity(string packageName)
    {
        // A null or empty package name returns false without calling the native side.
        if (string.IsNullOrEmpty(packageName) || packageName.Length == 0)
        {
            return false;
        }

        if (SDKCall<bool>("CheckActivity", packageName) == true)
        {
            return true;
        }
        return false;
    }

    public override bool CallFuncStatusBarEnable(bool mEnable, int mAlpha)
    {
        SDKCall("SetStatusBarEnable", mEnable, mAlpha);
        return true;
    }

    public override bool ExecuteScanQrcode()
    {
        return SDKCall<bool>("ScanQrcode");
    }

    public override void CopyToClipboard(string mText)
    {
        SDKCall("CopyTextToClipboard", mText);
    }

    public override string GetClipboardContent()
    {
        return SDKCall<string>("GetTextFromClipboard");
    }

    public override bool ExecuteCheckIsRoot()
    {
        return SDKCall<bool>("CheckIsRoot");
    }

    public override bool ExecuteCheckIsEmulator()
    {
        return SDKCall<bool>("CheckIsRunningInEmulator");
    }

    public override bool ExecuteCheckIsVirtual()
    {
        return SDKCall<bool>("CheckIsRunningInVirtualApk");
    }

    public override bool ExecuteCheckIsXposedExist()
    {
        return SDKCall<bool>("CheckIsXposedExist");
    }

    public override bool ExecuteCheckXposedExist()
    {
        return SDKCall<bool>("CheckXposedExistAndDisableIt");
    }

    public override bool ExecuteCheckIsBeingTraced()
    {
        return SDKCall<bool>("CheckIsBeingTracedByJava");
    }

    public override bool ExecuteCheckLightSensor()
    {
        return SDKCall<bool>("CheckLightSensorManager");
    }

    public override bool ExecuteNativeShare(int mShareStyle, string mFileName)
    {
        SDKCall("CallNativeShare", mShareStyle, mFileName);
        return true;
    }
    public override bool WXSDKLogin()
    {
        // The WeiXin methods pass 0 to CallUserLogin and CallUserLogout. The QQ methods pass 1,
        // and the generic ExecuteSDKLogin and ExecuteSDKLogout pass no argument.
        SDKCall("CallUserLogin", 0);
        return true;
    }
    public override bool WXSDKLogout()
    {
        SDKCall("CallUserLogout", 0);
        return true;
    }

    public override bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, string mShareURL, string mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName)
    {
        // The query is appended without escaping and assumes the URL has no query yet. For
        // example, mShareURL "share" with Sys_LineID 3, game 7 and room 12 becomes
        // "share?param1=3&param2=7&param3=12".
        SDKCall("CallShare",
            mSharePlatform,
            mShareType,
            mShareStyle,
            mShareURL + "?param1=" + MGlobalDefine.getInstance().MGameData.Sys_LineID + "&param2=" + mGameID + "&param3=" + mRoomID,
            mShareTitle,
            mShareDesc,
            mFileName
            );
        return true;
    }

    public override void WXSDKMiniProgram(string mUserName, string mPath, int mType)
    {
        SDKCall("CallWXMiniProgram",
            mUserName,
            mPath,
            mType
            );
    }

    public override bool QQSDKLogin()
    {
        SDKCall("CallUserLogin", 1);
        return true;
    }
    public override bool QQSDKLogout()
    {
        SDKCall("CallUserLogout", 1);
        return true;
    }

    public override bool ExecuteSDKLogin()
    {
        SDKCall("CallUserLogin");
        return true;
    }

    public override bool ExecuteSDKLogout()
    {
        SDKCall("CallUserLogout");
        return true;
    }

    public override bool ExecuteSDKExit()
    {
        SDKCall("CallExitGame");
        return true;
    }

    public override bool ExecuteLoadAds(int mAdPlatform, int mAdParam, string mAdUnitID, int mAdEvent)
    {
        // Returns the native bool. A bridge exception also yields false.
        return SDKCall<bool>("CallLoadAds",
            mAdPlatform,
            mAdParam,
            mAdUnitID,
            mAdEvent
            );
    }

    public override bool ExecuteShowAds(int mAdPlatform, int mAdParam, string mAdUnitID, int mAdEvent)
    {
        return SDKCall<bool>("CallShowAds",
            mAdPlatform,
            mAdParam,
            mAdUnitID,
            mAdEvent
            );
    }

    public override bool ExecuteCloseAds(int mAdPlatform, int mAdParam)
    {
        // Only the platform and parameter are sent. No unit id or event is needed to close.
        return SDKCall<bool>("CallCloseAds",
            mAdPlatform,
            mAdParam
            );
    }

    public override bool ExecuteGotoMarket()
    {
        return SDKCall<bool>("GotoMarket");
    }

    public override bool ExecuteSwichState(string mSwichType)
    {
        return false; 
    }

    public override bool TrackingInit(string appKey, string channelId)
    {
        // The tracking methods return the native result directly, which is false if the bridge
        // call throws.
        return SDKCall<bool>("TrackingInit", appKey, channelId);
    }

    public override bool TrackingRegister(string accountId)
    {
        return SDKCall<bool>("TrackingSetRegister", accountId);
    }

    public override bool TrackingLogin(string accountId)
    {
        return SDKCall<bool>("TrackingSetLogin", accountId);
    }

    public override bool TrackingPayment(string transactionId, string paymentType, string currencyType, float currencyAmount)
    {
        // The amount is forwarded as a float, while ExecuteBuy and ExecutePay use double prices.
        return SDKCall<bool>("TrackingSetPayment", transactionId, paymentType, currencyType, currencyAmount);
    }

    public override bool TrackingEvent(string eventName)
    {
        return SDKCall<bool>("TrackingSetEvent", eventName);
    }

    public override bool TrackingOrder(string transactionId, string currencyType, float currencyAmount)
    {
        return SDKCall<bool>("TrackingSetOrder", transactionId, currencyType, currencyAmount);
    }

    public override bool TrackingExit()
    {
        return SDKCall<bool>("TrackingExitSdk");
    }

    public override void ExecuteOnEvent(string eventID)
    {
        SDKCall("CallOnEvent", eventID);
    }

    public override void ExecuteOnEventObject(string eventID, Dictionary<string, object> data)
    {
        SDKCall("CallOnEventObject", eventID, data, null);
    }

    public override void ExecuteOnEventValue(string eventID, Dictionary<string, string> data, int duration)
    {
        // The dictionary and duration are passed straight into the Java call with no conversion.
        SDKCall("CallOnEventValue", eventID, data, duration);
    }

    public override void ExecuteOnProfileSignIn(string Provider, string playerID)
    {
        SDKCall("CallOnProfileSignIn", Provider, playerID);
    }

    public override void ExecuteOnProfileSignOff()
    {
        SDKCall("CallOnProfileSignOff");
    }

    public override void ExecuteStartLevel(string level)
    {
        SDKCall("CallStartLevel", level);
    }

    public override void ExecuteFailLevel(string level)
    {
        SDKCall("CallFailLevel", level, null, null);
    }

    public override void ExecuteFinishLevel(string level)
    {
        SDKCall("CallFinishLevel", level);
    }

    public override void ExecuteBuy(string item, int number, double price)
    {
        SDKCall("CallBuy", item, number, price);
    }

    public override void ExecutePay(double money, string item, int number, double price, int source)
    {
        // Five values are sent in this order: money, item, count, unit price, source.
        SDKCall("CallPay", money, item, number, price, source);
    }

    public override void ExecuteUse(string item, int number, double price)
    {
        SDKCall("CallUse", item, number, price);
    }

    public override void ExecuteBonusCoin(double coin, int trigger)
    {
        SDKCall("CallBonusCoin", coin, trigger);
    }

    public override void ExecuteBonusItem(string item, int num, double price, int trigger)
    {
        // The arguments go to the native CallBonusItem in this order: item, count, price, trigger.
        SDKCall("CallBonusItem", item, num, price, trigger);
    }

    public override void ExecuteSetPlayerLevel(int level)
    {
        SDKCall("CallSetPlayerLevel", level);
    }

    public override int SDKTestGetNum()
    {
        return 0;
    }

}
