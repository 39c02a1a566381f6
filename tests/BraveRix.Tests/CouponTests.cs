/*
 * Runs the shop app's UI flows in the hosted engine against a local ShopServer. MGlobalController
 * builds the windows, the tests press buttons through NGUI's UIEventListener, feed scan results to
 * MQrcodeManager and read labels, and LogCapture counts the state machine's log lines. The
 * constructor points EngineHost.DataPath at the repository's Assets, gives MGlobalDefine a fresh
 * MGameData and clears MInterfaceDefault's static instance, so each test starts without earlier
 * singletons. Login, Click, Shown and Text wrap the waiting each step needs; the dialog, tip,
 * waiting, web page and screen capture helpers are also tested on their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BraveRix.Servers;
using GameCenterSDK;
using UnityEngine;
using Xunit;

public class CouponTests : IDisposable
{
    readonly TestWorld.LogCapture m_Log;
    ShopServer m_Shop;

    public CouponTests()
    {
        TestWorld.Reset();
        EngineHost.DataPath = TestWorld.Repo("Assets");
        MGlobalDefine.getInstance().MGameData = new MGameData();
        // The private static field is set to null through reflection, which drops the instance an
        // earlier test left behind.
        typeof(MInterfaceDefault).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        m_Log = new TestWorld.LogCapture();
    }

    public void Dispose()
    {
        m_Log.Dispose();
        // Only some tests start a server, hence the null check.
        if (m_Shop != null) m_Shop.Stop();
    }

    static void Wait(float seconds)
    {
        // Each step advances 0.02 s, so Wait(0.5f) runs about 25 ticks.
        for (float t = 0; t < seconds; t += 0.02f) EngineHost.Tick(0.02f);
    }

    static GameObject Shown(string path)
    {
        TestWorld.TickUntil(() => GameObject.Find(path) != null);
        return GameObject.Find(path);
    }

    // A click as NGUI gives it; a dialog takes clicks 0.5 s apart.
    static void Click(string path)
    {
        // 0.6 s is just over the 0.5 s a dialog waits between clicks, so consecutive Click calls
        // are each accepted.
        Wait(0.6f);
        GameObject go = Shown(path);
        UIEventListener.Get(go).onClick(go);
        EngineHost.Tick(0.02f);
    }

    static string Text(string path)
    {
        return Shown(path).GetComponent<UILabel>().text;
    }

    // Behind the undecoded configuration: MGameData filled from the shop stand-in's version file.
    void StartBehindConfiguration()
    {
        m_Shop = new ShopServer();
        m_Shop.Start();
        MGameData data = MGlobalDefine.getInstance().MGameData;
        data.Sys_IPAddress = m_Shop.Url.Substring("http://".Length);
        data.Sys_LineID = "1";
        data.Local_VersionCode = 1;
        data.Local_VersionName = "1.0.0";
        // The version information is fetched from the server before MGlobalController exists, so
        // the controller starts from filled data.
        MInterfaceCommon.mInstance.GetNetVersionInfo("1");
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
    }

    void Login(string password)
    {
        Shown("InputName").GetComponent<UIInput>().value = "shop01";
        Shown("InputPassword").GetComponent<UIInput>().value = password;
        Click("BtnLogin");
    }

    [Fact]
    public void StartBuildsTheWindowsAndStopsAtTheUndecodedConfigurationRetrying()
    {
        m_Shop = new ShopServer();
        m_Shop.Start();
        // BRAVERIX_HOSTS maps a host name to the local server's host and port, so the start-up
        // requests reach it.
        Environment.SetEnvironmentVariable("BRAVERIX_HOSTS", "cdn.example=" + m_Shop.Url.Substring("http://".Length));
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
        // The test waits up to 2000 ticks for the second not decoded line. The controller keeps
        // retrying instead of moving on, so the update check state is never logged while the main
        // window is already built.
        TestWorld.TickUntil(() => m_Log.Count("not decoded") >= 2, 2000);

        Assert.Equal(0, m_Log.Count("STATE_CHECKFORUPDATES"));
        Assert.NotNull(GameObject.Find("UIRoot(Clone)/MainWindow"));
        Assert.True(m_Log.Count("not decoded") >= 2);
    }

    [Fact]
    public void WrongPasswordShowsTheServerMessageRightOneOpensHome()
    {
        StartBehindConfiguration();
        Login("bad");
        // A wrong password shows the server's own message in lblNote with a submit button, and
        // submitting closes that dialog.
        Assert.Equal("账号或密码错误", Text("lblNote"));
        Assert.True(Shown("btnSubmit").activeSelf);
        Click("btnSubmit");
        Assert.Null(GameObject.Find("lblNote"));

        Login("123456");
        // The right password opens the home screen, logs STATE_MAINWINDOW exactly once and removes
        // the start window and the login inputs.
        Assert.NotNull(Shown("BtnScanCode"));
        Assert.Equal(1, m_Log.Count("ExecuteStep: STATE_MAINWINDOW"));
        Assert.Null(GameObject.Find("StartWindow"));
        Assert.Null(GameObject.Find("InputName"));
    }

    [Fact]
    public void ScanWriteOffTipHomeThenUsedCodeErrorScanAgainAndCancel()
    {
        StartBehindConfiguration();
        Login("123456");

        Click("BtnScanCode");
        Assert.Null(GameObject.Find("BtnScanCode"));
        // Scan results go straight to MQrcodeManager. CODE123 is a coupon the server knows, so its
        // name and condition are shown, and its icon, 64 pixels wide, loads over a few ticks.
        Shown("MQrcodeManager").GetComponent<MQrcodeManager>().OnScanResult("CODE123");
        Assert.Equal("10元代金券", Text("LabCouponName"));
        Assert.Equal("满50元可用", Text("LabCouponNote"));
        UITexture tex = GameObject.Find("TexCouponIcon").GetComponent<UITexture>();
        Assert.True(TestWorld.TickUntil(() => tex.mainTexture != null));
        Assert.Equal(64, tex.mainTexture.width);

        Click("BtnConfirm");
        Assert.Equal("您是否确认核销该优惠券?", Text("lblNote"));
        // btnYes on the confirmation marks the coupon used on the server, shows a popup and
        // returns home with the write-off panel gone.
        Click("btnYes");
        Assert.True(m_Shop.Coupons["CODE123"].Used);
        Assert.Equal("核销成功", Text("LabelPopup"));
        Assert.NotNull(Shown("BtnScanCode"));
        Assert.Null(GameObject.Find("Panel_WriteOff(Clone)"));

        Click("BtnScanCode");
        // Scanning the same code again is refused as already used. BtnAgain reopens the scanner,
        // an unknown code gives a different error, and BtnBackHome leads home.
        Shown("MQrcodeManager").GetComponent<MQrcodeManager>().OnScanResult("CODE123");
        Assert.Equal("优惠码已使用", Text("LabErrorInfo"));
        Click("BtnAgain");
        Assert.Null(GameObject.Find("LabErrorInfo"));
        Shown("MQrcodeManager").GetComponent<MQrcodeManager>().OnScanResult("NOPE");
        Assert.Equal("优惠码不存在", Text("LabErrorInfo"));
        Click("BtnBackHome");
        Click("BtnScanCode");
        // An empty scan result goes straight back home with no error label.
        Shown("MQrcodeManager").GetComponent<MQrcodeManager>().OnScanResult("");
        Assert.NotNull(Shown("BtnScanCode"));
        Assert.Null(GameObject.Find("LabErrorInfo"));
    }

    [Fact]
    public void LogoutAsksThenGoesBackToInitLoggedOutAndShowsLogin()
    {
        StartBehindConfiguration();
        // Remember is ticked so the account name is still filled in after the logout.
        Shown("ToggleRemember").GetComponent<UIToggle>().value = true;
        Login("123456");

        Click("BtnLogout");
        // btnNo keeps the session. btnYes then logs out: the user is offline, LogoutStates is 1,
        // and the init and login window states are each logged a second time.
        Click("btnNo");
        Assert.NotNull(GameObject.Find("BtnScanCode"));
        Click("BtnLogout");
        Click("btnYes");

        MGameData data = MGlobalDefine.getInstance().MGameData;
        Assert.False(data.IsOnlineStatus);
        Assert.Equal(1, data.LogoutStates);
        Assert.Equal(2, m_Log.Count("ExecuteStep: STATE_INIT"));
        Assert.Equal("shop01", Shown("InputName").GetComponent<UIInput>().value);
        Assert.Equal(2, m_Log.Count("ExecuteStep: STATE_LOGINWINDOW"));
        Assert.Null(GameObject.Find("BtnScanCode"));
    }

    [Fact]
    public void DialogStylesShowTheirButtonsAndReportTheResultOnceHalfASecondApart()
    {
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
        EngineHost.Tick(0.02f);
        var results = new List<MessageDialogEnum.Result>();
        MessageDialog.Show("note", "remark", 1, MessageDialogEnum.Style.Blanks, results.Add);
        // The Blanks style hides btnSubmit, shows no yes button and aligns the remarks left. Hide
        // closes it without adding a result.
        Assert.False(GameObject.Find("lblNote").transform.parent.Find("btnSubmit").gameObject.activeSelf);
        Assert.Null(GameObject.Find("btnYes"));
        Assert.Equal(NGUIText.Alignment.Left, GameObject.Find("lblRemarks").GetComponent<UILabel>().alignment);
        MessageDialog.Hide();

        MessageDialog.Show("note", "", 0, MessageDialogEnum.Style.Ok, results.Add);
        Click("btnSubmit");
        MessageDialog.Show("note", "", 0, MessageDialogEnum.Style.OkAndCancel, results.Add);
        GameObject no = Shown("btnNo");
        // This click comes right after the Ok click, under 0.5 s later, and is not counted. The
        // Click 0.6 s later is counted, so exactly one Cancel is recorded and the dialog closes.
        UIEventListener.Get(no).onClick(no);
        Click("btnNo");
        Assert.Equal(new[] { MessageDialogEnum.Result.Ok, MessageDialogEnum.Result.Cancel }, results);
        Assert.Null(GameObject.Find("lblNote"));
    }

    [Fact]
    public void TipFadesInStaysMovesUpThenFadesOutBeforeItIsDestroyed()
    {
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
        EngineHost.Tick(0.02f);
        // Worked timing: at 0.5 s the tip is fully shown at y 0; by 3.05 s it has moved up 60 and
        // is fading; by 3.25 s it is destroyed, which Unity's bool conversion reports as false.
        MessageTips tip = MessageTips.Init("hello", Vector3.zero, true, 1f);
        UIPanel panel = tip.GetComponent<UIPanel>();
        Wait(0.5f);
        Assert.Equal(1f, panel.alpha);
        Assert.Equal(0f, tip.transform.localPosition.y);
        Wait(2.55f);
        Assert.Equal(60f, tip.transform.localPosition.y);
        Assert.True(panel.alpha > 0f && panel.alpha < 1f);
        Assert.True(tip);
        Wait(0.2f);
        Assert.False(tip);
    }

    [Fact]
    public void WaitingShowsHidesAndShowsAgain()
    {
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
        EngineHost.Tick(0.02f);
        MessageWaiting first = MessageWaiting.Init();
        Assert.True(first.gameObject.activeInHierarchy);
        // Hide destroys the instance after one tick, and a later Init makes a new, active one.
        MessageWaiting.Hide();
        EngineHost.Tick(0.02f);
        Assert.False(first);
        Assert.True(MessageWaiting.Init().gameObject.activeInHierarchy);
    }

    [Fact]
    public void WebPageGetsTheUrlPayPageTheFormAndCloseClosesIt()
    {
        m_Shop = new ShopServer();
        m_Shop.Start();
        EngineHost.Platform = RuntimePlatform.OSXPlayer;
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
        EngineHost.Tick(0.02f);
        // The web view gets the URL with margins 0, 210, 10, 0 and loads the server's page, whose
        // body carries state 1; ButtonClose destroys the page.
        MOpenWebURL page = MOpenWebURL.Init(m_Shop.Url + "/pay/validate", null, 0, 0, 10, 10, 0);
        EngineHost.Tick(0.02f);
        WebViewObject view = page.GetComponent<WebViewObject>();
        Assert.Equal(m_Shop.Url + "/pay/validate", view.Url);
        Assert.Equal(new[] { 0, 210, 10, 0 }, view.Margins);
        Assert.True(TestWorld.TickUntil(() => view.Page != null));
        Assert.Contains("\"state\":\"1\"", view.Page);
        Click("ButtonClose");
        Assert.False(page);

        MGlobalDefine.getInstance().MGameData.Net_PayURL = m_Shop.Url + "/pay";
        // SetParam's amount, description, player id, type and game id become a form body posted to
        // Net_PayURL in the order total_fee, body, playerid, type, gameid, with the space encoded
        // as +.
        MSingletonBehaviour<MPaymentsURL>.GetInstance().SetParam(7, "p1", 3, 600, "gold coins", 0, 0, 0, 0);
        EngineHost.Tick(0.02f);
        view = MSingletonBehaviour<MPaymentsURL>.mInstance.GetComponent<WebViewObject>();
        Assert.Equal("total_fee=600&body=gold+coins&playerid=p1&type=3&gameid=7", view.PostData);
        Assert.True(TestWorld.TickUntil(() => view.Page != null));
        Assert.Contains("pay 600", view.Page);
    }

    [Fact]
    public void WebPageAndPayPageShownAgainAfterADisableKeepOneWebView()
    {
        new GameObject("MGlobalController").AddComponent<MGlobalController>();
        EngineHost.Tick(0.02f);
        MonoBehaviour page = MOpenWebURL.Init("page.html");
        MonoBehaviour pay = MSingletonBehaviour<MPaymentsURL>.GetInstance();
        EngineHost.Tick(0.02f);
        // Disabling and then enabling each page must not add a second WebViewObject.
        foreach (MonoBehaviour view in new[] { page, pay })
        {
            view.gameObject.SetActive(false);
            view.gameObject.SetActive(true);
            EngineHost.Tick(0.02f);
            Assert.Single(view.gameObject.GetComponents<WebViewObject>());
        }
    }

    [Fact]
    public void ScreenCaptureWritesAPngAndReportsItsName()
    {
        string name = null, error = "none";
        // error starts as a non-null marker, so the later null check proves the callback set it.
        MCoroutineUtils.StartCoroutine(MCaptureHelper.GetScreenCapture((n, e) => { name = n; error = e; }));
        Assert.True(TestWorld.TickUntil(() => name != null));
        Assert.Null(error);
        Texture2D png = new Texture2D(1, 1);
        // The file under PICTUREPATH decodes as an image as wide as the screen.
        Assert.True(png.LoadImage(File.ReadAllBytes(MCaptureHelper.PICTUREPATH + name)));
        Assert.Equal(Screen.width, png.width);
    }
}
