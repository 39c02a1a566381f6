/*
 * Checks the SDK layer against the shop server: version fetch into MGameData, the update check,
 * pay URL validation, the Windows bridge's login and location answers, callback strings on the
 * Android interface, ad loading and the return to the lobby. The constructor gives each test fresh
 * MGameData and player info and a started server, and Dispose stops it. Most answers arrive
 * through callbacks delivered while TestWorld ticks, so tests wait with TickUntil.
 */
using System;
using System.IO;
using BraveRix.Servers;
using GameCenterSDK;
using UnityEngine;
using Xunit;

// The platform SDK layer on the Windows bridge, against the in-process shop stand-in.
public class SdkTests : IDisposable
{
    readonly ShopServer shop = new ShopServer();
    readonly TestWorld.LogCapture log;
    readonly MInterfaceCommon sdk = MInterfaceCommon.mInstance;
    /// <summary>
    /// Read anew on each access, since the constructor replaces MGameData for every test.
    /// </summary>
    MGameData Data { get { return MGlobalDefine.getInstance().MGameData; } }

    public SdkTests()
    {
        TestWorld.Reset();
        MGlobalDefine.getInstance().MGameData = new MGameData();
        MCallSDKData.getInstance().PlayerInfo = new MDataPlayerInfo();
        log = new TestWorld.LogCapture();
        shop.Start();
    }

    public void Dispose()
    {
        log.Dispose();
        shop.Stop();
    }

    [Fact]
    public void InitInterface_LogsTheUndecodedConfigurationAndKeepsRetrying()
    {
        // lineid.json ships encrypted; the profile step (the CDN) is taken as done.
        File.WriteAllText(Application.streamingAssetsPath + "/lineid.json", "(encrypted)");
        Data.Sys_IPAddress = shop.Url.Substring(7);
        bool? started = null;
        new MInterfaceWindows().InitInterface(ok => started = ok);
        // Two or more error lines show the start is retried; its callback never runs and
        // Sys_LineID stays null.
        Assert.True(TestWorld.TickUntil(() => log.Count("Decode Error: The encrypted configuration is not decoded") >= 2));
        Assert.Null(started);
        Assert.Null(Data.Sys_LineID);
    }

    [Fact]
    public void GetNetVersionInfo_FillsGameData_AdsDisabledByTheVersionFile()
    {
        // Only GameAssets is set here; the remaining fields come from the server's own version
        // entries, giving game 1, Fishing3D, log enabled and no app store.
        shop.Version["GameAssets"] = "http://127.0.0.1/assets";
        Data.Sys_IPAddress = shop.Url.Substring(7);
        sdk.GetNetVersionInfo("1");
        Assert.True(TestWorld.TickUntil(() => Data.Net_VersionName != null));
        Assert.Equal(shop.Url, Data.Net_ShopServerURL);
        Assert.Equal("http://127.0.0.1/assets", Data.Net_GameAssets);
        Assert.Equal((1, "Fishing3D", 1, 0), (Data.Net_GameID, Data.Net_GameName, Data.Net_EnableLog, Data.Enable_AppStore));
        string error = null;
        // The call returns false and reports through the callback that ads are disabled by the
        // profile.
        Assert.False(sdk.Execute_SDKLoadAds(e => error = e, 0, "", 0));
        Assert.Equal("Disable Ads For Service Profile!", error);
    }

    [Fact]
    public void CheckUpdate_ReportsAnUpdateOnlyForANewerNetVersion()
    {
        // The first start waits behind the undecoded configuration; a started SDK answers at once.
        MInterfaceDefault.mInstance.InitInterface(null);
        Data.Local_VersionCode = 2;
        Data.Net_VersionCode = 2;
        string answer = "";
        MCallSDKFunction.getInstance().Call_CheckUpdate(e => answer = e);
        // Equal local and net codes answer null, meaning no update.
        Assert.Null(answer);
        Data.Net_VersionCode = 3;
        Data.Net_VersionName = "1.0.3";
        MCallSDKFunction.getInstance().Call_CheckUpdate(e => answer = e);
        // A newer net code answers with a message that carries Net_VersionName.
        Assert.Equal("发现新版本 1.0.3", answer);
        MCallSDKFunction.getInstance().Call_ExecuteUpdate();
        Assert.Contains("[MagicSDK]执行下载更新版本！", log.Lines);
    }

