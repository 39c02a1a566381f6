/*
 * Tests drive the Fishing3D client end to end against a local FishServer, with the shared PureMVC
 * facade, Unity objects and Xunit assertions. Each test first calls StartGame, which resets the
 * world and facade, serves and validates the game content, starts the server and registers a Spy
 * mediator that records notifications. Join then connects a player through the NetworkManager and
 * sends the login and desk requests. Because replies and views change over engine frames, almost
 * every check polls with TestWorld.TickUntil rather than asserting right away. Dispose stops the
 * server after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using BraveRix;
using BraveRix.Fishing3D;
using BraveRix.Fishing3D.Model;
using BraveRix.Fishing3D.View;
using BraveRix.Servers;
using CustomOperationMsgProtocol;
using FishNetMsgProtocol;
using HedgehogTeam.EasyTouch;
using LuaFramework;
using PureMVC.Interfaces;
using UnityEngine;
using Xunit;
using Facade = PureMVC.Patterns.Facade;

// Fishing3D against the fish server stand-in; the test plays the lobby's and the game script's part.
public class FishTests : IDisposable
{
    /// <summary>
    /// Used as the facade key, the content folder, the root prefab's name and the own player's
    /// network-services key, which Join also uses.
    /// </summary>
    const string Game = "Fishing3D";
    /// <summary>
    /// In the non-lua path every name is loaded, but only the one equal to Game is instantiated.
    /// </summary>
    static readonly string[] Prefabs = { Game, "FTurretPanel", "FTurret", "FDropScoreCardPanel", "FDropGoldPanel", "FBubblePanel", "FSkillPanel",
        "ClearScene_Wave_0", "ClearScene_Wave_1", "Fish1", "Fish2", "Fish3" };

    /// <summary>
    /// Registered under the fixed name "Spy", so StartGame must remove the previous test's instance
    /// before registering a new one on the shared Facade.Instance.
    /// </summary>
    class Spy : PureMVC.Patterns.Mediator.Mediator
    {
        readonly string[] m_Names;
        /// <summary>
        /// Keeps every notification in arrival order; tests read it with Last, Single and Count, so
        /// duplicates matter.
        /// </summary>
        public List<INotification> Got = new List<INotification>();
        public Spy(params string[] names) : base("Spy") { m_Names = names; }
        public override string[] ListNotificationInterests() { return m_Names; }
        public override void HandleNotification(INotification n) { Got.Add(n); }
        /// <summary>
        /// Matches on the name only; the bodies are checked separately through Got.
        /// </summary>
        public bool Has(string name) { return Got.Any(n => n.Name == name); }
    }

    /// <summary>
    /// Replaced on each StartGame call; the sponsor-flag test stops the first server itself before
    /// starting a second game.
    /// </summary>
    FishServer m_Server;
    /// <summary>
    /// Base URL of the served content, also used to build the shop head picture's URL.
    /// </summary>
    string m_Url;
    // A 4x4 PNG header: the engine reads the size only.
    static readonly byte[] Png = { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 4, 0, 0, 0, 4 };
    Spy m_Spy;

    /// <summary>
    /// Xunit makes a new instance per test and calls this afterwards; the null check covers tests
    /// that never call StartGame, such as the turret harness.
    /// </summary>
    public void Dispose()
    {
        if (m_Server != null) m_Server.Stop();
    }

    // The lobby's part (app, validated game resources, the scene's objects, the facade) with a fish server of a room type.
    // With lua the lobby loads the game scene and starts the game's Main.lua, which loads, makes the scene, joins the server at port 18081 and sits down.
    void StartGame(int roomType, Action<FishServer> tune = null, bool lua = false)
    {
        // Facade.Instance outlives each test, so the previous game's facade, spy and command are
        // removed before the world is reset.
        GameFacades.DisposeGameFacade(Game);
        Facade.Instance.RemoveMediator("Spy");
        // The game script's pay-in command from an earlier game.
        Facade.Instance.RemoveCommand("Fishing3D.RemindRestartMatch");
        TestWorld.Reset();
        NetworkDataModel.Clear();
        string server = TestWorld.Root + "/server";
        // The packed content goes into the folder that TestWorld.Serve then publishes, and
        // Validated checks it against m_Url.
        Packer.Pack(TestWorld.Repo("stubs/content/" + Game), server);
        new GameObject("AppMain").AddComponent<AppMain>();
        m_Url = TestWorld.Serve(server);
        ResourceManager rm = TestWorld.Validated(m_Url, Game);
        LuaHelper.AddAudioManager(Game);
        // Counts outstanding prefab loads; with lua it starts at 0, so the wait below returns at
        // once and the script does the loading.
        int left = lua ? 0 : Prefabs.Length;
        // Each iteration captures its own name variable, so the comparison with Game is made per
        // prefab, and every callback decrements left exactly once.
        if (!lua) foreach (string name in Prefabs) rm.LoadAsset("Prefabs", name, false, o => { if (name == Game) UnityEngine.Object.Instantiate(o); left--; });
        Assert.True(TestWorld.TickUntil(() => left == 0));

        // Tests launch fish and clear the scene themselves through LaunchFish and ClearScene.
        m_Server = new FishServer { RoomType = roomType, LaunchSeconds = 1000, ClearSceneSeconds = 1000 };
        // Runs before Start, so settings such as Rng, MatchBullets or ShopHeadUrl are in place
        // when the server begins serving.
        if (tune != null) tune(m_Server);
        // Port 0 has the operating system pick a free port, which Join reads back from Port; the
        // lua script connects to the fixed port, so that mode needs 18081.
        m_Server.Start(lua ? 18081 : 0);
        // Lists every notification that any test checks for; anything not named here never reaches
        // Got.
        m_Spy = new Spy("StartGame", "Fishing3D.SceneInitFinished", "Fishing3D.GameInitFinished", "Fishing3D.CatchedFish", "Fishing3D.UseSkill",
            "Fishing3D.DisplayEffect", "Fishing3D.UpdateSelfQuitSceneInfo", "Fishing3D.RemindRestartMatch");
        Facade.Instance.RegisterMediator(m_Spy);
        if (lua)
        {
            Facade.Instance.SendNotification("LoadScene", new LoadingStageProgressVO(new GameInfoVO(1, Game), 2, 0, 0));
            return;
        }
        // Without lua the facade is created directly, and LoadingFinished is sent only after
        // SceneInitFinished has arrived, matching the lobby's order.
        GameFacades.CreateGameFacade(Game);
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.SceneInitFinished")));
        Facade.Instance.SendNotification("LoadingFinished", Game);
    }

    /// <summary>
    /// Serializes with protobuf-net by the message's runtime type and sends the bytes under the
    /// message id, narrowed to ushort.
    /// </summary>
    static void Send(NetServices net, NetMsgType id, ProtoBuf.IExtensible msg)
    {
        MemoryStream ms = new MemoryStream();
        ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
        net.netClient.Send((ushort)id, ms.ToArray());
    }

    // Connects through the NetworkManager as the game script does, logs in and sits down.
    NetServices Join(string key, string user)
    {
        // The key picks the NetServices instance, so the own player (Game) and a second player
        // ("Other") get separate connections.
        NetServices net = LuaHelper.GetNetworkManager().CreateNetServicesInstance(key);
        // Login and desk selection are sent straight after connecting, in that order, so the
        // player logs in before asking for a seat.
        net.ConnectServer("127.0.0.1", m_Server.Port);
        Send(net, NetMsgType.CReqLogin, new CReqLogin { usercode = user });
        Send(net, NetMsgType.CReqSelectDesk, new CReqSelectDesk());
        return net;
    }

    // The server's dice: always the same number (capped below the maximum).
    class Fixed : System.Random
    {
        readonly int m_Value;
        public Fixed(int value) { m_Value = value; }
        public override int Next(int maxValue) { return Math.Min(m_Value, maxValue - 1); }
    }

    /// <summary>
    /// Inside this class, Fish.GetAllFish resolves to this property, not to the Fish type.
    /// </summary>
    static SceneFishManager Fish { get { return SceneFishManager.Current; } }

    static bool OnScreen(Fish f)
    {
        // Keeps a 100-pixel margin on the left and right and none vertically. At a width of 1280,
        // x must lie between 100 and 1180.
        return f.ScreenPos.x > 100 && f.ScreenPos.x < Screen.width - 100 && f.ScreenPos.y > 0 && f.ScreenPos.y < Screen.height;
    }

    static CustomOperation Opt(int seat, CustomOperationType type)
    {
        return new CustomOperation { seatIndex = seat, optType = type };
    }

    static int Active(string path, string name)
    {
        // Counts only direct children of the found object that have the exact name and are active
        // themselves; a wrong path makes GameObject.Find return null and the test throws.
        return GameObject.Find(path).transform.Cast<Transform>().Count(t => t.name == name && t.gameObject.activeSelf);
    }

    static T Mediator<T>(string name) { return (T)Facade.Instance.RetrieveMediator(name); }

    // Waits for a fish of the group launched now to swim onto the screen.
    Fish LaunchOnScreen()
    {
        m_Server.LaunchFish();
        Assert.True(TestWorld.TickUntil(() => Fish.GetAllFish().Any(OnScreen)));
        return Fish.GetAllFish().First(OnScreen);
    }

    /// <summary>
    /// Fetched from the facade on every access, so it follows the current TurretMediator; once the
    /// mediator is gone this throws, which is why one test keeps its own reference.
    /// </summary>
    static TurretView Turrets { get { return ((TurretMediator)Facade.Instance.RetrieveMediator(TurretMediator.NAME)).GetViewComponent(); } }
    /// <summary>
    /// The child index under WaitForEnter is the seat number; an active child shows an empty seat.
    /// </summary>
    static Transform WaitSeat(int seat) { return GameObject.Find("UI Root/Camera/FTurretPanel(Clone)/Parent/WaitForEnter").transform.GetChild(seat); }

    [Fact]
    public void StartJoinSitDownStandUpAndPayInMatch()
    {
        StartGame(3);
        NetServices net = Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        // The first player to sit down gets seat 0.
        Assert.Equal(0, Turrets.SelfSeatID);
        Assert.Equal(3, Turrets.RoomType);
        Assert.False(WaitSeat(0).gameObject.activeSelf);

        // A second player sits down and stands up again.
        NetServices other = Join("Other", "u2");
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1) != null));
        Assert.False(WaitSeat(1).gameObject.activeSelf);
        // Dropping the second connection is what makes the server broadcast the stand-up.
        other.DisconnectServer();
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1) == null));
        Assert.True(WaitSeat(1).gameObject.activeSelf);
        // A late score sync for the seat that was left changes nothing.
        Facade.Instance.SendNotification("SelfDeskProxy.SyncMatchScore", new SyncMatchScoreVO(1, 5, 5, 5));

        // Pay in match: bullets and match state reach the own turret.
        Send(net, NetMsgType.CReqPayInMatch, new CReqPayInMatch());
        // Waits on the match state, then checks the bullet count that arrives with it.
        Assert.True(TestWorld.TickUntil(() => Turrets.CurSelfTurret.MatchState == 1));
        Assert.Equal(100, Turrets.CurSelfTurret.BulletNumber);
    }

    [Fact]
    public void OtherSeatOperationsReachTheirTurret()
    {
        StartGame(3);
        Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        NetServices other = Join("Other", "u2");
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1) != null));
        CustomOperation bet = Opt(1, CustomOperationType.SwitchBetStep);
        bet.switchBetStep = new COptSwitchBetStep { betStep = 5 };
        CustomOperation score = Opt(1, CustomOperationType.SyncClientMatchSocre);
        score.matchScore = new COptSyncClientMatchScore { score = 777 };
        CustomOperation skill = Opt(1, CustomOperationType.SyncSkillState);
        skill.syncSkillState = new COptSyncSkillState { skillState = (int)SkillType.Lock };
        CustomOperation bullets = Opt(1, CustomOperationType.SyncBulletNum);
        bullets.syncBulletNum = new COptSyncBulletNum { bulletNum = 42 };
        CustomOperation fire = Opt(1, CustomOperationType.TurretFire);
        fire.turretFire = new COptPTurretFire { x = 0.5f, y = 0.5f, betStep = 5, fishId = -1 };
        // All five operations go out in one burst; the single active bullet confirms that the fire
        // was applied once.
        foreach (CustomOperation o in new[] { bet, score, skill, bullets, fire }) Send(other, NetMsgType.CustomOperation, o);
        Turret turret = Turrets.GetTurret(1);
        Assert.True(TestWorld.TickUntil(() => Active("UI Root/Camera/FTurretPanel(Clone)/Parent", "Bullet(Clone)") == 1));
        Assert.Equal(777, turret.CurrentCoin());
        Assert.Equal(42, turret.BulletNumber);
        Assert.True(turret.HasSkillBuffer(SkillType.Lock));

        // A stand-up broadcast for a seat without a turret leaves the desk as it is.
        SRspBroadInOrOutDesk empty = new SRspBroadInOrOutDesk { inorout = 0, seatplayer = new SeatPlayer { seatindex = 3 } };
        // Fed straight into the ServerMessage notification without the network; seat 3 has no
        // turret, and its wait marker must stay shown.
        Facade.Instance.SendNotification("Fishing3D.ServerMessage", new NetCmdPack { msgID = (ushort)NetMsgType.SRspBroadInOrOutDesk, msgPack = empty });
        Assert.True(WaitSeat(3).gameObject.activeSelf);
    }

    [Fact]
    public void SponsorFlagSceneFitAndTouchCamera()
    {
        StartGame(2);
        Join(Game, "u1");
        GameObject flag = GameObject.Find("LogoFlag");
        Assert.True(TestWorld.TickUntil(() => !flag.activeSelf));
        Assert.Contains(GameObject.Find("UI Root/Camera").GetComponent<Camera>(), GameObject.Find("Easytouch").GetComponent<EasyTouch>().nGUICameras);
        // The width is raised only while SwitchScreen runs and then restored. 1560 / 1280 =
        // 1.21875, which the check below rounds to two decimals as 1.22.
        Screen.width = 1560;
        Facade.Instance.SendNotification("SwitchScreen", true);
        Screen.width = 1280;
        Assert.Equal(1.22f, GameObject.Find("SceneBackground").transform.localScale.x, 2);
        m_Server.Stop();

        // The match room shows the flag with the shop's head picture, and moves it.
        StartGame(3, s => { s.ShopHeadUrl = m_Url + "/head.png"; File.WriteAllBytes(TestWorld.Root + "/server/head.png", Png); });
        Join(Game, "u1");
        WavySprite sprite = GameObject.Find("LogoFlag").GetComponent<WavySprite>();
        Assert.True(TestWorld.TickUntil(() => sprite.texture != null));
        float x = sprite.transform.localPosition.x;
        // The always-false condition just runs the world for the 250-tick limit; the result is
        // ignored.
        TestWorld.TickUntil(() => false, 250);
        Assert.NotEqual(x, sprite.transform.localPosition.x);
    }

    [Fact]
    public void ShotKillsFishWithEffectGoldCardsAndScore()
    {
        StartGame(2, s => s.Rng = new Fixed(0));
        Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        // A small card name with neither prefix plays no card.
        SceneRuntime.Instance.FishInfoDict[9] = new FishInfo { ID = 9, DeadSmallCard = "card" };
        // Plays a card for a Fish created with new, not one in the scene, so only the card's name
        // decides whether anything shows.
        Mediator<DropScoreCardMediator>(DropScoreCardMediator.NAME).GetViewComponent().PlayDropScoreCard(new CatchedFishVO(new Fish { FishType = 9 }, new SRspBulletCollision()), false);
        Assert.Equal(0, Active("FDropScoreCardPanel(Clone)/Parent/SmallScoreCardParent", "SmallScoreCardPrefab(Clone)"));

        Fish fish = LaunchOnScreen();
        Vector3 at = fish.ScreenPos;
        EasyTouch.HostGesture("touch", at.x, at.y);
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.CatchedFish")));
        Assert.True(fish.Catched);
        // The own seat starts at 10000 coins (as checked for the other test's untouched seat) and
        // the kill adds 1, giving 10001.
        Assert.Equal(10001, Turrets.CurSelfTurret.CurrentCoin());
        Assert.Equal("E_Dead1", ((DisplayEffectVO)m_Spy.Got.Last(n => n.Name == "Fishing3D.DisplayEffect").Body).name);
        Assert.Equal(1, Active("UI Root/Camera/FDropGoldPanel(Clone)", "DropGoldPrefab(Clone)"));
        Assert.Equal(1, Active("FDropScoreCardPanel(Clone)/Parent/SmallScoreCardParent", "SmallScoreCardPrefab(Clone)"));
        GameObject effect = GameObject.Find("EffetPoolRoot/E_Dead1(Clone)");
        // Unity's overloaded == reports the destroyed fish as null, while the effect is waited on
        // until it sits at x -3000.
        Assert.True(TestWorld.TickUntil(() => fish.gameObject == null && effect.transform.position.x == -3000));
    }

    [Fact]
    public void OtherSeatsCatchGoesToItsSeat()
    {
        StartGame(2, s => s.Rng = new Fixed(0));
        Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        NetServices other = Join("Other", "u2");
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1) != null));
        // Seat 1's bullet 0 kills a fish: its coins and the others' death effect, not the own seat's.
        Fish fish = LaunchOnScreen();
        // Seat 1 reports the hit itself, so the reward and effect come from another seat's
        // collision.
        Send(other, NetMsgType.CReqBulletCollision, new CReqBulletCollision { bulletid = 0, fishid = fish.ID, betstep = 1 });
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.CatchedFish")));
        Assert.Equal(10001, Turrets.GetTurret(1).CurrentCoin());
        Assert.Equal(10000, Turrets.CurSelfTurret.CurrentCoin());
        Assert.Equal("E_Dead0", ((DisplayEffectVO)m_Spy.Got.Last(n => n.Name == "Fishing3D.DisplayEffect").Body).name);
    }

    [Fact]
    public void RejoinedTurretTakesEachTouchOnce()
    {
        StartGame(3);
        NetServices net = Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        // Each rejoin (the second after the scene was quit) makes the own turret again; a touch without bullets reminds once.
        for (int i = 1; i <= 2; i++)
        {
            // Only the second round quits the scene before disconnecting.
            if (i == 2) Facade.Instance.SendNotification("Fishing3D.QuitScene");
            Turret old = Turrets.CurSelfTurret;
            net.DisconnectServer();
            net = Join(Game, "u1");
            Assert.True(TestWorld.TickUntil(() => Turrets.CurSelfTurret != old));
            EasyTouch.HostGesture("touch", 640, 400);
            // The count is cumulative, so equalling i means each rejoined turret sent exactly one
            // reminder for its touch.
            Assert.Equal(i, m_Spy.Got.Count(n => n.Name == "Fishing3D.RemindRestartMatch"));
        }
    }

    [Fact]
    public void LockSkillAimsTurretsAtFishInMatchRoom()
    {
        StartGame(3, s => s.Rng = new Fixed(0));
        NetServices net = Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        Send(net, NetMsgType.CReqPayInMatch, new CReqPayInMatch());
        NetServices other = Join("Other", "u2");
        // Waits for both the second seat and the paid-in bullets before launching, so the lock and
        // fire below start with 100 bullets.
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1) != null && Turrets.CurSelfTurret.BulletNumber == 100));
        Fish fish = LaunchOnScreen();

        // The skill button turns the lock on: UseSkill and its full-screen effect.
        EventDelegate.Execute(GameObject.Find("UI Root/Camera/FSkillPanel(Clone)/Skill_1").GetComponent<UIButton>().onClick);
        Assert.Equal((int)SkillType.Lock, ((UseSkillVO)m_Spy.Got.Single(n => n.Name == "Fishing3D.UseSkill").Body).skillState);
        Assert.Equal("E_Lock", ((DisplayEffectVO)m_Spy.Got.Last(n => n.Name == "Fishing3D.DisplayEffect").Body).name);
        Assert.True(Turrets.CurSelfTurret.HasSkillBuffer(SkillType.Lock));

        // A touch near the fish locks it, the turret fires at it by itself, the kill syncs bullets and wins.
        EasyTouch.HostGesture("touch", fish.ScreenPos.x + 30, fish.ScreenPos.y);
        Assert.Same(fish, Turrets.CurSelfTurret.LockedFish);
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.CatchedFish")));
        Assert.True(fish.Catched);
        Assert.Equal(2, Turrets.CurSelfTurret.CurrentCoin());
        // The bullet sync arrives later than the catch, hence the separate wait.
        Assert.True(TestWorld.TickUntil(() => Turrets.CurSelfTurret.BulletNumber < 100));

        // Another seat's locked shot finds its fish by id.
        Fish target = Fish.GetAllFish().First(f => !f.Catched);
        CustomOperation fire = Opt(1, CustomOperationType.TurretFire);
        // Carries the target's id and the lock state, so seat 1's turret must look the fish up by
        // id.
        fire.turretFire = new COptPTurretFire { x = 0.5f, y = 0.5f, betStep = 1, fishId = target.ID, skillState = (int)SkillType.Lock };
        Send(other, NetMsgType.CustomOperation, fire);
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1).LockedFish == target));
    }

    [Fact]
    public void BubbleFollowsFishThenFishTideCarriesEveryFishAway()
    {
        StartGame(2, s => s.Rng = new Fixed(1));
        Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        Fish fish = LaunchOnScreen();
        UILabel bubble = null;
        Assert.True(TestWorld.TickUntil(() => (bubble = GameObject.Find("FBubblePanel(Clone)").GetComponentsInChildren<UILabel>().FirstOrDefault()) != null));
        Assert.Equal("Catch me!", bubble.text);
        Vector3 fishAt = UICamera.mainCamera.WorldToScreenPoint(bubble.transform.position);
        // Compared to one decimal place in screen x.
        Assert.Equal(fish.ScreenPos.x, fishAt.x, 1);

        // The server's tide step (waveside 1: forward) starts the left-to-right wave.
        m_Server.ClearScene(1);
        Assert.True(TestWorld.TickUntil(() => GameObject.Find("ClearScene_Wave_0(Clone)") != null));
        // Allows up to 300 ticks for the wave to remove every fish.
        Assert.True(TestWorld.TickUntil(() => Fish.GetAllFish().Length == 0, 300));
    }

    [Fact]
    public void GameScriptJoinsThenQuitAndLeave()
    {
        StartGame(2, s => s.Rng = new Fixed(0), true);
        // Fish are launched before the script has joined, so they can only arrive through the fish
        // sync.
        m_Server.LaunchFish();
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        // The fish launched before the client was in game come with the fish sync.
        Assert.True(TestWorld.TickUntil(() => Fish.GetAllFish().Length == 3));
        List<ushort> got = new List<ushort>();
        // Records every message id the second player receives, so the desk broadcast can be
        // checked after the own player leaves.
        Join("Other", "u2").OnReceivePacket = p => got.Add(p.msgID);
        Assert.True(TestWorld.TickUntil(() => Turrets.GetTurret(1) != null));

        // The back button quits the scene, leaves the desk (the other player sees it go) and quits the game.
        TurretView turrets = Turrets;
        GameObject.Find("Fishing3D(Clone)/BtnBack").GetComponent<tk2dUIItem>().SimulateClick();
        Assert.Empty(Fish.GetAllFish());
        Assert.Null(turrets.GetTurret(0));
        // The body is a Lua table, and its key is used with the spelling the script gives it.
        Assert.Equal(10000L, Convert.ToInt64(((LuaInterface.LuaTable)m_Spy.Got.Single(n => n.Name == "Fishing3D.UpdateSelfQuitSceneInfo").Body)["tatolcoin"]));
        Assert.True(TestWorld.TickUntil(() => got.Contains((ushort)NetMsgType.SRspBroadInOrOutDesk)));
        Assert.Null(Facade.Instance.RetrieveMediator(TurretMediator.NAME));
        Assert.Null(Facade.Instance.RetrieveMediator(SceneFishMediator.NAME));
        Assert.Null(Facade.Instance.RetrieveProxy(SelfDeskProxy.NAME));
        Assert.False(Facade.Instance.HasCommand("Fishing3D.ServerMessage"));
    }

    [Fact]
    public void GameScriptPaysInMatchRoomAndAgainWhenReminded()
    {
        // With one match bullet, a single touch empties the turret.
        StartGame(3, s => s.MatchBullets = 1, true);
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished") && Turrets.CurSelfTurret.BulletNumber == 1));
        // The touch spends the last bullet; the turret's reminder has the script pay in again.
        EasyTouch.HostGesture("touch", 640, 400);
        // Read straight after the touch, before any tick lets the script's pay-in arrive.
        Assert.Equal(0, Turrets.CurSelfTurret.BulletNumber);
        Assert.True(TestWorld.TickUntil(() => Turrets.CurSelfTurret.BulletNumber == 1));
    }

    [Fact]
    public void GameScriptLogsWhyWithoutFishServer()
    {
        using TestWorld.LogCapture log = new TestWorld.LogCapture();
        StartGame(2, null, true);
        // Stopping the server at once leaves the script with nothing at port 18081 to connect to.
        m_Server.Stop();
        Assert.True(TestWorld.TickUntil(() => log.Lines.Contains("[Fishing3D] could not reach the fish server at 127.0.0.1:18081 (code 10061)")));
    }

    [Fact]
    public void RobotsComeFireAndGo()
    {
        StartGame(2);
        Join(Game, "u1");
        Assert.True(TestWorld.TickUntil(() => m_Spy.Has("Fishing3D.GameInitFinished")));
        Fish fish = LaunchOnScreen();
        // Built and initialized by the test itself, so nothing else updates it; the wait below
        // calls Update with 0.02 s each tick.
        RobotView robots = new RobotView();
        robots.Initialize();
        robots.CreateRobot(new SeatPlayer { seatindex = 2, nick = "robot" });
        robots.SetFishCache(fish);
        const string parent = "UI Root/Camera/FTurretPanel(Clone)/Parent";
        // Two turrets: the own seat's and the robot's at seat 2.
        Assert.Equal(2, Active(parent, "FTurret(Clone)"));
        Assert.True(TestWorld.TickUntil(() => { robots.Update(0.02f); return Active(parent, "Bullet(Clone)") > 0; }));
        robots.Remove(2);
        Assert.True(TestWorld.TickUntil(() => Active(parent, "FTurret(Clone)") == 1));
    }

    [Fact]
    public void TurretHarnessFiresPairOfBulletsThatBounce()
    {
        // Runs without a server or facade; the turret scene comes straight from Resources, with
        // assets under the repo's Assets folder.
        TestWorld.Reset();
        EngineHost.DataPath = TestWorld.Repo("Assets");
        Transform turrets = ((GameObject)GameObject.Instantiate(Resources.Load("T_Turrets"))).transform;
        // A collider named "Top" that the bullets are handed as a trigger below.
        Collider top = new GameObject("Top").AddComponent<Collider>();
        // One tick before the key press and one after it are what it takes for the pair of bullets
        // to appear.
        EngineHost.Tick(0.02f);
        Input.PressKey(KeyCode.Space);
        EngineHost.Tick(0.02f);
        // Single fails unless exactly one active bullet of each kind exists.
        Transform dev = turrets.Cast<Transform>().Single(t => t.name == "DevBullet(Clone)" && t.gameObject.activeSelf);
        Transform fit = turrets.Cast<Transform>().Single(t => t.name == "FitBullet(Clone)" && t.gameObject.activeSelf);
        Assert.True(dev.position.x > 0 && dev.position.y > 0);
        Assert.True(fit.up.y > 0);

        // Hitting Top bounces the driving bullet; the mirrored one ignores triggers and follows on the next frame.
        fit.GetComponent<T_Bullet>().onTriggerEnter(top);
        Assert.True(fit.up.y > 0);
        dev.GetComponent<T_Bullet>().onTriggerEnter(top);
        Assert.True(dev.up.y < 0);
        // One more tick lets the mirrored bullet take over the driving bullet's new direction.
        EngineHost.Tick(0.02f);
        Assert.True(fit.up.y < 0);
    }
}
