/*
 * Implements the SDK calls for every runtime that is neither Android nor iPhone, including the
 * Unity Editor, and answers them inside Unity. Login, location, sharing and ad requests call
 * MHandlerWeiXin, MHandlerLocation and MHandlerTouTiao directly with fixed strings before
 * returning, so results arrive synchronously. InitInterface does the same one-time setup as the
 * iOS class, but the handler it installs ignores every message. GetConfigureInfo reads
 * configure.json as on iOS. The PlayerPrefs key mcBusiness acts as a first-run marker that
 * CheckFirstStartup reads and ExecuteSaveLoginInfo sets.
 */
using GameCenterSDK;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// MInterfaceCall 接口调用Windows类
/// <para>实现父类调用接口方法</para>
/// </summary>
public class MInterfaceWindows : MInterfaceDefault
{
    /// <summary>
    /// Guards InitInterface. It is set before setup runs, so later calls only report true to their
    /// callback.
    /// </summary>
    protected bool mInitDone = false;

    Action<UnityWebRequest, string> getConfigure_Action;
    String getConfigure_result;

    public MInterfaceWindows()
    {
    }

    public override bool InitInterface(Action<bool> mCallback)
    {
        if (mInitDone == false)
        {
            mInitDone = true;

            MCallbackManager.InitCallback();

            // The installed handler has an empty body, so strings sent to OnListenerCallBack after
            // initialisation are discarded.
            this.OnListenerCallBack = new CallbackHandler(this.ExecuteCallBackMessage);

            MInterfaceCommon.mInstance.InitParameter(mCallback);
        }
        else
        {
            if (mCallback != null) mCallback(true);
        }
        // Returns true on both the first and later calls; setup completion goes through mCallback.
        return true;
    }

    private void ExecuteCallBackMessage(string result)
    {

    }

    public override void ExecuteInitSDK()
    {
    }

    public override bool GetConfigureInfo()
    {
        getConfigure_Action = (UnityWebRequest w3, String error) =>
        {
            if (error == null)
            {
                try
                {
                    getConfigure_result = w3.downloadHandler.text;
                    VarConfigure configure = JsonUtility.FromJson<VarConfigure>(getConfigure_result);
                    MGlobalDefine.getInstance().MGameData.Local_VersionCode = Convert.ToInt32(configure.versionCode);
                    MGlobalDefine.getInstance().MGameData.Local_VersionName = configure.versionName;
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
                    Debug.LogError("[MagicSDK]Decode Error: " + ex.Message);
                }

                Debug.LogFormat("[MagicSDK]Local-> VersionCode:{0}", MGlobalDefine.getInstance().MGameData.Local_VersionCode);
                // SDK_Identifier is not written by this method, so it prints whatever value was
                // set elsewhere.
                Debug.LogFormat("[MagicSDK]Local-> SDK_Identifier: {0}", MGlobalDefine.getInstance().MGameData.SDK_Identifier);
                Debug.LogFormat("[MagicSDK]Local-> Copyrights: {0}", MGlobalDefine.getInstance().MGameData.Copyrights);
            }
            else
            {
                getConfigure_result = w3.error;
                Debug.LogError("[MagicSDK]JSON错误，Configure.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
            }
        };
        // The read finishes later, as on iOS; the true returned below comes before the file is
        // read.
        MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(MPlatformPathUtils.GetStreamPath() + "configure.json", getConfigure_Action));
        return true;
    }

    public override bool ExecuteUpdateApp(string downURL, string downName)
    {
        // Only logs an error and returns true; no URL is opened.
        Debug.LogError("[MagicSDK]执行下载更新版本！");
        return true;
    }

    public override bool CheckDirectory(bool automk)
    {
        // Query mode returns true when the mcBusiness key is absent. For example, on a fresh
        // install CheckFirstStartup returns true, and after ExecuteSaveLoginInfo has run once it
        // returns false.
        if (automk == false)
        {
            return PlayerPrefs.HasKey("mcBusiness") == false;
        }
        // Create mode writes the marker with value 1 only if it is missing, so repeated calls keep
        // the first value, and this path always returns false.
        if (PlayerPrefs.HasKey("mcBusiness") == false) PlayerPrefs.SetInt("mcBusiness", 1);
        return false;
    }

    public override bool CheckFirstStartup()
    {
        // First start means the mcBusiness marker has never been written.
        return this.CheckDirectory(false);
    }

    public override bool ExecuteSaveLoginInfo()
    {
        // Writes the first-run marker before saving, so once any login has been saved
        // CheckFirstStartup reports false.
        this.CheckDirectory(true);
        PlayerPrefs.SetInt("remember", MCallSDKData.getInstance().PlayerInfo.Rememb);
        PlayerPrefs.SetString("loginname", MCallSDKData.getInstance().PlayerInfo.LoginName);
        PlayerPrefs.SetString("password", MCallSDKData.getInstance().PlayerInfo.LoginPwd);
        return true;
    }

