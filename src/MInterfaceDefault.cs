/*
 * Defines the calls that game code uses to reach native features (configuration, saved login,
 * device queries, sharing, third-party login, ads and statistics), and hands out one
 * platform-specific implementation through the static mInstance property. The property builds that
 * object lazily on first read. It picks MInterfaceAndroid on Android, MInterfaceIOS on iPhone and
 * MInterfaceWindows on any other runtime, and returns the same object from then on. Result strings
 * come back through OnListenerCallBack, which starts as a no-op. The iOS and Windows classes
 * replace it with their own dispatcher the first time InitInterface runs.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// MInterfaceCall 接口调用默认类
/// <para>提供SDK所有外部接口Public Method</para>
/// </summary>
public abstract class MInterfaceDefault
{
    /// <summary>
    /// Lock used only while _instance is first created. Because it is static readonly, it exists
    /// before any thread reads mInstance, so every racing thread locks the same object.
    /// </summary>
    private static readonly object _lockObject = new object();
    /// <summary>
    /// The one implementation chosen for this process. It is null until mInstance is first read,
    /// and this class never clears or replaces it afterwards.
    /// </summary>
    private static MInterfaceDefault _instance;

    /// <summary>
    /// Shape of a result message: one string carrying the whole payload, which the iOS class parses
    /// into key/value pairs with code and msg entries.
    /// </summary>
    public delegate void CallbackHandler(string data);

    /// <summary>
    /// Platform-selecting singleton accessor. Every caller gets the same subclass instance, so
    /// per-instance state such as the init flag and OnListenerCallBack is shared program-wide.
    /// </summary>
    public static MInterfaceDefault mInstance
    {
        get
        {
            // Unlocked first check: once the instance exists, later reads return it without taking
            // the lock.
            if (_instance == null)
            {
                // Serialises first creation, so two threads that both saw null cannot each
                // construct an implementation.
                lock (_lockObject)
                {
                    // Second check inside the lock: a thread that waited while another created the
                    // instance finds it set and skips building a second one, which would replace
                    // the first and lose its state.
                    if (_instance == null)
                    {
                        // Chosen from Application.platform at run time, not from the build target.
                        // Inside the Unity Editor the value is an editor platform, so even with an
                        // Android or iOS target the Editor gets MInterfaceWindows.
                        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
                        {
                            _instance = new MInterfaceAndroid();
                        }
                        else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
                        {
                            _instance = new MInterfaceIOS();
                        }
                        else
                        {
                            // Fallback for every runtime other than Android and iPhone, including
                            // the Editor and desktop players.
                            _instance = new MInterfaceWindows();
                        }
                    }
                }
            }
            // Returns the cached object; the platform check never runs again after the first call.
            return _instance;
        }
    }

    /// <summary>
    /// Public, reassignable handler for result strings. The empty default lets it be invoked before
    /// InitInterface without a NullReferenceException. Since it is a plain field, any code can
    /// overwrite it and the last assignment wins.
    /// </summary>
    public CallbackHandler OnListenerCallBack = (string data) =>
    {
    };

    /// <summary>
    /// Protected, so only subclasses can be constructed; outside code obtains the single instance
    /// through mInstance.
    /// </summary>
    protected MInterfaceDefault()
    {
    }

    /// <summary>
    /// One-time initialisation whose outcome is reported through mCallback, not the return value.
    /// The iOS class returns false and the Windows class returns true whether or not setup ran.
    /// Both call mCallback(true) at once when setup has already been done.
    /// </summary>
    public abstract bool InitInterface(Action<bool> mCallback);

    /// <summary>
    /// Has an empty body in both the iOS and Windows classes; their setup work happens in
    /// InitInterface.
    /// </summary>
    public abstract void ExecuteInitSDK();

    //------------------------------获取配置文件内容-------------------------------
    public abstract bool GetConfigureInfo();

    //------------------------------执行更新App-------------------------------
    public abstract bool ExecuteUpdateApp(string downURL, string downName);

    //------------------------------执行文件夹检测-------------------------------
    public abstract bool CheckDirectory(bool automk);

    //------------------------------执行文件检测-------------------------------
    public abstract bool CheckFirstStartup();

    //------------------------------执行保存账号密码-------------------------------
    public abstract bool ExecuteSaveLoginInfo();
    //------------------------------执行读取账号密码-------------------------------
    public abstract bool ExecuteReadLoginInfo();
    //------------------------------获取设备DeviceID-------------------------------
    public abstract string GetDeviceID();
    //------------------------------获取设备系统版本-------------------------------
    public abstract string GetSystemVersion();
    //------------------------------获取设备型号-------------------------------
    public abstract string GetSystemModel();
    //------------------------------获取设备品牌型号-------------------------------
    public abstract string GetDeviceBrand();
    //------------------------------开启地理位置-------------------------------
    public abstract bool ExecuteStartLocation();
    //------------------------------检测包名是否安装-------------------------------
    public abstract bool ExecuteCheckActivity(string packageName);
    //------------------------------状态栏显示与隐藏-------------------------------
    public abstract bool CallFuncStatusBarEnable(bool mEnable, int mAlpha);
    //------------------------------扫描二维码-------------------------------
    public abstract bool ExecuteScanQrcode();
    //------------------------------复制到剪切板-------------------------------
    public abstract void CopyToClipboard(string mText);
    //------------------------------获取剪切板内容-------------------------------
    public abstract string GetClipboardContent();
    //------------------------------校检是否ROOT-------------------------------
    public abstract bool ExecuteCheckIsRoot();
    //------------------------------校检是否模拟器-------------------------------
    public abstract bool ExecuteCheckIsEmulator();
    //------------------------------校检是否双开软件-------------------------------
    public abstract bool ExecuteCheckIsVirtual();
    //------------------------------校检是否常驻内存-------------------------------
    public abstract bool ExecuteCheckIsXposedExist();
    //------------------------------校检是否XP框架-------------------------------
    public abstract bool ExecuteCheckXposedExist();
    //------------------------------校检是否被调试-------------------------------
    public abstract bool ExecuteCheckIsBeingTraced();
    //------------------------------校检传感器是否在使用-------------------------------
    public abstract bool ExecuteCheckLightSensor();
    //------------------------------原生分享-------------------------------
    public abstract bool ExecuteNativeShare(int mShareStyle, String mFileName);
    //------------------------------微信登录-------------------------------
    public abstract bool WXSDKLogin();
    //------------------------------微信注销-------------------------------
    public abstract bool WXSDKLogout();
    //------------------------------微信分享-------------------------------
    public abstract bool WXSDKShare(int mSharePlatform, int mShareType, int mShareStyle, String mShareURL, String mShareTitle, string mShareDesc, string mGameID, string mRoomID, string mFileName);
    //------------------------------打开微信小程序-------------------------------
    public abstract void WXSDKMiniProgram(string mUserName, string mPath, int mType);
    //------------------------------QQ登录-------------------------------
    public abstract bool QQSDKLogin();
    //------------------------------QQ注销-------------------------------
    public abstract bool QQSDKLogout();
    //------------------------------SDK登录-------------------------------
    public abstract bool ExecuteSDKLogin();
    //------------------------------SDK注销-------------------------------
    public abstract bool ExecuteSDKLogout();
    //------------------------------SDK退出-------------------------------
    public abstract bool ExecuteSDKExit();
    //------------------------------加载广告-------------------------------
    public abstract bool ExecuteLoadAds(int mAdPlatform, int mAdParam, string mAdUnitID, int mAdEvent);
    //------------------------------展示广告-------------------------------
    public abstract bool ExecuteShowAds(int mAdPlatform, int mAdParam, string mAdUnitID, int mAdEvent);
    //------------------------------隐藏广告-------------------------------
    public abstract bool ExecuteCloseAds(int mAdPlatform, int mAdParam);
    //------------------------------GotoMarket-------------------------------
    public abstract bool ExecuteGotoMarket();
    //------------------------------SWICH-------------------------------
    public abstract bool ExecuteSwichState(String mSwichType);

    //------------------------------统计初始化-------------------------------
    public abstract bool TrackingInit(String appKey, String channelId);

    //------------------------------统计用户注册-------------------------------
    public abstract bool TrackingRegister(String accountId);

    //------------------------------统计用户登录-------------------------------
    public abstract bool TrackingLogin(String accountId);

    //------------------------------统计用户支付-------------------------------
    public abstract bool TrackingPayment(String transactionId, String paymentType, String currencyType, Single currencyAmount);

    //------------------------------统计用户事件-------------------------------
    public abstract bool TrackingEvent(String eventName);

    //------------------------------统计用户订单-------------------------------
    public abstract bool TrackingOrder(String transactionId, String currencyType, Single currencyAmount);

    //------------------------------统计用户退出-------------------------------
    public abstract bool TrackingExit();




    //------------------------------统计${onEvent}----------------------
    public abstract void ExecuteOnEvent(String eventID);
    //------------------------------统计${onEventObject}----------------------
    public abstract void ExecuteOnEventObject(String eventID, Dictionary<String, Object> data);
    //------------------------------统计${onEventValue}----------------------
    public abstract void ExecuteOnEventValue(String eventID, Dictionary<String, String> data, Int32 duration);
    //------------------------------统计判断${onProfileSignIn}是哪个服的玩----------------------
    public abstract void ExecuteOnProfileSignIn(String Provider, String playerID);
    //------------------------------统计判断${onProfileSignOff}关闭----------------------
    public abstract void ExecuteOnProfileSignOff();

    //------------------------------统计${StartLevel}--------------
    public abstract void ExecuteStartLevel(String level);
    //------------------------------统计${FailLevel}--------------
    public abstract void ExecuteFailLevel(String level);
    //------------------------------统计${FinishLevel}--------------
    public abstract void ExecuteFinishLevel(String level);
    //------------------------------统计${Buy}--------------
    public abstract void ExecuteBuy(String item, Int32 number, Double price);
    //------------------------------统计${Pay}--------------
    public abstract void ExecutePay(Double money, String item, Int32 number, Double price, Int32 source);
    //------------------------------统计${Use}--------------
    public abstract void ExecuteUse(String item, Int32 number, Double price);
    //------------------------------统计${BonusCoin}--------------
    public abstract void ExecuteBonusCoin(Double coin, Int32 trigger);
    //------------------------------统计${BonusItem}--------------
    public abstract void ExecuteBonusItem(String item, Int32 num, Double price, Int32 trigger);
    //------------------------------统计${SetPlayerLevel}--------------
    public abstract void ExecuteSetPlayerLevel(Int32 level);


    //------------------------------SDK访问测试-------------------------------
    public abstract int SDKTestGetNum();
}
