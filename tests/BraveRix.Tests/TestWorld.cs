using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Threading;
using LuaFramework;
using UnityEngine;
using Xunit;

// Shared test setup: a fresh engine with temp folders, frame ticking, zip bundles.
public static class TestWorld
{
    public static string Root;

    public static void Reset()
    {
        EngineHost.Reset();
        HedgehogTeam.EasyTouch.EasyTouch.ForceClearEvents();
        Root = Path.Combine(Path.GetTempPath(), "braverix-" + Guid.NewGuid().ToString("N")).Replace('\\', '/');
        EngineHost.DataPath = Dir("data");
        EngineHost.StreamingAssetsPath = Dir("data/StreamingAssets");
        EngineHost.PersistentDataPath = Dir("persistent");
        // The host the SDK's code names is pointed at this machine (a closed port).
        Environment.SetEnvironmentVariable("BRAVERIX_HOSTS", "cdn.example=127.0.0.1:9");
    }

    // A path in the repository, found upward from the test's folder.
    public static string Repo(string path)
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(dir + "/BraveRix.sln"))
            dir = Path.GetDirectoryName(dir);
        return (dir + "/" + path).Replace('\\', '/');
    }

    public static string Dir(string relative)
    {
        return Directory.CreateDirectory(Root + "/" + relative).FullName.Replace('\\', '/');
    }

    // Ticks frames of 20 ms until done() holds; false if maxFrames pass first.
    public static bool TickUntil(Func<bool> done, int maxFrames = 3000)
    {
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            EngineHost.Tick(0.02f);
            Thread.Sleep(1);
        }
        return done();
    }

    // A game's ResourceManager validated against the server at url, as the lobby does before loading the game.
    public static ResourceManager Validated(string url, string game)
    {
        LuaHelper.Managers = new Managers();
        ResourceManager rm = LuaHelper.AddResourceManager(game);
        bool ended = false;
        rm.OnEnd = () => ended = true;
        rm.Validation(url, game);
        Assert.True(TickUntil(() => ended));
        return rm;
    }

    // The context of the bundles in a folder on disk, as the server publishes it.
    public static AssetBundles.AssetBundleContext Context(string folder, params (string asset, string bundle, bool main)[] entries)
    {
        AssetBundles.AssetBundleContext context = new AssetBundles.AssetBundleContext();
        foreach (var e in entries)
        {
            string file = folder + "/" + e.bundle;
            context.assetBundleInfoList.Add(new AssetBundles.AssetBundleInfo(e.asset, e.bundle, e.main, 1,
                AssetBundles.Utility.GetFileMD5(file), e.bundle, AssetBundles.Utility.GetFileSize(file)));
        }
        return context;
    }

    public static void WriteBundle(string path, params (string name, byte[] data)[] assets)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
            foreach (var asset in assets)
                using (Stream s = zip.CreateEntry(asset.name).Open())
                    s.Write(asset.data, 0, asset.data.Length);
    }

    // The log lines written while it listens (other tests' threads may log too); Dispose stops it.
    public sealed class LogCapture : IDisposable
    {
        readonly List<string> m_Lines = new List<string>();
        public LogCapture() { Application.logMessageReceived += OnLog; }
        void OnLog(string text, string stack, LogType type) { lock (m_Lines) m_Lines.Add(text); }
        public string[] Lines { get { lock (m_Lines) return m_Lines.ToArray(); } }
        public int Count(string part) { return Array.FindAll(Lines, l => l.Contains(part)).Length; }
        public void Dispose() { Application.logMessageReceived -= OnLog; }
    }

    // A folder over http on 127.0.0.1 (query strings ignored): a resource server for the tests.
    public static string Serve(string root)
    {
        System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        probe.Start();
        string url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        System.Net.HttpListener http = new System.Net.HttpListener();
        http.Prefixes.Add(url + "/");
        http.Start();
        System.Threading.Tasks.Task.Run(async () =>
        {
            while (http.IsListening)
            {
                System.Net.HttpListenerContext c = await http.GetContextAsync();
                string file = root + Uri.UnescapeDataString(c.Request.Url.AbsolutePath);
                if (File.Exists(file)) c.Response.OutputStream.Write(File.ReadAllBytes(file));
                else c.Response.StatusCode = 404;
                c.Response.Close();
            }
        });
        return url;
    }
}