    public override bool ExecuteReadLoginInfo()
    {
        // Missing keys read as 0 and empty strings, the PlayerPrefs defaults.
        MCallSDKData.getInstance().PlayerInfo.Rememb = PlayerPrefs.GetInt("remember");
        MCallSDKData.getInstance().PlayerInfo.LoginName = PlayerPrefs.GetString("loginname");
        MCallSDKData.getInstance().PlayerInfo.LoginPwd = PlayerPrefs.GetString("password");
        return true;
    }

    /// <summary>
    /// Device getters return null here, as on iOS.
    /// </summary>
    public override String GetDeviceID()
    {
        return null;
    }

    public override String GetSystemVersion()
    {
        return null;
    }

    public override String GetSystemModel()
    {
        return null;
    }

    public override String GetDeviceBrand()
    {
        return null;
    }

    public override bool ExecuteStartLocation()
    {
        // A fixed string of key={value} pairs separated by semicolons goes straight to
        // MHandlerLocation, so the location result arrives before this method returns.
        string data = "longitude={100.000000};latitude={20.0000};city={示例市};adress={示例省示例市示例区示例路1号}";
        MHandlerLocation.getInstance().From_GetStartLocationState(data);
        return true;
    }

    public override bool ExecuteCheckActivity(string packageName)
    {
        // Treats any non-empty package name as installed; null or empty gives false.
        if (String.IsNullOrEmpty(packageName) || packageName.Length == 0) return false;
        return true;
    }

    public override bool CallFuncStatusBarEnable(bool mEnable, int mAlpha)
    {
        return true;
    }

    public override bool ExecuteScanQrcode()
    {
        return true;
    }

    public override void CopyToClipboard(string mText)
    {
    }

    public override String GetClipboardContent()
    {
        return null;
    }

    /// <summary>
    /// Each environment check from here through ExecuteCheckLightSensor reports false.
    /// </summary>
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
        return true;
    }

    public override bool WXSDKLogin()
    {
        Debug.Log("[MagicSDK]Windows WXSDKLogin");
        // Sends a fixed key={value} login payload, synchronously, to the same MHandlerWeiXin
        // method that the iOS class calls for successful logins.
        String _WeiXinData = "unionid={TEST_UNIONID_PLACEHOLDER};nickname={测试用户};sex={1};headimgurl={http://avatar.example/132}";
        MHandlerWeiXin.getInstance().From_GetWeiXinLoginState(_WeiXinData);
        return true;
    }

    public override bool WXSDKLogout()
    {
        return true;
    }

    public override bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, String mShareURL, String mShareTitle, String mShareDesc, String mGameID, String mRoomID, String mFileName)
    {
        // Always reports the share as "error", the same literal the iOS class sends for failed
        // logins.
        MHandlerWeiXin.getInstance().From_GetWeiXinShareState("error");
        return true;
    }

    public override void WXSDKMiniProgram(string mUserName, string mPath, int mType)
    {
    }

    public override bool QQSDKLogin()
    {
        return true;
    }

    public override bool QQSDKLogout()
    {
        return true;
    }

    public override bool ExecuteSDKLogin()
    {
        return true;
    }

    public override bool ExecuteSDKLogout()
    {
        return true;
    }

    public override bool ExecuteSDKExit()
    {
        return true;
    }

    public override bool ExecuteLoadAds(int mAdPlatform, int mAdParam, String mAdUnitID, int mAdEvent)
    {
        // Load requests always report "error" to MHandlerTouTiao before returning true.
        MHandlerTouTiao.getInstance().From_GetLoadVideoAdsState("error");
        return true;
    }

    public override bool ExecuteShowAds(int mAdPlatform, int mAdParam, String mAdUnitID, int mAdEvent)
    {
        // Show requests likewise report "error" synchronously.
        MHandlerTouTiao.getInstance().From_GetPlayVideoAdsState("error");
        return true;
    }

    public override bool ExecuteCloseAds(int mAdPlatform, int mAdParam)
    {
        return true;
    }

    public override bool ExecuteGotoMarket()
    {
        return true;
    }

    /// <summary>
    /// ExecuteSwichState and each Tracking method return false here, unlike the true returned by
    /// the login, share and ad overrides above.
    /// </summary>
    public override bool ExecuteSwichState(string mSwichType)
    {
        return false;
    }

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
    /// The statistics overrides from here through ExecuteSetPlayerLevel have empty bodies.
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

    public override int SDKTestGetNum()
    {
        // Returns 0 here and 1 in the iOS class.
        return 0;
    }
}