    [Fact]
    public void ValidatePayURL_AnswersTheServerState_OrMinusOneWhenUnreachable()
    {
        int? state = null;
        // The state string "2" is passed back as the int 2; with the server stopped, the answer is
        // -1.
        shop.PayValidateState = "2";
        Data.Net_PayValidate = shop.Url + "/pay/validate";
        sdk.ValidatePayURL(s => state = s);
        Assert.True(TestWorld.TickUntil(() => state != null));
        Assert.Equal(2, state);
        shop.Stop();
        state = null;
        sdk.ValidatePayURL(s => state = s);
        Assert.True(TestWorld.TickUntil(() => state != null));
        Assert.Equal(-1, state);
    }

    [Fact]
    public void WindowsBridge_WeChatLoginAndLocationReportThroughTheHandlers()
    {
        // On this platform the default interface is the Windows one.
        Assert.IsType<MInterfaceWindows>(MInterfaceDefault.mInstance);
        string error = "";
        MDataPlayerInfo player = null;
        MDataMapInfo map = null;
        sdk.Execute_WeChatLogin((e, p) => { error = e; player = p; });
        sdk.Execute_StartLocation((e, m) => map = m);
        // Both handlers answer over ticks with the bridge's fixed player and map data.
        Assert.True(TestWorld.TickUntil(() => player != null && map != null));
        Assert.Null(error);
        Assert.Equal(("TEST_UNIONID_PLACEHOLDER", "测试用户"), (player.UnionID, player.Nickname));
        Assert.Equal(("100.000000", "示例市"), (map.Longitude, map.City));
    }

    [Fact]
    public void NativeMessages_ReachTheHandlersByCode_OnlyWhileARequestIsPending()
    {
        MInterfaceAndroid android = new MInterfaceAndroid();
        android.InitInterface(null);
        // CheckCanRun marks each of the three requests as pending.
        MHandlerWeiXin.getInstance().StateWeiXinLogin.CheckCanRun();
        MHandlerLocation.getInstance().StateStartLocation.CheckCanRun();
        MHandlerTouTiao.getInstance().StateLoadVideoAds.CheckCanRun();
        // Messages take the form code={n};msg={...} with nested braces: 12 is the WeChat login, 47
        // the location, 50 the video ad load.
        android.OnListenerCallBack("code={12};msg={unionid={U7};nickname={Ann}}");
        android.OnListenerCallBack("code={47};msg={longitude={1.5};latitude={2.5};city={Town};adress={Road 1}}");
        android.OnListenerCallBack("code={50};msg={no fill}");
        // A second login message, after the first has already answered, leaves UnionID at U7.
        android.OnListenerCallBack("code={12};msg={unionid={U8}}");
        Assert.Equal("U7", MCallSDKData.getInstance().PlayerInfo.UnionID);
        Assert.Equal("Road 1", MCallSDKData.getInstance().MapInfo.Address);
        Assert.Equal("no fill", TouTiaoController.LoadRewardVal);
    }

    [Fact]
    public void LoadAds_Enabled_TheAdServicesHaveNoAd()
    {
        Data.Enable_Ads = 1;
        Data.Ad_Agency = "3";
        // Both reward values are static and are cleared so values from earlier tests cannot answer
        // this load.
        GoogleAdsController.LoadRewardVal = TouTiaoController.LoadRewardVal = null;
        string error = null;
        // The load is accepted and returns true, yet the callback reports that no ad is available.
        Assert.True(sdk.Execute_SDKLoadAds(e => error = e, 0, "unit", 0));
        Assert.Equal("No ad available", error);
    }

    [Fact]
    public void BackToLobby_SetsTheLobbyValuesAndCallsBack()
    {
        Data.Enable_Shop = Data.Enable_Point = Data.Enable_Lobby = 1;
        Data.Net_GameID = 7;
        string error = "";
        sdk.Execute_BackToLobby(e => error = e);
        Assert.Null(error);
        // Returning to the lobby clears the shop, point and lobby flags and sets the game id to 1.
        Assert.Equal((0, 0, 0, 1), (Data.Enable_Shop, Data.Enable_Point, Data.Enable_Lobby, Data.Net_GameID));
    }
}
