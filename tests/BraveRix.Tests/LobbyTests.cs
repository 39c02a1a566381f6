/*
 * Drives the lobby from start to finish: each test fills the shared MGameData from the shop
 * server's version answer, adds an AppMain object and ticks the engine, then checks the PureMVC
 * facade, the UI tree and the active scene. The constructor resets the world and starts the
 * server. Start packs the sample content into the server folder, sets the version fields the
 * server hands out, and waits until GetNetVersionInfo has filled Net_GameName before AppMain
 * exists, so the lobby starts with a known version. Dispose removes the mediators a test may leave
 * on the facade singleton and stops the server.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BraveRix;
using BraveRix.Servers;
using BraveRix.View;
using GameCenterSDK;
using LuaFramework;
using PureMVC.Patterns;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The lobby started by AppMain, behind the undecoded configuration: MGameData is filled from the
// shop stand-in's version file, and the packed sample game is its GameAssets.
public class LobbyTests : IDisposable
{
    const string Game = "SampleGame";
    /// <summary>
    /// One server per test instance, started in the constructor and stopped in Dispose; the entries
    /// set in its Version dictionary come back as the Net_ fields of MGameData.
    /// </summary>
    readonly ShopServer shop = new ShopServer();
    /// <summary>
    /// Disposed first in Dispose so the capture ends before the mediators are removed.
    /// </summary>
    readonly TestWorld.LogCapture log;

    public LobbyTests()
    {
        TestWorld.Reset();
        EngineHost.DataPath = TestWorld.Repo("Assets");
        EngineHost.StreamingAssetsPath = TestWorld.Repo("Assets/StreamingAssets");
        // A fresh MGameData keeps values written by an earlier test out of this one.
        MGlobalDefine.getInstance().MGameData = new MGameData();
        log = new TestWorld.LogCapture();
        shop.Start();
    }

    public void Dispose()
    {
        log.Dispose();
        // Removal is by name, and "Listener" is the name the Listener class registers under, so a
        // failing test does not leave it hearing the next test's notifications.
        Facade.Instance.RemoveMediator(LoadingMediator.NAME);
        Facade.Instance.RemoveMediator(UpdateAppMediator.NAME);
        Facade.Instance.RemoveMediator("Listener");
        shop.Stop();
    }

    void Start(string netVersionCode)
    {
        // The packed output goes to Root/server, the folder that the GameAssets entry below
        // advertises.
        Packer.Pack(TestWorld.Repo("stubs/content/" + Game), TestWorld.Root + "/server");
        // Compared against Local_VersionCode 1: "1" leads to the download-and-start path of the
        // first test, and "2" leads to the update panel of the second.
        shop.Version["VerCode"] = netVersionCode;
        shop.Version["GameName"] = Game;
        shop.Version["GameAssets"] = TestWorld.Root + "/server";
        MGameData data = MGlobalDefine.getInstance().MGameData;
        data.Sys_IPAddress = shop.Url.Substring(7);
        data.Sys_LineID = "1";
        data.Local_VersionName = "1.0.0";
        data.Local_VersionCode = 1;
        MInterfaceCommon.mInstance.GetNetVersionInfo("1");
        Assert.True(TestWorld.TickUntil(() => data.Net_GameName == Game));

        // AppMain is created only after the net version is known; the single 0.02 s tick is the
        // delta that the first Update notification carries.
        new GameObject("AppMain").AddComponent<AppMain>();
        EngineHost.Tick(0.02f);
    }

    /// <summary>
    /// Records every notification of the three listed names in arrival order, together with its
    /// body, so tests can look up the first or last of a kind.
    /// </summary>
    class Listener : PureMVC.Patterns.Mediator.Mediator
    {
        public List<KeyValuePair<string, object>> heard = new List<KeyValuePair<string, object>>();
        public Listener() : base("Listener") { }
        public override string[] ListNotificationInterests() { return new[] { "Update", "LuaStartGame", "SwitchScreen" }; }
        public override void HandleNotification(PureMVC.Interfaces.INotification n) { heard.Add(new KeyValuePair<string, object>(n.Name, n.Body)); }
    }

    static T Find<T>(string path) where T : Component
    {
        GameObject go = GameObject.Find("UI Root/Camera/" + path);
        // The GameObject converts to false when nothing is found at the path, and then null is
        // returned instead of calling GetComponent.
        return go ? go.GetComponent<T>() : null;
    }

    [Fact]
    public void NoAppUpdate_DownloadsLoadsAndStartsTheGame_LoadingFinishedCloses_QuitGameLoadsMain()
    {
        Listener listener = new Listener();
        Facade.Instance.RegisterMediator(listener);
        Start("1");
        Assert.NotNull(LuaHelper.GetLuaManager());
        // The first thing heard is the Update notification for the 0.02 s tick made in Start.
        Assert.Equal(new KeyValuePair<string, object>("Update", 0.02f), listener.heard[0]);
        UILabel label = Find<UILabel>("Top/LoadingPanel(Clone)/parent/progressSlider/progressLabel");
        UISlider slider = Find<UISlider>("Top/LoadingPanel(Clone)/parent/progressSlider");
        List<string> shown = new List<string>();
        Assert.True(TestWorld.TickUntil(() =>
        {
            // The label is destroyed together with the loading panel, so the guard stops reading
            // its text once it converts to false; each distinct text is kept once.
            if (label && label.text != "" && !shown.Contains(label.text)) shown.Add(label.text);
            return Facade.Instance.RetrieveMediator(LoadingMediator.NAME) == null;
        }));

        // The downloaded scenes bundle lands under the lower-case game name in persistentDataPath.
        Assert.True(File.Exists(Application.persistentDataPath + "/samplegame/ab/scenes"));
        Assert.Equal(Game, SceneManager.GetActiveScene().name);
        Assert.Equal("100%", shown[shown.Count - 1]);
        Assert.Equal(1f, slider.value);
        Assert.False(label);
        // The LuaStartGame body is a Lua table whose gameName field names the started game.
        Assert.Equal(Game, (listener.heard.Find(h => h.Key == "LuaStartGame").Value as LuaInterface.LuaTable)["gameName"]);

        Facade.Instance.SendNotification("QuitGame", Game);
        // QuitGame first produces a SwitchScreen notification with body false, and then the Main
        // scene loads over later ticks.
        Assert.Equal(false, listener.heard.FindLast(h => h.Key == "SwitchScreen").Value);
        Assert.True(TestWorld.TickUntil(() => SceneManager.GetActiveScene().name == "Main"));
    }

    [Fact]
    public void AppUpdate_OpensThePanel_WhoseOkCallsTheSdkUpdate()
    {
        Start("2");
        // With net code 2 above local code 1, the update panel's mediator is registered instead of
        // the loading one.
        Assert.True(TestWorld.TickUntil(() => Facade.Instance.HasMediator(UpdateAppMediator.NAME)));
        UILabel title = Find<UILabel>("Global/UpdateAppPanel(Clone)/parent/titleLabel");
        Assert.Equal("更新提示", title.text);
        Assert.Equal("检测到有新的版本，是否确定更新？", Find<UILabel>("Global/UpdateAppPanel(Clone)/parent/contentLabel").text);

        // Runs the sure button's click handlers directly: the panel hides and the SDK update call
        // writes its log line.
        EventDelegate.Execute(Find<UIButton>("Global/UpdateAppPanel(Clone)/parent/sureButton").onClick);
        Assert.False(title.gameObject.activeInHierarchy);
        Assert.NotEqual(0, log.Count("执行下载更新版本"));
    }

    [Fact]
    public void QuitApp_FrameRateAndQualityLevel()
    {
        Start("2");
        // A body of 120.0 ends at 60 frames per second and a null body at 30.
        Facade.Instance.SendNotification("ModifyFrameRate", 120.0);
        Assert.Equal(60, Application.targetFrameRate);
        Facade.Instance.SendNotification("ModifyFrameRate", null);
        Assert.Equal(30, Application.targetFrameRate);

        // The quality level is set from an int (9 gives 5), from a name in QualitySettings.names
        // (index 1) and from a QualityLevel value (Good gives 3).
        Facade.Instance.SendNotification("ModifyQualityLevel", 9);
        Assert.Equal(5, QualitySettings.GetQualityLevel());
        Facade.Instance.SendNotification("ModifyQualityLevel", QualitySettings.names[1]);
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Facade.Instance.SendNotification("ModifyQualityLevel", QualityLevel.Good);
        Assert.Equal(3, QualitySettings.GetQualityLevel());

        Facade.Instance.SendNotification("QuitApp");
        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void WrongBodies_StopAtTheirError()
    {
        Start("2");
        // Both bodies have the wrong type, so each command only logs its type error.
        Facade.Instance.SendNotification("CheckResUpdate", 1);
        Facade.Instance.SendNotification("LoadingStageProgress", "x");
        Assert.NotEqual(0, log.Count("CheckResUpdateCommand notification.Body type is error!"));
        Assert.NotEqual(0, log.Count("LoadingStageProgressCommand notification.Body type is error!"));
    }

    [Fact]
    public void Clone_CopiesDeep()
    {
        List<int[]> source = new List<int[]> { new[] { 1, 2 } };
        List<int[]> copy = BraveRix.Utility.Clone(source);
        // The lists compare equal element by element, yet the inner array is a different instance,
        // which is what makes the clone deep.
        Assert.Equal(source, copy);
        Assert.NotSame(source[0], copy[0]);
    }
}
