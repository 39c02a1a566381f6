/*
 * Runs the platform SDK's startup sequence and wraps SDK and shop-server calls behind one lazily
 * created singleton. InitParameter starts a coroutine that takes four steps in a fixed order:
 * external IP, then line ID and the version file built from it, then local config, then device
 * checks. Each step fires a request and polls a shared MGlobalDefine or MCallSDKData field once
 * per frame until it is filled. The login, share and location wrappers hand an MBaseState to
 * MCallSDKAPI by ref and poll its NetState the same way. The ad methods record the chosen agency
 * in MGameData.LoadAdsIndex, and later play and close calls read that value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using GameCenterSDK;

/// <summary>
/// 请求通用SDK接口类，主要实现的功能为通用的SDK接口请求功能。
/// </summary>
public sealed class MInterfaceCommon
{
	/// <summary>
	/// Counts failed polls of the IP step; once it passes 300, the request is re-sent and the count
	/// starts again from zero.
	/// </summary>
	private int countErrorOfGetProfile = 0;
	/// <summary>
	/// Failed-poll counter for the combined line-ID and version step. It is reset on success or on
	/// each re-request.
	/// </summary>
	private int countErrorOfGetVersion = 0;

	/// <summary>
	/// Guards the first creation of the singleton. _instance is volatile so a thread that skips the
	/// lock still sees a fully assigned instance.
	/// </summary>
	private static readonly object _lockObject = new object();
	/// <summary>
	/// 创建访问单体唯一实例
	/// </summary>
	private static volatile MInterfaceCommon _instance;

	/// <summary>
	/// Double-checked locking: the outer null test avoids taking the lock once the instance exists,
	/// and the inner test stops two threads that both passed the outer test from each creating an
	/// instance.
	/// </summary>
	public static MInterfaceCommon mInstance
	{
		get
		{
			if (_instance == null)
			{
				lock (_lockObject)
				{
					if (_instance == null)
					{
						_instance = new MInterfaceCommon();
					}
				}
			}
			return _instance;
		}
	}

	/**
	 * <summary>Constructor, 构造函数</summary>
	 */
	private MInterfaceCommon()
	{
		//API Singleton Pattern Constructor
	}

	/**
	 * <summary>构造VersionInfo实例对象  </summary>
	 */
	private VersionInfo _Version = new VersionInfo();

	/// <summary>
	/// <para>Description: 资源和配置初始化</para>
	/// </summary>
	public void InitParameter(Action<bool> mCallback)
	{
		// The caller's callback is wrapped and passed to the coroutine. Only a true value is ever
		// delivered, and only after all four steps complete.
		MCoroutineUtils.StartCoroutine(GetParameterCoroutine((bool isInitDone) =>
		{
			mCallback(isInitDone);
		}));
	}

	/// <summary>
	/// 获取启动参数的协程
	/// </summary>
	/// <param name="mAction"></param>
	/// <returns></returns>
	private IEnumerator GetParameterCoroutine(Action<bool> mAction)
	{
		// The steps below run in sequence because each one waits on the previous.
		// GetNetVersionInfo builds its URL from Sys_IPAddress, and IsInitSDKDone reads
		// Enable_AppStore, which the version file supplies.
		yield return new WaitForSeconds(0.05f);

		//获得外网IP地址
		yield return MCoroutineUtils.StartCoroutine(RoundGetProfile());

		//获得渠道包名参数
		yield return MCoroutineUtils.StartCoroutine(RoundGetLineID());

		//获取本地应用版本参数
		yield return MCoroutineUtils.StartCoroutine(RoundGetLocalConfig());

		//安全认证
		yield return MCoroutineUtils.StartCoroutine(RoundInitSDK());

		// This point is reached only after every polling loop has exited; no step has a timeout,
		// so a step that never completes holds the callback back indefinitely.
		if (mAction != null)
		{
			mAction(true);
		}
	}

	/// <summary>
	/// The request is fired once here. The loop then yields a frame per poll, and IsGetProfileDone
	/// may re-fire the request on its own.
	/// </summary>
	private IEnumerator RoundGetProfile()
	{
		GetProfileInformation();

		while (!IsGetProfileDone())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Success means Sys_IPAddress is non-empty, as written by the GetProfileInformation callback.
	/// The first poll runs in the same frame as the request, so at 60 frames per second the 301st
	/// failed poll, and the re-request, comes about five seconds later.
	/// </summary>
	private bool IsGetProfileDone()
	{
		bool isExit = false;
		if (string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Sys_IPAddress))
		{
			countErrorOfGetProfile++;
			// A re-request here does not cancel the earlier one. Whichever response arrives first
			// fills Sys_IPAddress.
			if (countErrorOfGetProfile > 300)
			{
				GetProfileInformation();
				countErrorOfGetProfile = 0;
			}
			isExit = false;
		}
		else
		{
			countErrorOfGetProfile = 0;
			isExit = true;
		}
		return isExit;
	}

	/// <summary>
	/// This step covers two chained requests: the line-ID file's callback starts the version
	/// request itself.
	/// </summary>
	private IEnumerator RoundGetLineID()
	{
		GetLineIDInformation();

		while (!IsGetLineIDDone())
		{
			yield return null;
		}
	}

	private bool IsGetLineIDDone()
	{
		bool isExit = false;
		// Both values must be present. Sys_LineID alone only shows the first request succeeded;
		// Net_VersionName is set only after the version JSON has been parsed up to that field.
		if (!string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Sys_LineID) && !string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Net_VersionName))
		{
			countErrorOfGetVersion = 0;
			isExit = true;
		}
		else
		{
			countErrorOfGetVersion++;
			// The re-request restarts the whole chain from the line-ID file, not from the version
			// request.
			if (countErrorOfGetVersion > 300)
			{
				GetLineIDInformation();
				countErrorOfGetVersion = 0;
			}
			isExit = false;
		}
		return isExit;
	}

	/// <summary>
	/// Nothing here re-sends the request; the loop simply waits for MInterfaceDefault to fill the
	/// local version fields.
	/// </summary>
	private IEnumerator RoundGetLocalConfig()
	{
		MInterfaceDefault.mInstance.GetConfigureInfo();

		while (!IsGetConfigDone())
		{
			yield return null;
		}
	}

	/// <summary>
	/// Both conditions are required. For example, a version name with Local_VersionCode still 0
	/// keeps the loop polling.
	/// </summary>
	private bool IsGetConfigDone()
	{
		return !string.IsNullOrEmpty(MGlobalDefine.getInstance().MGameData.Local_VersionName) &&
		MGlobalDefine.getInstance().MGameData.Local_VersionCode > 0;
	}

	/// <summary>
	/// ExecuteInitSDK is called once. IsInitSDKDone then re-runs all of its device checks on every
	/// frame.
	/// </summary>
	private IEnumerator RoundInitSDK()
	{
		MInterfaceDefault.mInstance.ExecuteInitSDK();

		while (!IsInitSDKDone())
		{
			yield return null;
		}
	}

	/// <summary>
	/// The checks apply only when Enable_AppStore is 0, which the version-file comment labels the
	/// formal-release environment. Any other value passes at once. If any check reports true, the
	/// method returns false for that frame, so RoundInitSDK keeps polling and the init callback is
	/// held back for as long as the condition stays true.
	/// </summary>
	private bool IsInitSDKDone()
	{
		//检测是否模拟器
		if(0 == MGlobalDefine.getInstance().MGameData.Enable_AppStore)
		{
			// The checks run in order and stop at the first one that returns true, so later checks
			// are skipped on that frame.
			bool isEmulator = MInterfaceDefault.mInstance.ExecuteCheckIsEmulator();
			if (isEmulator)
			{
				return false;
			}

			//检测是否存在Xposed
			bool isXposedExist = MInterfaceDefault.mInstance.ExecuteCheckIsXposedExist();
			if (isXposedExist)
			{
				return false;
			}

			bool exist = MInterfaceDefault.mInstance.ExecuteCheckXposedExist();
			if (exist)
			{
				return false;
			}

			bool isDebugger = MInterfaceDefault.mInstance.ExecuteCheckIsBeingTraced();
			if (isDebugger)
			{
				return false;
			}

			bool isTaichiRunning = MInterfaceDefault.mInstance.ExecuteCheckLightSensor();
			if (isTaichiRunning)
			{
				return false;
			}
			
			bool isPhoneRooted = MInterfaceDefault.mInstance.ExecuteCheckIsRoot();
			if (isPhoneRooted)
			{
				return false;
			}
		}
		// Also reached whenever Enable_AppStore is non-zero, skipping every check.
		return true;
	}

	/// <summary>
	/// <para>Description: 获取外网IP参数</para>
	/// </summary>
	public void GetProfileInformation()
	{
		// The callback is kept in a field and rebuilt on each call, so a re-request from
		// IsGetProfileDone replaces the stored delegate. Requests already in flight keep the
		// delegate they were given.
		getProfile_Action = (w3, error) =>
		{
			if (error == null)
			{
				try
				{
					// The body is decrypted before JSON parsing. A decrypt or parse exception is
					// only logged, which leaves Sys_IPAddress empty so the polling loop eventually
					// retries.
					getProfile_Result = MUtils.FileDecrypt(w3.downloadHandler.text);
					VarProfile varServerProfile;
					varServerProfile = (VarProfile)JsonUtility.FromJson<VarProfile>(getProfile_Result);
					MGlobalDefine.getInstance().MGameData.Sys_IPAddress = varServerProfile.ipaddress;
				}
				catch (Exception err)
				{
					Debug.LogError("[MagicSDK]" + "Decode Error: " + err.Message);
				}
			}
			else
			{
				// The error branch is chosen by the error argument being non-null, but the text
				// stored is the request's own error property.
				getProfile_Result = w3.error;
				Debug.LogError("[MagicSDK]JSON错误，webserver.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
			}
		};

		// Start www GetRequest
		MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(MUtils.URLAntiCacheRandomizer("http://cdn.example/fishhall/lightgame/n1/webserver.json"), getProfile_Action));
	}

	/// <summary>
	/// <para>Description: 获取渠道包名参数</para>
	/// </summary>
	public void GetLineIDInformation()
	{
		// On success this callback chains straight into GetNetVersionInfo with the parsed line ID.
		// The caller never has to sequence the two requests.
		getLineID_Action = (w3, error) =>
		{
			if (error == null)
			{
				try
				{
					// The line-ID file is read from the streaming-assets path, not the network,
					// and goes through the same decrypt and JSON path as the IP profile.
					getLineID_Result = MUtils.FileDecrypt(w3.downloadHandler.text);
					VarLineID loadLineIDInfo;
					loadLineIDInfo = (VarLineID)JsonUtility.FromJson<VarLineID>(getLineID_Result);
					MGlobalDefine.getInstance().MGameData.Sys_LineID = loadLineIDInfo.lineID;
					Debug.Log("[MagicSDK]LineID : " + MGlobalDefine.getInstance().MGameData.Sys_LineID);

					//获取包版本信息
					GetNetVersionInfo(loadLineIDInfo.lineID);
				}
				catch (Exception err)
				{
					Debug.LogError("[MagicSDK]" + "Decode Error: " + err.Message);
				}
			}
			else
			{
				getLineID_Result = w3.error;
				Debug.LogError("[MagicSDK]JSON错误，LineID.json不存在! URL=" + w3.url + ", ERROR:" + w3.error);
			}
		};

		// Start www GetRequest
		MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(MPlatformPathUtils.GetStreamPath() + "lineid.json", getLineID_Action));
	}

	private System.Action<UnityWebRequest, string> getProfile_Action;
	private string getProfile_Result;

	private System.Action<UnityWebRequest, string> getLineID_Action;
	private string getLineID_Result;

	/// <summary>
	/// <para>Description: 获取渠道包版本信息</para>
	/// </summary>
	/// <param name="mLineID"></param>
	public void GetNetVersionInfo(string mLineID)
	{
		// Unlike the other two responses, the version body is parsed as plain JSON with no decrypt
		// step. The raw text is also kept in Json_Version.
		getVersion_Action = (w3, error) =>
		{
			if (error == null)
			{
				try
				{
					// Fields are assigned one by one in order. If a Convert.ToInt32 call throws
					// partway down, the fields above it keep their new values, those below keep
					// their old ones, and the exception is only logged.
					MGlobalDefine.getInstance().MGameData.Json_Version = w3.downloadHandler.text; //版本JSON
					_Version = (VersionInfo)JsonUtility.FromJson<VersionInfo>(MGlobalDefine.getInstance().MGameData.Json_Version);
					//从JSON异步请求到的版本信息
					MGlobalDefine.getInstance().MGameData.Net_VersionCode = Convert.ToInt32(_Version.VerCode); //外网版本差异码
					// This assignment is what IsGetLineIDDone waits for. For example, a
					// non-numeric VerCode throws on the line above, Net_VersionName stays empty,
					// and the step retries only after the 300-poll counter fires.
					MGlobalDefine.getInstance().MGameData.Net_VersionName = _Version.VerName;                  //外网版本名称
					MGlobalDefine.getInstance().MGameData.Sys_Maintenance = _Version.SysMaintenance;           //维护公告
					MGlobalDefine.getInstance().MGameData.Net_DownloadURL = _Version.DownloadURL;              //下载封包的URL
					MGlobalDefine.getInstance().MGameData.Net_DownloadName = _Version.DownloadName;            //下载封包的名称
					MGlobalDefine.getInstance().MGameData.Net_SharingLinks = _Version.SharingLinks;            //分享APP下载链接
					MGlobalDefine.getInstance().MGameData.Net_PayValidate = _Version.PayValidate;              //获取支付URL的API
					MGlobalDefine.getInstance().MGameData.Net_PayURL = _Version.PayURL;                        //充值付款的URL
					MGlobalDefine.getInstance().MGameData.Enable_Shop = Convert.ToInt32(_Version.EnableShop);  //开通商城功能
					MGlobalDefine.getInstance().MGameData.Enable_Point = Convert.ToInt32(_Version.EnablePoint);//开启积分功能
					MGlobalDefine.getInstance().MGameData.Enable_Ads = Convert.ToInt32(_Version.EnableAds);    //开启广告功能
					MGlobalDefine.getInstance().MGameData.Enable_Share = Convert.ToInt32(_Version.EnableShare);//开启社交分享
					MGlobalDefine.getInstance().MGameData.Share_Type = Convert.ToInt32(_Version.ShareType);    //微信互动分享方式
					MGlobalDefine.getInstance().MGameData.Enable_News = Convert.ToInt32(_Version.EnableNews);  //开启新闻资讯
					MGlobalDefine.getInstance().MGameData.Enable_Lobby = Convert.ToInt32(_Version.EnableLobby);//开启全民厅
					MGlobalDefine.getInstance().MGameData.Enable_AppStore = Convert.ToInt32(_Version.EnableAppStore);//当前所使用的服务环境    0.正式上架  1.灰度测试
					MGlobalDefine.getInstance().MGameData.SDK_Identifier = Convert.ToInt32(_Version.SDKIdentifier);//SDK类型
					MGlobalDefine.getInstance().MGameData.Ad_Agency = _Version.AdAgency;                       //广告代理
					MGlobalDefine.getInstance().MGameData.Ad_Type = _Version.AdType;                           //广告类型
					MGlobalDefine.getInstance().MGameData.Net_GameAssets = _Version.GameAssets;                //游戏资源类型
					MGlobalDefine.getInstance().MGameData.Net_GameID = Convert.ToInt32(_Version.GameID);       //加载游戏ID
					MGlobalDefine.getInstance().MGameData.Net_GameName = _Version.GameName;                    //指定游戏进入游戏名
					MGlobalDefine.getInstance().MGameData.Net_EnableLog = Convert.ToInt32(_Version.EnableLog); //定义是否开启日志记录功能
					MGlobalDefine.getInstance().MGameData.Net_ShopServerURL = _Version.ShopServerURL;          //S2S支付接口服务器
					// A missing AdOptions array in the JSON is skipped. Otherwise each entry is
					// appended to AdOptionsItems in array order.
					if (_Version.AdOptions != null)
					{
						for (int i = 0; i < _Version.AdOptions.Length; i++)
						{
							VarAdImageOptions verOption = _Version.AdOptions[i];
							MGlobalDefine.getInstance().MGameData.AdOptionsItems.Add(verOption);
						}
					}
				}
				catch (Exception err)
				{
					Debug.LogError("[MagicSDK]" + "Decode Error: " + err.Message);
				}
			}
			else
			{
				Debug.LogError("[MagicSDK]Version JSON错误，URL=" + w3.url + ", ERROR:" + w3.error);
				// A failed version request restarts the chain from the line-ID file, which then
				// requests the version file again with the freshly read line ID.
				GetLineIDInformation();
			}
		};

		// Sys_IPAddress becomes the host, and the line ID is appended directly to the file name.
		// For example, a line ID of 7 requests version7.json under that host.
		MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(MUtils.URLAntiCacheRandomizer("http://" + MGlobalDefine.getInstance().MGameData.Sys_IPAddress + "/lightgame/app/config/version" + mLineID + ".json"), getVersion_Action));
	}

	/// <summary>
	/// 校验URL支付地址
	/// </summary>
	/// <param name="callback"></param>
	public void ValidatePayURL(Action<int> callback = null)
	{
		// The callback gets the parsed state, or -1 when the request fails. If the response cannot
		// be parsed or converted, the error is only logged and the callback is not called at all.
		validate_Action = (w3, error) =>
		{
			if (error == null)
			{
				try
				{
					getValidateURL_result = w3.downloadHandler.text;
					_ValidateResult = (ValidateState)JsonUtility.FromJson<ValidateState>(getValidateURL_result);
					int state = Convert.ToInt32(_ValidateResult.state);
					Debug.Log("[MagicSDK]Validate Pay URL State : " + state);
					if (callback != null)
						callback(state);
				}
				catch (Exception err)
				{
					Debug.LogError("[MagicSDK]" + "Decode Error: " + err.Message);
				}
			}
			else
			{
				getValidateURL_result = w3.error;
				Debug.LogError("[MagicSDK]WWW错误，URL=" + w3.url + ", ERROR:" + w3.error);
				if (callback != null)
					callback(-1);
			}
		};

		// The address comes from Net_PayValidate, which is set only after the version file has
		// been parsed.
		string validateURL = MGlobalDefine.getInstance().MGameData.Net_PayValidate;
		Debug.LogFormat("[MagicSDK]Web Payments Validate URL:{0}", validateURL);
		//--Start www GetRequest
		MCoroutineUtils.StartCoroutine(MWWWUtils.WWWGetRequest(validateURL, validate_Action));
	}

	private System.Action<UnityWebRequest, string> getVersion_Action;
	private System.Action<UnityWebRequest, string> validate_Action;
	private string getValidateURL_result;

	/// <summary>
	/// Shared with MCallSDKAPI by ref. The SDK side sets NetState to a non-zero value when it
	/// finishes, and the waiting coroutine sets it back to 0 afterwards.
	/// </summary>
	private MBaseState mGetWXLoginStates = new MBaseState();

	/// <summary>
	/// NetState only signals that the SDK has finished. Success or failure is decided afterwards by
	/// whether PlayerInfo.UnionID is non-empty.
	/// </summary>
	private IEnumerator WaitFor_WeiXinLoginResult(Action<string, MDataPlayerInfo> mAction)
	{
		while (mGetWXLoginStates.NetState == 0)
		{
			yield return null;
		}
		// The result is read after the end of the frame in which NetState changed, not in the same
		// poll.
		yield return new WaitForEndOfFrame();
		if (!string.IsNullOrEmpty(MCallSDKData.getInstance().PlayerInfo.UnionID))
		{
			//成功
			if (mAction != null)
			{
				mAction(null, MCallSDKData.getInstance().PlayerInfo);
			}
			else
			{
				Debug.LogError("[MagicSDK]Action is null");
			}
		}
		else
		{
			//获取失败
			if (mAction != null)
			{
				mAction("error!", null);
			}
		}
		// Resetting to 0 lets the next login call wait again; without it, a later wait would exit
		// on the first poll using stale results.
		mGetWXLoginStates.NetState = 0;
	}

	/**
	 * <summary>Description: 微信登录     </summary>
	 */
	public bool Execute_WeChatLogin(System.Action<string, MDataPlayerInfo> mCallback)
	{
		// The state is passed before the waiting coroutine starts, so the SDK side has the object
		// it reports on before polling begins.
		MCallSDKAPI.GetInstance().Do_WeChatLogin(ref mGetWXLoginStates);
		MCoroutineUtils.StartCoroutine(WaitFor_WeiXinLoginResult(mCallback));
		return true;
	}

	private MBaseState mWeChatShareStates = new MBaseState();

	private IEnumerator WaitFor_WeChatShareResult(Action<string> mAction)
	{
		while (mWeChatShareStates.NetState == 0)
		{
			yield return null;
		}
		yield return new WaitForEndOfFrame();
		// Success is judged by the global WXShareState flag. Execute_NativeShare reads the same
		// flag.
		if (MGlobalDefine.getInstance().MGameData.WXShareState)
		{
			//成功
			if (mAction != null)
			{
				mAction(null);
			}
			else
			{
				Debug.LogError("[MagicSDK]Action is null");
			}
		}
		else
		{
			//获取失败
			if (mAction != null)
			{
				mAction("error!");
			}
		}
		mWeChatShareStates.NetState = 0;
	}
	/**
	 * <summary>Description: 微信分享（比如说分享URL跳转到网页）   </summary>
	 */
	public void Execute_WeChatShare(int sharePlatform, int shareType, int shareStyle, string shareURL, string shareTitle, string shareDesc, string gameID, string roomID, string fileName, Action<string> callBack)
	{
		MCallSDKAPI.GetInstance().Do_WeChatShare(ref mWeChatShareStates, sharePlatform, shareType, shareStyle, shareURL, shareTitle, shareDesc, gameID, roomID, fileName);
		MCoroutineUtils.StartCoroutine(WaitFor_WeChatShareResult(callBack));
	}

	private MBaseState mStartLocationStates = new MBaseState();

	private IEnumerator WaitFor_StartLocationResult(System.Action<string, MDataMapInfo> mAction)
	{
		while (mStartLocationStates.NetState == 0)
		{
			yield return null;
		}
		yield return new WaitForEndOfFrame();
		// A location counts as obtained only when both longitude and latitude strings are
		// non-empty. Either one missing sends "error!" with a null map info.
		if (!string.IsNullOrEmpty(MCallSDKData.getInstance().MapInfo.Longitude) && !string.IsNullOrEmpty(MCallSDKData.getInstance().MapInfo.Latitude))
		{
			//成功
			if (mAction != null)
			{
				mAction(null, MCallSDKData.getInstance().MapInfo);
			}
			else
			{
				Debug.LogError("[MagicSDK]Action is null");
			}
		}
		else
		{
			//获取失败
			if (mAction != null)
			{
				mAction("error!", null);
			}
		}
		mStartLocationStates.NetState = 0;
	}

	/**
	 * <summary>Description: 开始定位    </summary>
	 */
	public bool Execute_StartLocation(System.Action<string, MDataMapInfo> mCallback)
	{
		MCallSDKAPI.GetInstance().Do_StartLocation(ref mStartLocationStates);
		MCoroutineUtils.StartCoroutine(WaitFor_StartLocationResult(mCallback));
		return true;
	}
	//===========================ShopHandler URL网络交易流程 ==========================
	private ValidateState _ValidateResult = new ValidateState();

	/// <summary>
	/// Each SDK flow owns its own MBaseState, so a login and a share can wait at the same time
	/// without reading each other's NetState.
	/// </summary>
	private MBaseState mSDKLoginStates = new MBaseState();

	private MBaseState mGetQQLoginStates = new MBaseState();

	private MBaseState mNativeShareStates = new MBaseState();

	/**
	 * <summary>Description: 商家登录系统    </summary>
	 */
	public void Execute_LoginHandler(string loginName, string loginPwd, System.Action<string> mCallback)
	{
		// The shop login, coupon check and coupon use all post to the same endpoint and differ
		// only in the action field and the fields sent.
		string sqlUrl = MGlobalDefine.getInstance().MGameData.Net_ShopServerURL + "/manage/shop.php";

		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("action", "login");
		dic.Add("loginname", loginName);
		dic.Add("passwd", loginPwd);
		string signKey = "YOUR_SIGN_KEY";
		// The returned string is used right away, so this method finishes the whole exchange
		// before it returns; no coroutine is involved.
		string result = MUtils.GetPostResult(sqlUrl, dic, signKey);

		var deCode = UnityWebRequest.UnEscapeURL(result, System.Text.Encoding.GetEncoding("utf-8"));
		// Success is found by searching the unescaped text for the exact state-equals-"1" pair,
		// not by parsing first. Any other response is deserialized as an error object, and its msg
		// goes to the callback.
		if (MUtils.IsContains(deCode, "\"state\":\"1\"", true))
		{
			//成功
			MLoginResults loginInfo = MJsonHelper.Deserialize<MLoginResults>(deCode);
			MCallSDKData.getInstance().LoginInfo = loginInfo;
			MGlobalDefine.getInstance().MGameData.LogoutStates = 0;
			MGlobalDefine.getInstance().MGameData.IsOnlineStatus = true;

			//保存账户登录信息
			MInterfaceDefault.mInstance.ExecuteSaveLoginInfo();
			MStartManager.SetLogoDisplay(false);
			if (mCallback != null)
			{
				mCallback(null);
			}
		}
		else
		{
			//失败
			Debug.Log("[MagicSDK]登陆失败");
			// A successful login stores LoginInfo, which the coupon calls later read for usercode,
			// token and childcode.
			MLoginError loginInfo = MJsonHelper.Deserialize<MLoginError>(deCode);
			if (mCallback != null)
			{
				mCallback(loginInfo.msg);
			}
		}
	}

	/**
	 * <summary>Description: 验证优惠码     </summary>
	 */
	public void Execute_CheckCouponHandler(string mCodeInfo, System.Action<string, MCouponResults> mCallback)
	{
		string sqlUrl = MGlobalDefine.getInstance().MGameData.Net_ShopServerURL + "/manage/shop.php";

		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("action", "checkcoupon");
		// These three fields come from the LoginInfo set by a successful Execute_LoginHandler, so
		// that login must come first.
		dic.Add("usercode", MCallSDKData.getInstance().LoginInfo.playerinfo.usercode);
		dic.Add("token", MCallSDKData.getInstance().LoginInfo.playerinfo.token);
		dic.Add("childcode", MCallSDKData.getInstance().LoginInfo.shopchild.childcode);
		dic.Add("couponcode", mCodeInfo);
		string signKey = "YOUR_SIGN_KEY";
		string result = MUtils.GetPostResult(sqlUrl, dic, signKey);
		//反转回文字
		var deCode = UnityWebRequest.UnEscapeURL(result, System.Text.Encoding.GetEncoding("utf-8"));
		if (MUtils.IsContains(deCode, "\"state\":\"1\"", true))
		{
			MCouponResults checkCouponInfo = MJsonHelper.Deserialize<MCouponResults>(deCode);
			MCallSDKData.getInstance().CheckCouponInfo = checkCouponInfo;
			if (mCallback != null)
			{
				mCallback(null, MCallSDKData.getInstance().CheckCouponInfo);
			}
		}
		else
		{
			MCouponError couponError = MJsonHelper.Deserialize<MCouponError>(deCode);
			if (mCallback != null)
			{
				mCallback(couponError.msg, null);
			}
		}
	}

	/**
	 * <summary> Description: 使用优惠码     </summary>
	 */
	public void Execute_UseCouponHandler(string mCodeInfo, Action<string> mCallback)
	{
		string sqlUrl = MGlobalDefine.getInstance().MGameData.Net_ShopServerURL + "/manage/shop.php";

		Dictionary<string, string> dic = new Dictionary<string, string>();
		dic.Add("action", "usecoupon");
		dic.Add("usercode", MCallSDKData.getInstance().LoginInfo.playerinfo.usercode);
		dic.Add("token", MCallSDKData.getInstance().LoginInfo.playerinfo.token);
		dic.Add("childcode", MCallSDKData.getInstance().LoginInfo.shopchild.childcode);
		dic.Add("couponcode", mCodeInfo);
		string signKey = "YOUR_SIGN_KEY";
		string result = MUtils.GetPostResult(sqlUrl, dic, signKey);
		//反转回文字
		var deCode = UnityWebRequest.UnEscapeURL(result, System.Text.Encoding.GetEncoding("utf-8"));
		// No success test here: the response is always deserialized as MCouponSucceed, and its msg
		// is passed on whether the server accepted the coupon or not.
		MCouponSucceed useCouponInfo = MJsonHelper.Deserialize<MCouponSucceed>(deCode);
		if (mCallback != null)
		{
			mCallback(useCouponInfo.msg);
		}
	}

	/**
	 * <summary>Description: 直接登录SDK    </summary>
	 */
	private IEnumerator WaitFor_SDKLoginResult(Action<string, MDataPlayerInfo> mAction)
	{
		// Same wait, check and reset pattern as the WeChat login, using its own state object.
		// Success still depends on PlayerInfo.UnionID.
		while (mSDKLoginStates.NetState == 0)
		{
			yield return null;
		}
		yield return new WaitForEndOfFrame();
		if (!string.IsNullOrEmpty(MCallSDKData.getInstance().PlayerInfo.UnionID))
		{
			//成功
			if (mAction != null)
			{
				mAction(null, MCallSDKData.getInstance().PlayerInfo);
			}
			else
			{
				Debug.LogError("[MagicSDK]Action is null");
			}
		}
		else
		{
			//获取失败
			if (mAction != null)
			{
				mAction("error!", null);
			}
		}
		mSDKLoginStates.NetState = 0;
	}
	/**
	 * <summary>Description: 登录SDK     </summary>
	 */
	public bool Execute_SDKLogin(System.Action<string, MDataPlayerInfo> mCallback)
	{
		MCallSDKAPI.GetInstance().Do_SDKLogin(ref mSDKLoginStates);
		MCoroutineUtils.StartCoroutine(WaitFor_SDKLoginResult(mCallback));
		return true;
	}

	/// <summary>
	/// 执行展示相应的广告
	/// </summary>
	/// <param name="mAgency"></param>
	/// <param name="mCallback"></param>
	/// <param name="mParams"></param>
	/// <param name="mAdUnitID"></param>
	/// <param name="mAdEvent"></param>
	private void Execute_ShowAds(int mAgency, System.Action<string, int> mCallback, int mParams, string mAdUnitID, int mAdEvent)
	{
		// Agency 0 and the AdMob code both go to Google. Every other value, including unknown
		// ones, goes to TouTiao.
		if (mAgency == 0 || MGlobalDefine.AGENCY_ADMOB == mAgency)
		{
			//返回API对应广告代理SDK对象
			//调用API展示广告
			GoogleAdsController.ShowGoogleAds(mCallback, mParams);
		}
		else
		{
			TouTiaoController.ShowTouTiaoAds(mCallback, mParams, mAdUnitID, mAdEvent);
		}
	}

	/// <summary>
	/// 关闭广告
	/// </summary>
	/// <param name="mAgency"></param>
	/// <param name="mCallback"></param>
	/// <param name="mParams"></param>
	private void Execute_CloseAds(int mAgency, System.Action<string> mCallback, int mParams)
	{
		if (mAgency == 0 || MGlobalDefine.AGENCY_ADMOB == mAgency)
		{
			//返回API对应广告代理SDK对象
			//调用API关闭广告
			GoogleAdsController.CloseGoogleAds(mCallback, mParams);
		}
		else
		{
			TouTiaoController.CloseTouTiaoAds(mCallback, mParams);
		}
	}
	/**
	 * <summary>
	 * 检测是否已经预加载过广告，同时为允许玩家加载最新一个广告做准备。     
	 * </summary>
	 * */
	private bool RewardVideoCheck(int mIndex)
	{
		// Returns true when the chosen agency has no loaded reward value, meaning a new load is
		// needed. An unrecognised index returns false, which the caller treats as an ad already
		// loaded.
		if (MGlobalDefine.AGENCY_ADMOB == mIndex)
		{
			return string.IsNullOrEmpty(GoogleAdsController.LoadRewardVal);
		}
		else if (MGlobalDefine.AGENCY_TOUTIAO == mIndex)
		{
			return string.IsNullOrEmpty(TouTiaoController.LoadRewardVal);
		}
		return false;
	}
	/**
	 * <summary>Description: 预加载广告    </summary>
	 */
	public bool Execute_SDKLoadAds(System.Action<string> mCallback, int mParams, string mAdUnitID, int mAdEvent)
	{
		//正常加载
		int _Type = MGlobalDefine.CheckAdsType();
		//0.Not ; 1.MOB ; 2.TOUTiAO ; 3.Random
		if (_Type == (int)Enum_Ads_Type.NOT)
		{
			// With ads disabled, the callback receives an error string and false is returned. The
			// warning is logged only when mParams is 0.
			if (mCallback != null)
			{
				if (mParams == 0)
				{
					Debug.LogWarningFormat("[MagicSDK]Execute_SDKLoadAds Disable Ads For Service Profile! {0}", MGlobalDefine.GetAdsType(mParams));
				}
				mCallback("Disable Ads For Service Profile!");
			}
			return false;
		}
		else
		{
			if ((int)Enum_Ads_Type.RANDOM == _Type)
			{
				// Next(1, 3) excludes its upper bound, so this picks 1 or 2, matching the MOB and
				// TOUTiAO codes listed above.
				MGlobalDefine.getInstance().MGameData.LoadAdsIndex = MUtils.GetThreadRandom().Next(1, 3);
			}
			else
			{
				MGlobalDefine.getInstance().MGameData.LoadAdsIndex = _Type;
			}
		}
		// Only mParams 0 goes through the already-loaded check. For other values a new load
		// request is always made.
		if (mParams == 0)
		{
			// If the reward ad is already loaded, the callback gets a null error and false is
			// returned without starting a load. The caller can tell this case apart only by the
			// return value.
			if (!RewardVideoCheck(MGlobalDefine.getInstance().MGameData.LoadAdsIndex))
			{
				Debug.LogFormat("[MagicSDK]已成功加载{0}激励视频广告，但尚未播放!", MGlobalDefine.getInstance().MGameData.LoadAdsIndex == MGlobalDefine.AGENCY_ADMOB ? "AdMob" : "TouTiao");
				if (mCallback != null)
				{
					mCallback(null);
				}
				else
				{
					Debug.LogError("[MagicSDK]Action is null");
				}
				return false;
			}
			Debug.LogFormat("[MagicSDK]Execute_SDKLoadAds 请求 {0} {1}", MGlobalDefine.getInstance().MGameData.LoadAdsIndex == MGlobalDefine.AGENCY_ADMOB ? "AdMob" : "TouTiao", MGlobalDefine.GetAdsType(mParams));
		}
		if (MGlobalDefine.AGENCY_ADMOB == MGlobalDefine.getInstance().MGameData.LoadAdsIndex)
		{
			//返回API对应广告代理SDK对象
			//调用API加载广告
			GoogleAdsController.LoadGoogleAds((string mError) => { 
				// In random mode, a failed load falls back once to the other agency and updates
				// LoadAdsIndex, so a later play goes to the agency that actually loaded. The
				// fallback passes the caller's callback directly, so a second failure is reported
				// without a further switch.
				if (_Type == (int)Enum_Ads_Type.RANDOM && !string.IsNullOrEmpty(mError))
				{
					MGlobalDefine.getInstance().MGameData.LoadAdsIndex = MGlobalDefine.AGENCY_TOUTIAO;
					TouTiaoController.LoadTouTiaoAds(mCallback, mParams, mAdUnitID, mAdEvent);
				}
				else
				{
					mCallback(mError);
				}
			}, mParams);
		}
		else
		{
			// Mirror of the branch above, with TouTiao tried first and AdMob as the fallback.
			TouTiaoController.LoadTouTiaoAds((string mError) => {
				if (_Type == (int)Enum_Ads_Type.RANDOM && !string.IsNullOrEmpty(mError))
				{
					MGlobalDefine.getInstance().MGameData.LoadAdsIndex = MGlobalDefine.AGENCY_ADMOB;
					GoogleAdsController.LoadGoogleAds(mCallback, mParams);
				}
				else
				{
					mCallback(mError);
				}
			}, mParams, mAdUnitID, mAdEvent);
		}
		return true;
	}
	/**
	 * <summary>Description: 播放广告   </summary>
	 */
	public bool Execute_SDKPlayAds(System.Action<string, int> mCallback, int mParams, string mAdUnitID, int mEvent)
	{
		// Play and close use the agency recorded by Execute_SDKLoadAds, so they assume a load has
		// already set LoadAdsIndex.
		Execute_ShowAds(MGlobalDefine.getInstance().MGameData.LoadAdsIndex, mCallback, mParams, mAdUnitID, mEvent);
		return true;
	}
	/**
	 * <summary>Description: 关闭广告      </summary>
	 */
	public bool Execute_SDKCloseAds(System.Action<string> mCallback, int mParams)
	{
		Execute_CloseAds(MGlobalDefine.getInstance().MGameData.LoadAdsIndex, mCallback, mParams);
		return true;
	}

	//======================= 社交分享 API =======================
	/**
	 * <summary> QQ登录 </summary>
	 */
	private IEnumerator WaitFor_QQLoginResult(Action<string, MDataPlayerInfo> mAction)
	{
		// Same wait, check and reset pattern as the other logins. It uses mGetQQLoginStates and
		// judges success by PlayerInfo.UnionID.
		while (mGetQQLoginStates.NetState == 0)
		{
			yield return null;
		}
		yield return new WaitForEndOfFrame();
		if (!string.IsNullOrEmpty(MCallSDKData.getInstance().PlayerInfo.UnionID))
		{
			//成功
			if (mAction != null)
			{
				mAction(null, MCallSDKData.getInstance().PlayerInfo);
			}
			else
			{
				Debug.LogError("[MagicSDK]Action is null");
			}
		}
		else
		{
			//获取失败
			if (mAction != null)
			{
				mAction("error!", null);
			}
		}
		mGetQQLoginStates.NetState = 0;
	}
	/**
	 * <summary>Description: QQ登录     </summary>
	 */
	public bool Execute_QQLogin(System.Action<string, MDataPlayerInfo> mCallback)
	{
		MCallSDKAPI.GetInstance().Do_QQLogin(ref mGetQQLoginStates);
		MCoroutineUtils.StartCoroutine(WaitFor_QQLoginResult(mCallback));
		return true;
	}
	/**
	 * <summary>Description: 跳转到指定的市场下载    </summary>
	 */
	public bool Execute_SDKGotoMarket(System.Action<string> mCallback)
	{
		return true;
	}

	/// <summary>
	/// 回到大厅父场景
	/// </summary>
	/// <param name="mCallback"></param>
	public void Execute_BackToLobby(System.Action<string> mCallback = null)
	{
		// The shop, point and lobby flags are cleared, and the game ID is forced to 1. These
		// values were loaded from the version file and are now overridden.
		MGlobalDefine.getInstance().MGameData.Enable_Shop = 0;
		MGlobalDefine.getInstance().MGameData.Enable_Point = 0;
		MGlobalDefine.getInstance().MGameData.Enable_Lobby = 0;
		MGlobalDefine.getInstance().MGameData.Net_GameID = 1;
		if (mCallback != null)
		{
			mCallback(null);
		}
	}

	/// <summary>
	/// Judged by WXShareState, like the WeChat share, but it waits on its own mNativeShareStates
	/// object.
	/// </summary>
	private IEnumerator WaitFor_NativeShareResult(Action<string> mAction)
	{
		while (mNativeShareStates.NetState == 0)
		{
			yield return null;
		}
		yield return new WaitForEndOfFrame();
		if (MGlobalDefine.getInstance().MGameData.WXShareState)
		{
			//成功
			if (mAction != null)
			{
				mAction(null);
			}
			else
			{
				Debug.LogError("[MagicSDK]Action is null");
			}
		}
		else
		{
			//获取失败
			if (mAction != null)
			{
				mAction("error!");
			}
		}
		mNativeShareStates.NetState = 0;
	}
	/**
	 * <summary>Description: 分享了QQ、微信朋友圈、微信好友等各种地方   </summary>
	 */
	public bool Execute_NativeShare(Action<string> mCallback, int shareStyle)
	{
		// The share starts only inside the screenshot callback. An empty or null screenshot path
		// ends the flow with a failure message and never reaches the SDK.
		MUtils.CallScreenshot((screenshot) =>
		{
			//模式==1 表示截图信息
			if (!string.IsNullOrEmpty(screenshot))
			{
				MCallSDKAPI.GetInstance().Do_NativeShare(ref mNativeShareStates, shareStyle, screenshot);
				MCoroutineUtils.StartCoroutine(WaitFor_NativeShareResult(mCallback));
			}
			else
			{
				if (mCallback != null)
				{
					mCallback("分享失败!");
				}
			}

		});
		// True is returned as soon as the screenshot is requested; the share outcome arrives only
		// through mCallback.
		return true;
	}

}
