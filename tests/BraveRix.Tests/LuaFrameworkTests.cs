/*
 * Exercises the Lua-facing managers. A game named Demo is written as bundles plus base64 JSON
 * context files under the server folder, served over local http and validated into a
 * ResourceManager. Scripts then run in a LuaState bound through LuaBinder and reach
 * ResourceManager, AudioManager, HeadManager, NetworkManager and the PureMVC facade. Published
 * resets the world before writing, so every test that calls it starts from an empty server folder;
 * the other tests reset the world themselves and, where they need managers, set a fresh Managers
 * on LuaHelper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using AssetBundles;
using GameCenterSDK;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;
using Facade = PureMVC.Patterns.Facade;
using Utility = AssetBundles.Utility;

public class LuaFrameworkTests
{
    const string Game = "Demo";
    /// <summary>
    /// Root folder that TestWorld.Serve publishes; ServerRoot is the game's asset location beneath
    /// it, where every bundle and context file is written.
    /// </summary>
    static string Server { get { return TestWorld.Root + "/server"; } }
    static string ServerRoot { get { return Utility.GetAssetLocation(Server, Game); } }

    /// <summary>
    /// Main fails for gameID 0, which the error test relies on. Otherwise it registers its result
    /// table as proxy "Result" so C# can read it, then loads Panel asynchronously; the panel object
    /// and the id from PlaySound are filled in only when that load's callback runs.
    /// </summary>
    const string MainLua = @"
function Main(gameID, gameName, resUpdateBytes)
  if gameID == 0 then error('no such game') end
  local H, C = LuaFramework.LuaHelper, LuaFramework.Constants
  local r = { first = LuaFramework.ResourceManager.CheckFirstPackage(gameName), line = C.LineID, shop = C.EnableShop }
  H.RegisterProxy({ Name = 'Result' }, r, false)
  local rm, am = H.GetResourceManager(gameName), H.AddAudioManager(gameName)
  rm:LoadAsset('Panel', function(obj)
    r.panel = rm:GetAssetObject('Panel')
    r.sound = am:PlaySound('Audio', 'click')
  end)
end";

    static byte[] B(string text) { return Encoding.UTF8.GetBytes(text); }

    /// <summary>
    /// Only the first 24 bytes of a PNG, where the IHDR width and height sit as big-endian ints at
    /// offsets 16 and 20; HostToNetworkOrder gives that byte order, so Png(4, 2) puts 0,0,0,4 at
    /// bytes 16 to 19.
    /// </summary>
    static byte[] Png(int width, int height)
    {
        byte[] png = new byte[24];
        BitConverter.GetBytes(IPAddress.HostToNetworkOrder(width)).CopyTo(png, 16);
        BitConverter.GetBytes(IPAddress.HostToNetworkOrder(height)).CopyTo(png, 20);
        return png;
    }

    // 8 kHz mono 8-bit silence.
    static byte[] Wav(float seconds)
    {
        // At 8-bit mono each sample is one byte, so n is both the sample count and the data size:
        // Wav(0.5f) gives 4000 bytes and Wav(1) gives 8000, a one-second clip.
        int n = (int)(8000 * seconds);
        MemoryStream ms = new MemoryStream();
        BinaryWriter w = new BinaryWriter(ms);
        // RIFF size is 36 plus the data, because the header is 44 bytes and the first 8 are not
        // counted; the fmt chunk is 16 bytes long, PCM format 1, one channel.
        w.Write(B("RIFF")); w.Write(36 + n); w.Write(B("WAVEfmt ")); w.Write(16); w.Write((short)1); w.Write((short)1);
        // Sample rate and byte rate are both 8000, block align is 1 and 8 bits per sample,
        // followed by the data chunk of n zero bytes.
        w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8); w.Write(B("data")); w.Write(n); w.Write(new byte[n]);
        return ms.ToArray();
    }

    // Publishes game Demo (code bundle, a panel, audio) on a local http server and validates it
    // through the game's ResourceManager, as the lobby does before loading a game.
    static (ResourceManager rm, string url) Published()
    {
        TestWorld.Reset();
        // The code bundle holds Main.lua.bytes under the asset name that
        // ABManager.GetCodeZipCodeAssetName builds for the game.
        TestWorld.WriteBundle(ServerRoot + "/lua/luaout", (ABManager.GetCodeZipCodeAssetName(Game, "Main.lua.bytes"), B(MainLua)));
        TestWorld.WriteBundle(ServerRoot + "/ab/ab", ("AssetBundleManifest", B("{}")));
        TestWorld.WriteBundle(ServerRoot + "/ab/panel", ("Panel.prefab", B("{\"name\":\"Panel\",\"active\":true}")));
        TestWorld.WriteBundle(ServerRoot + "/ab/audio", ("click.wav", Wav(0.5f)), ("bgm.wav", Wav(5)), ("hit.wav", Wav(0.5f)));
        Directory.CreateDirectory(ServerRoot + "/config");
        // The context files list each bundle with its name and file; the asset names Panel and
        // Audio are the ones the script and the tests load from.
        Utility.WriteBase64JsonDataToFile(Utility.GetCodeContextFileFullPath(Server, Game), TestWorld.Context(ServerRoot + "/lua", ("LuaOut", "luaout", true)));
        Utility.WriteBase64JsonDataToFile(Utility.GetAssetContextFileFullPath(Server, Game), TestWorld.Context(ServerRoot + "/ab", ("ab", "ab", false), ("Panel", "panel", true), ("Audio", "audio", true)));
        // The version file records the android platform for the game.
        AssetBundleVersion.Write(new AssetBundleVersion { platform = "android" }, Server, Game);

        string url = TestWorld.Serve(Server);
        // Validation runs against the served URL, and its ResourceManager is what later tests load
        // through.
        return (TestWorld.Validated(url, Game), url);
    }

    static LuaState NewLua(string script)
    {
        LuaState lua = new LuaState();
        // Wraps are bound before Start and the script runs last, so the script's global functions
        // exist when the test calls them.
        LuaBinder.Bind(lua);
        lua.Start();
        lua.DoString(script);
        return lua;
    }

    [Fact]
    public void MainScriptReachesManagersAndConstantsThroughWraps()
    {
        Published();
        // Sys_LineID shows up in Lua as Constants.LineID; even with Enable_Shop 0, the script
        // reads EnableShop as true, as the assertion on r["shop"] expects.
        MGlobalDefine.getInstance().MGameData.Sys_LineID = "7";
        MGlobalDefine.getInstance().MGameData.Enable_Shop = 0;
        LuaManager lm = LuaHelper.GetLuaManager();
        // The game's Lua path and code bundle are added before StartLua so that Main can be found.
        lm.AddLuaPath(Game);
        lm.AddLuaBundle(Game);
        bool? isMainGame = null;
        lm.StartLua(1, Game, 0, b => isMainGame = b);
        // The callback has already run when StartLua returns, and it reports false.
        Assert.False(isMainGame);

        LuaTable r = (LuaTable)Facade.Instance.RetrieveProxy("Result").Data;
        Assert.True((bool)r["first"]);
        Assert.Equal("7", r["line"]);
        Assert.True((bool)r["shop"]);
        Assert.NotNull(LuaFramework.Utility.CreateLuaTable());
        AudioManager am = LuaHelper.GetAudioManager(Game);
        // A playing source means the Panel load callback has run, because that is where the click
        // sound starts.
        Assert.True(TestWorld.TickUntil(() => am.GetComponentsInChildren<AudioSource>().Any(s => s.isPlaying)));
        Assert.Equal("Panel", ((GameObject)r["panel"]).name);
        // PlaySound's id comes back through the Lua table as a Lua number, hence 1.0.
        Assert.Equal(1.0, r["sound"]);

        // A script error is logged with its message and the program goes on.
        using (TestWorld.LogCapture log = new TestWorld.LogCapture())
        {
            // gameID 0 makes Main raise an error; it is logged with the "[LUA ERROR]" prefix and
            // the callback is not called, so isMainGame stays false.
            lm.StartLua(0, Game, 0, b => isMainGame = true);
            Assert.Contains(log.Lines, e => e.StartsWith("[LUA ERROR]") && e.Contains("no such game"));
        }
        Assert.False(isMainGame);
        // The 0.5 s click clip finishes, and then no source is playing.
        Assert.True(TestWorld.TickUntil(() => !am.GetComponentsInChildren<AudioSource>().Any(s => s.isPlaying)));
    }

    [Fact]
    public void RemoteResourcesLoadThenComeFromLocalCache()
    {
        ResourceManager rm = Published().rm;
        File.WriteAllText(Server + "/demo/news.txt", "hello");
        File.WriteAllBytes(Server + "/demo/head.png", Png(4, 2));
        File.WriteAllBytes(Server + "/demo/voice.wav", Wav(1));
        string[] names = { "news.txt", "head.png", "voice.wav" };

        // The first round downloads from the server and writes cache files; after the unload and
        // the deletion of the server copies, the second round can only be served from those cache
        // files.
        for (int round = 0; round < 2; round++)
        {
            TextAssetBuffer text = null;
            Texture texture = null;
            AudioClip clip = null;
            rm.LoadTextAssetResource("news.txt", t => text = t);
            rm.LoadTextureResource("head.png", (Texture t) => texture = t);
            rm.LoadAudioClipResource("voice.wav", (AudioClip c) => clip = c);
            // Waits for all three callbacks and for a local cache file for each name.
            Assert.True(TestWorld.TickUntil(() => text != null && texture != null && clip != null && names.All(rm.CheckResourceLocalCache)));
            Assert.Equal("hello", text.text);
            // Width 4 comes from the IHDR bytes and length 1 from the 8000-byte data of Wav(1).
            Assert.Equal(4, texture.width);
            Assert.Equal(1f, clip.length);
            // GetResourceObject returns the very texture instance that was passed to the callback.
            Assert.Same(texture, rm.GetResourceObject("head.png"));

            // The next round reads the cache files: the server copies are gone.
            foreach (string name in names)
            {
                rm.UnloadResource(name);
                File.Delete(Server + "/demo/" + name);
            }
        }

        // A script loads text through the wrap too (here from the cache file).
        LuaState lua = NewLua("function Load(rm) rm:LoadTextAssetResource('news.txt', function(t) news = t end) end");
        // The callback sets the global news, which the test then reads back through _G.
        lua.GetFunction("Load").Call(rm);
        Assert.True(TestWorld.TickUntil(() => lua.GetTable("_G")["news"] != null));
        Assert.Equal("hello", ((TextAssetBuffer)lua.GetTable("_G")["news"]).text);
        lua.Dispose();

        // A missing file is tried six times, then dropped without a callback.
        bool called = false;
        rm.LoadTextAssetResource("missing.txt", t => called = true);
        // The loading flag is set immediately; the callback never runs and no cache file is left.
        Assert.True(rm.IsResourceLoading("missing.txt"));
        Assert.True(TestWorld.TickUntil(() => !rm.IsResourceLoading("missing.txt")));
        Assert.False(called);
        Assert.False(rm.CheckResourceLocalCache("missing.txt"));
    }

    [Fact]
    public void AudioPlaysPausesStopsAndSwitchesFromBundle()
    {
        Published();
        AudioManager am = LuaHelper.AddAudioManager(Game);
        // Pooled sources are named after the id they were handed out under; passing true also
        // finds inactive ones.
        Func<int, AudioSource> source = id => am.GetComponentsInChildren<AudioSource>(true).FirstOrDefault(s => s.name == id.ToString());

        int click = am.PlaySound("Audio", "click");
        Assert.True(TestWorld.TickUntil(() => source(click) != null && source(click).isPlaying));
        AudioSource clickSource = source(click);
        am.Pause(click);
        Assert.False(clickSource.isPlaying);
        am.UnPause(click);
        Assert.True(clickSource.isPlaying);
        am.Stop(click);
        Assert.False(clickSource.isPlaying);
        // A stopped source is deactivated over later ticks and can be taken again from the pool.
        Assert.True(TestWorld.TickUntil(() => !clickSource.gameObject.activeSelf));

        // Music reuses the pooled source under the id it handed out.
        int music = am.PlayMusic("Audio", "bgm");
        Assert.True(TestWorld.TickUntil(() => clickSource.isPlaying));
        // GetMusicID reports the id that PlayMusic returned.
        Assert.Equal(music, am.GetMusicID());
        am.Pause(music);
        Assert.False(clickSource.isPlaying);
        am.UnPause(music);

        // With music off the music source's volume is 0; with sound off PlaySound refuses with -1
        // and the switch state reads false.
        AudioManager.MusicOnOff(0);
        Assert.Equal(0f, clickSource.volume);
        AudioManager.SoundOnOff(0);
        Assert.Equal(-1, am.PlaySound("Audio", "hit"));
        Assert.False(AudioManager.GetSoundSwitchState());
        // Both switches are turned back on before the synchronous check, so that PlaySound is not
        // refused there.
        AudioManager.SoundOnOff(1);
        AudioManager.MusicOnOff(1);

        // Loading synchronously reads the clip from the named bundle.
        am.SetAudioLoadingMode(false);
        int hit = am.PlaySound("Audio", "hit");
        Assert.True(am.GetComponentsInChildren<AudioSource>().Single(s => s.clip != null && s.clip.name == Utility.MD5Encrypt("Audio.hit")).isPlaying);
        Assert.NotEqual(-1, hit);
    }

    // Two music requests made before either clip has loaded leave one music playing: the second.
    [Fact]
    public void SecondMusicRequestStopsTheFirst()
    {
        Published();
        AudioManager am = LuaHelper.AddAudioManager(Game);
        // Both requests are made before any tick, so neither clip has loaded yet.
        am.PlayMusic("Audio", "bgm");
        int music = am.PlayMusic("Audio", "hit");
        Assert.True(TestWorld.TickUntil(() => am.GetMusicID() == music));
        Assert.Single(am.GetComponentsInChildren<AudioSource>(), s => s.isPlaying);
    }

    [Fact]
    public void HeadManagerDownloadsAndCachesTexture()
    {
        TestWorld.Reset();
        // A fresh Managers, so the head manager fetched below is a new one.
        LuaHelper.Managers = new Managers();
        string url = "file://" + TestWorld.Root + "/head.png";
        File.WriteAllBytes(TestWorld.Root + "/head.png", Png(8, 8));
        HeadManager hm = LuaHelper.GetHeadManager();

        Texture head = null;
        // The first download finishes over ticks; the second call answers right away with the same
        // instance, since it is compared without ticking.
        hm.Download(url, (ok, t) => head = ok ? t : null);
        Assert.True(TestWorld.TickUntil(() => head != null));
        Assert.Equal(8, head.width);
        Texture cached = null;
        hm.Download(url, (ok, t) => cached = t);
        Assert.Same(head, cached);

        bool? failed = null;
        // A missing file reports ok false and a null texture.
        hm.Download(url + ".missing", (ok, t) => failed = !ok && t == null);
        Assert.True(TestWorld.TickUntil(() => failed != null));
        Assert.True(failed);
    }

    [Fact]
    public void NetworkManagerPumpsServicesMadeFromLua_AndReportsDisconnect()
    {
        TestWorld.Reset();
        LuaHelper.Managers = new Managers();
        // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Connect returns true only if the service named Net exists and creating it again yields
        // the same instance.
        LuaState lua = NewLua(@"
local nm = LuaFramework.LuaHelper.GetNetworkManager()
function Connect(port)
  svc = nm:CreateNetServicesInstance('Net')
  svc:ConnectServer('127.0.0.1', port)
  return nm:HasNetServicesInstance('Net') and nm:CreateNetServicesInstance('Net') == svc
end
function Close() nm:RemoveNetServicesInstance('Net') return nm:HasNetServicesInstance('Net') end");
        Assert.Equal(true, lua.GetFunction("Connect").Call(new object[] { ((IPEndPoint)listener.LocalEndpoint).Port })[0]);
        // The C# side of the service made in Lua, so handlers can be attached.
        BraveRix.LuaNetServices svc = LuaHelper.GetNetworkManager().GetNetServicesInstance("Net");
        List<int> connects = new List<int>(), disconnects = new List<int>();
        List<BraveRix.LuaNetCmdPack> packs = new List<BraveRix.LuaNetCmdPack>(), dispatched = new List<BraveRix.LuaNetCmdPack>();
        svc.OnConnect += connects.Add;
        svc.OnDisconnect += disconnects.Add;
        svc.OnLuaReceivePacket = packs.Add;
        svc.OnLuaDispatchPacket = dispatched.Add;
        using TcpClient peer = listener.AcceptTcpClient();
        peer.ReceiveTimeout = 5000;
        NetworkStream stream = peer.GetStream();
        // OnConnect fires during a tick, with 0.
        Assert.True(TestWorld.TickUntil(() => connects.Count == 1));
        Assert.Equal(0, connects[0]);

        // Frames: u32 length, u16 msgID, u32 tick, body.
        lua.DoString("svc:SendLuaPacket(7, 'login') svc:SendEmptyPacket(9)");
        // The length field counts msgID, tick and body but not itself: "login" gives 2 + 4 + 5 =
        // 11, a 15-byte frame, and the empty packet gives 6, a 10-byte frame, 25 bytes in all; the
        // tick bytes are not checked.
        Assert.True(TestWorld.TickUntil(() => peer.Available >= 25));
        byte[] frame = new byte[25];
        stream.ReadExactly(frame);
        Assert.Equal(new byte[] { 0, 0, 0, 11, 0, 7 }, frame.Take(6));
        Assert.Equal("login", Encoding.UTF8.GetString(frame, 10, 5));
        Assert.Equal(new byte[] { 0, 0, 0, 6, 0, 9 }, frame.Skip(15).Take(6));
        // Length 10 = 2 + 4 + the 4-byte "desk"; msgID bytes 0,42 give 42 and tick bytes 0,0,4,210
        // give 4 × 256 + 210 = 1234.
        stream.Write(new byte[] { 0, 0, 0, 10, 0, 42, 0, 0, 4, 210, (byte)'d', (byte)'e', (byte)'s', (byte)'k' });
        // Ending the peer's send side makes the service read end of stream and report a disconnect
        // with 0.
        peer.Client.Shutdown(SocketShutdown.Send);
        Assert.True(TestWorld.TickUntil(() => disconnects.Count == 1));
        Assert.Equal(0, disconnects[0]);
        Assert.Equal((42, 1234u, "desk"), (packs[0].msgID, packs[0].tick, Encoding.UTF8.GetString(packs[0].msgPack.buffer)));
        // The received packet object is the same one that is passed on for dispatch.
        Assert.Same(packs[0], dispatched[0]);

        // After removal Has returns false, and the peer then reads 0 bytes because the socket is
        // closed.
        Assert.Equal(false, lua.GetFunction("Close").Call()[0]);
        Assert.Equal(0, stream.Read(frame));
        listener.Stop();
        lua.Dispose();
    }

    [Fact]
    public void LuaTablesActAsPureMvcMembers()
    {
        TestWorld.Reset();
        // A Lua mediator, a proxy with a data table, a plain command for Ping and a macro command
        // for Pong whose sub-commands are C and a nested macro.
        LuaState lua = NewLua(@"
log = {}
local function add(s) log[#log + 1] = s end
local M = { Name = 'LuaMed' }
function M:ListNotificationInterests() return { 'Ping' } end
function M:HandleNotification(name, body) add('med ' .. name .. body) end
function M:OnRegister() add('med reg') end
function M:OnRemove() add('med rem') end
LuaFramework.LuaHelper.RegisterMediator(M, nil, true)
LuaFramework.LuaHelper.RegisterProxy({ Name = 'LuaPrx', OnRegister = function() add('prx reg') end, OnRemove = function() add('prx rem') end }, { v = 1 }, false)
local C = { Execute = function(self, name, body) add('cmd ' .. name) end }
LuaFramework.LuaHelper.RegisterCommand('Ping', C, true)
LuaFramework.LuaHelper.RegisterCommand('Pong', { InitializeMacroCommand = function(self)
  return { C, { InitializeMacroCommand = function() return { { Execute = function(self, name) add('sub ' .. name) end } } end } }
end }, true)");
        Facade.Instance.SendNotification("Ping", "!");
        Facade.Instance.SendNotification("Pong");
        Assert.Equal(1.0, ((LuaTable)Facade.Instance.RetrieveProxy("LuaPrx").Data)["v"]);
        Facade.Instance.RemoveMediator("LuaMed");
        Facade.Instance.RemoveProxy("LuaPrx");
        Facade.Instance.SendNotification("Ping", "?");
        // Registration logs come first; Ping reaches the mediator before its command; Pong runs C
        // and then the nested sub-command; after the removals, Ping reaches only the command.
        Assert.Equal(new object[] { "med reg", "prx reg", "med Ping!", "cmd Ping", "cmd Pong", "sub Pong", "med rem", "prx rem", "cmd Ping" },
            lua.GetTable("log").ToArray());
        // The commands are removed from the facade singleton so they do not run in later tests.
        Facade.Instance.RemoveCommand("Ping");
        Facade.Instance.RemoveCommand("Pong");
        lua.Dispose();
    }

    [Fact]
    public void LuaMonoBehaviourCallsLuaOnLifecycle()
    {
        TestWorld.Reset();
        // Awake receives the object and compares it with the one stored by Bind; the other
        // handlers log only their names.
        LuaState lua = NewLua(@"
log = {}
local B = {}
function B:Awake(go) log[#log + 1] = 'Awake ' .. tostring(go == self.go) end
for _, n in ipairs({ 'Start', 'OnEnable', 'OnDisable' }) do B[n] = function(self) log[#log + 1] = n end end
function Bind(go) B.go = go LuaFramework.LuaMonoBehaviour.Add(go, B) end");
        GameObject go = new GameObject("Behaviour");
        lua.GetFunction("Bind").Call(go);
        // Awake runs on Add and Start on the first tick; the expected log has no OnEnable before
        // the deactivation.
        EngineHost.Tick(0.02f);
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal(new object[] { "Awake true", "Start", "OnDisable", "OnEnable" }, lua.GetTable("log").ToArray());
        lua.Dispose();
    }
}
