/*
 * Opens a payment page in a native web view, posting the order built from values given to
 * SetParam. Start runs WebViewPlugin, which takes the payment URL from the global game data and
 * posts total_fee, body, playerid, type and gameid to it. Re-enabling the object after its first
 * start rebuilds the view.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;

public class MPaymentsURL : MSingletonBehaviour<MPaymentsURL> 
{
	/// <summary>
	/// Static, so the game ID set by SetParam is shared by every instance; it stays -1 until set.
	/// </summary>
	private static int mGamesID { get { return _gamesid;} set { _gamesid = value; } }
	public string mPlayerCode { get { return _playercode;} set { _playercode = value; } }
	public int mProductID { get { return _productid;} set { _productid = value; } }
	public int mProductMoney { get { return _productmoney;} set { _productmoney = value; } }
	public string mPayRemark { get { return _payremark;} set { _payremark = value; } }

	/// <summary>
	/// Must be called before Start, since the view and the POST body are built from these fields
	/// only once Start has run.
	/// </summary>
	public void SetParam(int gamesID, string playerCode, int goodsID, int goodsMoney, string remark, int left, int top, int right, int bottom)
	{
		mGamesID = gamesID;
		mPlayerCode = playerCode;
		mProductID = goodsID;
		mProductMoney = goodsMoney;
		mPayRemark = remark;

		leftSize = left;
		topSize = top;
		rightSize = right;
		bottomSize = bottom;
	}

	private WebViewObject webViewObject;
	private int leftSize;
	private int topSize;
	private int rightSize;
	private int bottomSize;
	private bool mStarted = false;
	private string _playercode;

	// 支付渠道ID
	private int _productid = -1;
	/// <summary>
	/// Both -1 mark a product that SetParam has not set.
	/// </summary>
	private int _productmoney = -1;
	// 支付备注
	private string _payremark;
	private static int _gamesid = -1;

	/// <summary>
	/// Rebuilds the view on re-enable only after Start has run once.
	/// </summary>
	void OnEnable()
	{
		if (mStarted)
			StartCoroutine("StartWebView");
	}

	void Start ()
	{
		mStarted = true;
		StartCoroutine("StartWebView");
	}

	IEnumerator StartWebView()
	{
		yield return StartCoroutine("WebViewPlugin");
	}

	IEnumerator WebViewPlugin()
	{
		// A restart after the object is enabled again replaces the earlier view instead of stacking another.
		if (webViewObject != null)
			Destroy(webViewObject);
		webViewObject = this.gameObject.AddComponent<WebViewObject>();
		webViewObject.Init((msg) =>
		{
			Debug.Log(string.Format("[MagicSDK]CallFromJS[{0}]", msg));
		}, false);
		webViewObject.SetMargins(leftSize, topSize, rightSize, bottomSize);
		webViewObject.SetVisibility(true);
		// The target page comes from the global game data, not from SetParam.
		var appURL = GameCenterSDK.MGlobalDefine.getInstance().MGameData.Net_PayURL;

		var escaped = UnityWebRequest.EscapeURL (mPayRemark);
		// Only the remark is escaped; for money 600, remark "gift", player "P1", product 3 and
		// game 7 the body is "total_fee=600&body=gift&playerid=P1&type=3&gameid=7".
		var postData = "total_fee=" + mProductMoney + "&body=" + escaped + "&playerid=" + mPlayerCode + "&type=" + mProductID + "&gameid=" + mGamesID;

		var platform = Application.platform;
		if (platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.OSXPlayer || platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			// Only an http page receives the POST body; a local page is copied to persistent data
			// and loaded without it.
			if (appURL.StartsWith("http"))
			{
				webViewObject.PostURL(appURL.Replace(" ", "%20"), postData);
			}
			else
			{
				var url = Path.Combine(Application.streamingAssetsPath, appURL);
				var dst = Path.Combine(Application.persistentDataPath, appURL);
				var html = "";
				if (url.Contains("://"))
				{
					using (UnityWebRequest webRequest = UnityWebRequest.Get(url))
					{
						yield return webRequest.SendWebRequest();
						if (webRequest.isNetworkError)
						{
							html = ": Error: " + webRequest.error;
						}
						else
						{
							html = webRequest.downloadHandler.text;
						}
					}
				}
				else
				{
					html = File.ReadAllText(url);
				}
				File.WriteAllText(dst, html);
				webViewObject.LoadURL("file://" + dst.Replace(" ", "%20"));
			}
			// Except on Android, adds a window.Unity.call helper that sends messages through a
			// "unity:" iframe.
			if (Application.platform != RuntimePlatform.Android)
			{
				webViewObject.EvaluateJS(
					"window.addEventListener('load', function() {" +
					"\twindow.Unity = {" +
					"\t\tcall:function(msg) {" +
					"\t\t\tvar iframe = document.createElement('IFRAME');" +
					"\t\t\tiframe.setAttribute('src', 'unity:' + msg);" +
					"\t\t\tdocument.documentElement.appendChild(iframe);" +
					"\t\t\tiframe.parentNode.removeChild(iframe);" +
					"\t\t\tiframe = null;" +
					"\t\t}" +
					"\t}" +
					"}, false);");
			}
		}
	}
}
