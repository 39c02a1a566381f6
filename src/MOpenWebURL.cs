/*
 * Shows a web page in a native web view on a panel made from the "Main/Panel_OpenWebURL" prefab,
 * with an optional close button in a top corner. Init creates the panel and stores the URL, POST
 * body, button mode and margins in static properties. Start then runs StartWebView, which places
 * the button and works out the top margin, then chains into WebViewPlugin to build the view and
 * load the page. Re-enabling the panel rebuilds the view; the button, Escape or Menu close it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.IO;

public class MOpenWebURL : MTokenUtils
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy only when it still points at the destroyed panel, so
	/// at most one panel is live at a time.
	/// </summary>
	public static MOpenWebURL mInstance { get; private set; }
	/// <summary>
	/// Looks the camera up once from the panel's layer and caches it; it stays null if no camera
	/// renders that layer.
	/// </summary>
	public Camera uiCachedCamera
	{
		get
		{
			if (uiCamera == null)
			{
				uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
			}
			return uiCamera;
		}
	}
	protected Camera uiCamera;
	public UISprite ButtonClose;

	/// <summary>
	/// These are static, so the values from the latest SetParam are shared by any panel and outlive
	/// the panel that used them.
	/// </summary>
	private static string mLinkURL { get; set; }
	private static string mPostData { get; set; }
	private static int mLeftSize { get; set; }
	private static int mTopSize { get; set; }
	private static int mRightSize { get; set; }
	private static int mBottomSize { get; set; }
	private static int mPointBtn { get; set; }
	
	private static GameObject _prefab;
	private WebViewObject webViewObject;

	private int ButtonSize;
	private Vector3 mPos;

	public static MOpenWebURL Init(string linkURL, string postData = null, int pointBtn = 0, int leftSize = 0, int topSize = 0, int rightSize = 0, int bottomSize = 0)
	{
		_prefab = GetPrefab(_prefab, "Main/Panel_OpenWebURL");
		var ptOpenWebURL = CreateInstance<MOpenWebURL>(_prefab, "Window", new Vector3(), 0.0f, 0.0f);
		if (ptOpenWebURL == null)
		{
			return null;
		}
		// Runs after the panel exists but before its Start, which is where the stored values are
		// first read.
		SetParam(linkURL, postData, pointBtn, leftSize, topSize, rightSize, bottomSize);
		return ptOpenWebURL;
	}
	public static void SetParam(string linkURL, string postData, int pointBtn, int leftSize, int topSize, int rightSize, int bottomSize)
	{
		mLinkURL = linkURL; mPostData = postData; mPointBtn = pointBtn; mLeftSize = leftSize; mTopSize = topSize; mRightSize = rightSize; mBottomSize = bottomSize;
		Debug.LogFormat("[MagicSDK]Start LinkURL:{0}  PostData:{1}", mLinkURL, mPostData);
	}
	void OnDestroy()
	{
		if (mInstance == this)
			mInstance = null;
	}
	/// <summary>
	/// Set by Start and cleared on close, so OnEnable rebuilds the view only after a first start
	/// and not while the panel is closing.
	/// </summary>
	private bool mStarted = false;
	void OnDisable()
	{
		UIEventListener.Get(ButtonClose.gameObject).onClick -= OnClickEvent_CloseWindow;
	}
	/// <summary>
	/// Subscribing here and unsubscribing in OnDisable keeps the click handler attached exactly
	/// once across disable and enable cycles.
	/// </summary>
	void OnEnable()
	{
		UIEventListener.Get(ButtonClose.gameObject).onClick += OnClickEvent_CloseWindow;
		if (mStarted)
			StartCoroutine ("StartWebView");
	}
	void Awake()
	{
		// A second panel destroys itself right away, leaving the first one in place.
		if(mInstance != null)
		{
			Destroy(gameObject);
			return;
		}
		mInstance = this;
	}
	// Use this for initialization
	void Start ()
	{
		mStarted = true;
		StartCoroutine("StartWebView");
	}

	IEnumerator StartWebView()
	{
		if (2 == mPointBtn)
		{
			if (ButtonClose != null)
				NGUITools.SetActive(ButtonClose.gameObject, false);
			// Mode 2 hides the button, so the view's top margin is just mTopSize and the button is
			// not placed.
			ButtonSize = mTopSize;
		}
		else
		{
			if (ButtonClose != null)
				NGUITools.SetActive(ButtonClose.gameObject, true);
			// Mode 1 anchors the button to the top-left corner; 0 and every other value anchor it
			// to the top-right. The view's top margin becomes twice the button width plus that
			// side's margin, e.g. width 40 and mRightSize 10 give 90.
			switch(mPointBtn)
			{
			case 0:
				ButtonSize = Convert.ToInt32(ButtonClose.width * 2) + mRightSize;
				mPos = new Vector3(Screen.width - mRightSize, Screen.height - mTopSize, 0);
				break;
			case 1:
				ButtonSize = Convert.ToInt32(ButtonClose.width * 2) + mLeftSize;
				mPos = new Vector3(mLeftSize, Screen.height - mTopSize, 0);
				break;
			default:
				ButtonSize = Convert.ToInt32(ButtonClose.width * 2) + mRightSize;
				mPos = new Vector3(Screen.width - mRightSize, Screen.height - mTopSize, 0);
				break;
			}
			if (uiCachedCamera != null)
			{
				// Turns pixel coordinates into 0..1 viewport coordinates, e.g. (1070, 1900) on a
				// 1080x1920 screen gives about (0.991, 0.990).
				mPos.x = Mathf.Clamp01(mPos.x / Screen.width);
				mPos.y = Mathf.Clamp01(mPos.y / Screen.height);
				ButtonClose.transform.position = uiCachedCamera.ViewportToWorldPoint(mPos);
				// With an orthographic camera the button is moved half its size inward from the
				// corner (left for right-corner modes, right for mode 1, and down in both), then
				// rounded to whole units.
				if (uiCachedCamera.orthographic)
				{
					var localpos = ButtonClose.transform.localPosition;
					switch(mPointBtn)
					{
					case 0:
						localpos.x = Mathf.Round(localpos.x - ButtonClose.width / 2);
						localpos.y = Mathf.Round(localpos.y - ButtonClose.height / 2);
						break;
					case 1:
						localpos.x = Mathf.Round(localpos.x + ButtonClose.width / 2);
						localpos.y = Mathf.Round(localpos.y - ButtonClose.height / 2);
						break;
					default:
						localpos.x = Mathf.Round(localpos.x - ButtonClose.width / 2);
						localpos.y = Mathf.Round(localpos.y - ButtonClose.height / 2);
						break;
					}
					ButtonClose.transform.localPosition = localpos;
				}
			}
		}
		yield return StartCoroutine ("WebViewPlugin");
	}

	IEnumerator WebViewPlugin()
	{
		// A restart after the panel is enabled again replaces the earlier view instead of stacking another.
		if (webViewObject != null)
			Destroy(webViewObject);
		webViewObject = this.gameObject.AddComponent<WebViewObject>();
		webViewObject.Init((msg) =>
		{
			Debug.Log(string.Format("[MagicSDK]CallFromJS[{0}]", msg));
		}, false);
		// ButtonSize is passed as the top margin, so the page starts below the close button.
		webViewObject.SetMargins(mLeftSize, ButtonSize, mRightSize, mBottomSize);
		webViewObject.SetVisibility(true);
		
		var platform = Application.platform;
		// Pages are loaded only on these platforms; anywhere else the view is created and shown
		// but nothing is loaded.
		if (platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.OSXPlayer || platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
		{
			// Ordinal "http" prefix also matches "https"; spaces are encoded as %20 and nothing
			// else is escaped.
			if (mLinkURL.StartsWith("http", StringComparison.Ordinal))
			{
				if (!string.IsNullOrEmpty(mPostData))
				{
					webViewObject.PostURL(mLinkURL.Replace(" ", "%20"), mPostData);
				}
				else
				{
					webViewObject.LoadURL(mLinkURL.Replace(" ", "%20"));
				}
			}
			else
			{
				// A non-http link is a path inside streaming assets; its text is copied to the
				// same relative path under persistent data and opened from there.
				var url = Path.Combine(Application.streamingAssetsPath, mLinkURL);
				var dst = Path.Combine(Application.persistentDataPath, mLinkURL);
				var html = "";
				// A path containing "://" cannot be read with File, so it is fetched with a web
				// request instead.
				if (url.Contains("://"))
				{
					using (UnityWebRequest webRequest = UnityWebRequest.Get(url))
					{
						yield return webRequest.SendWebRequest();
						if (webRequest.isNetworkError)
						{
							// On a network error the error text is written out and becomes the
							// displayed page.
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
				if (!string.IsNullOrEmpty(mPostData))
				{
					webViewObject.PostURL("file://" + dst.Replace(" ", "%20"), mPostData);
				}
				else
				{
					webViewObject.LoadURL("file://" + dst.Replace(" ", "%20"));
				}
			}
			
			// Except on Android, injects a window.Unity.call helper that sends a message by
			// briefly adding an iframe whose src uses the "unity:" scheme.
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

	public void Update()
	{
		// Escape or Menu closes the panel the same way as the close button.
		if (UnityEngine.Input.GetKeyDown(KeyCode.Escape) || UnityEngine.Input.GetKeyDown(KeyCode.Menu))
		{
			OnClickEvent_CloseWindow(ButtonClose.gameObject);
		}
	}

	public void OnClickEvent_CloseWindow(GameObject button)
	{
		mStarted = false;
		DestroyObj();
	}
}
