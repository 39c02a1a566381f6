/*
 * Exercises AssetBundleManager end to end against a server tree built on disk under
 * TestWorld.Root. Served writes the code and asset bundles with a manifest in which fish depends
 * on common, then Publish writes the context files and the version file, and a manager component
 * on a persistent GameObject validates against them. Run wires OnDownloadStart and OnEnd, starts
 * Validation and ticks the engine until it ends. Local copies land under
 * Application.persistentDataPath, and tests compare them byte for byte with the server's or break
 * them on purpose to drive the repair and failure paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using AssetBundles;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AssetBundlesTests
{
    const string Game = "Fishing3D";
    static string Server { get { return TestWorld.Root + "/server"; } }
    /// <summary>
    /// ServerRoot holds the published bundles and LocalAb is where validation writes its asset
    /// bundles; tests compare the two directories file for file.
    /// </summary>
    static string ServerRoot { get { return Utility.GetAssetLocation(Server, Game); } }
    static string LocalAb { get { return Utility.GetGameAssetPathLocation(Application.persistentDataPath, Game, false); } }

    static byte[] B(string text) { return Encoding.UTF8.GetBytes(text); }

    // Writes the server's contexts from the bundles on disk, then its version file.
    static void Publish(AssetBundleVersion version)
    {
        // Each context is built from what is on disk at this moment, so a bundle rewritten later
        // reaches clients only after another Publish, as ValidationDownloadsNewAndChangedFilesOnly
        // does with common.
        Utility.WriteBase64JsonDataToFile(Utility.GetCodeContextFileFullPath(Server, Game), TestWorld.Context(ServerRoot + "/lua", ("LuaOut", "luaout", true)));
        Utility.WriteBase64JsonDataToFile(Utility.GetAssetContextFileFullPath(Server, Game), TestWorld.Context(ServerRoot + "/ab",
            ("ab", "ab", false), ("Fish", "fish", true), ("Common", "common", false), ("Scenes", "scenes", true), ("Bgm", "bgm", true)));
        AssetBundleVersion.Write(version, Server, Game);
    }

    // Runs one validation; returns the size it set out to download, -1 for none.
    static long Run(AssetBundleManager manager)
    {
        long size = -1;
        bool ended = false;
        // size stays -1 unless the manager announces a download. Assigning the handler replaces
        // any earlier one, including the declining handler that
        // ValidationRunsAfterFailedSetupAndDeclinedUpdate sets.
        manager.OnDownloadStart = s => size = s;
        manager.OnEnd = () => ended = true;
        manager.Validation(Server, Game);
        // Validation advances with engine ticks, so the size is read only after OnEnd has fired;
        // if it never fires, the test fails here.
        Assert.True(TestWorld.TickUntil(() => ended));
        return size;
    }

    static AssetBundleManager Validated()
    {
        AssetBundleManager manager = Served();
        // A positive size proves the first validation found files to fetch, which the loading
        // tests rely on to have every bundle local.
        Assert.True(Run(manager) > 0);
        return manager;
    }

    // The server's files and a manager that has not validated yet.
    static AssetBundleManager Served()
    {
        TestWorld.Reset();
        TestWorld.WriteBundle(ServerRoot + "/lua/luaout", ("main.lua.bytes", B("print(1)")));
        // The manifest names common as the dependency of fish, which is why loading Fish also
        // loads common below.
        TestWorld.WriteBundle(ServerRoot + "/ab/ab", ("AssetBundleManifest", B("{\"fish\":[\"common\"]}")));
        TestWorld.WriteBundle(ServerRoot + "/ab/fish", ("Fish.prefab", B("{\"name\":\"Fish\",\"active\":true}")), ("Fins.txt", B("fins")));
        TestWorld.WriteBundle(ServerRoot + "/ab/common", ("Common.txt", B("shared")));
        TestWorld.WriteBundle(ServerRoot + "/ab/scenes", ("Fishing3D.unity", B("")));
        TestWorld.WriteBundle(ServerRoot + "/ab/bgm", ("Bgm.wav", new byte[64]));
        // The version file lives under the config directory, so it must exist before Publish
        // writes it.
        Directory.CreateDirectory(ServerRoot + "/config");
        Publish(new AssetBundleVersion { platform = "android" });

        GameObject go = new GameObject("ResourceManager");
        // DontDestroyOnLoad keeps the manager alive through the scene switch made by
        // LoadLevelAsync.
        Object.DontDestroyOnLoad(go);
        return go.AddComponent<AssetBundleManager>();
    }

    [Fact]
    public void ValidationDownloadsNewAndChangedFilesOnly()
    {
        AssetBundleManager manager = Validated();
        // The first validation on an empty local tree counts as a first download and leaves the
        // manager done.
        Assert.True(manager.IsFirstDownload() && manager.IsDone());
        Assert.True(AssetBundleValidationOperation.CheckFirstPackage(Game));
        Assert.Equal(File.ReadAllBytes(ServerRoot + "/lua/luaout"), File.ReadAllBytes(Utility.GetGameCodePathLocation(Application.persistentDataPath, Game, false) + "/luaout"));
        Assert.Equal(Directory.GetFiles(ServerRoot + "/ab").Length, Directory.GetFiles(LocalAb).Length);

        // A second validation with an unchanged version file downloads nothing, so Run returns -1
        // and the manager no longer reports a first download.
        Assert.Equal(-1, Run(manager));
        Assert.False(manager.IsFirstDownload());

        TestWorld.WriteBundle(ServerRoot + "/ab/common", ("Common.txt", B("changed")));
        AssetBundleVersion version = AssetBundleVersion.Read(Server, Game);
        // Only the asset part of the version is raised, which UpdateCheck reads as an asset update
        // with no code update.
        version.assetVersion.UpgradeVersionCode();
        Publish(version);
        // The announced size equals the length of common alone, so the unchanged bundles are not
        // fetched again.
        Assert.Equal(new FileInfo(ServerRoot + "/ab/common").Length, Run(manager));
        Assert.Equal(File.ReadAllBytes(ServerRoot + "/ab/common"), File.ReadAllBytes(LocalAb + "/common"));
    }

    // A bundle that fails to download or to be written leaves the version files unsaved, so the
    // next validation fetches it again; a handler that resumes the download gets it retried.
    [Fact]
    public void FailedDownloadOrWriteEndsWithoutSavingVersions()
    {
        AssetBundleManager manager = Served();
        // A directory at common's local path makes writing that bundle fail. The run still
        // announces a download, but the first-package check stays false because the versions were
        // not saved.
        Directory.CreateDirectory(LocalAb + "/common");
        Assert.True(Run(manager) > 0);
        Assert.False(AssetBundleValidationOperation.CheckFirstPackage(Game));
        Directory.Delete(LocalAb + "/common");

        byte[] common = File.ReadAllBytes(ServerRoot + "/ab/common");
        // With common gone from the server, its download fails, yet fish is still written, so the
        // failure only keeps the versions from being saved.
        File.Delete(ServerRoot + "/ab/common");
        Assert.True(Run(manager) > 0);
        Assert.False(AssetBundleValidationOperation.CheckFirstPackage(Game));
        Assert.True(File.Exists(LocalAb + "/fish"));

        // The suspend handler puts common back and resumes with SupendToRecovery, so the same run
        // retries the bundle and this time saves the versions.
        manager.OnDownloadSupend = () => { File.WriteAllBytes(ServerRoot + "/ab/common", common); manager.SupendToRecovery(); };
        Assert.True(Run(manager) > 0);
        Assert.True(AssetBundleValidationOperation.CheckFirstPackage(Game));
        Assert.Equal(common, File.ReadAllBytes(LocalAb + "/common"));
    }

    // Validation still runs after a manual setup that found no local files, and after a declined
    // update the next one below the size that asks is downloaded.
    [Fact]
    public void ValidationRunsAfterFailedSetupAndDeclinedUpdate()
    {
        AssetBundleManager manager = Served();
        // ManualSetEnvironment runs while nothing is local and gets one tick; validation must
        // still work afterwards.
        manager.ManualSetEnvironment(Game);
        EngineHost.Tick(0.02f);
        bool ended = false;
        // Passing 0 as the third argument makes this validation ask before downloading. Answering
        // false declines it, so nothing is saved and the first-package check stays false.
        manager.OnDownloadStart = s => manager.DownloadStartFeedbackResult(false);
        manager.OnEnd = () => ended = true;
        manager.Validation(Server, Game, 0);
        Assert.True(TestWorld.TickUntil(() => ended));
        Assert.False(AssetBundleValidationOperation.CheckFirstPackage(Game));

        Assert.True(Run(manager) > 0);
        Assert.True(AssetBundleValidationOperation.CheckFirstPackage(Game));
    }

    [Fact]
    public void ManagerLoadsFromDownloadedBundles()
    {
        AssetBundleManager manager = Validated();
        string error;
        Object fish = null;
        // Loading Fish pulls in common through the manifest; fish is referenced once, and
        // unloading the main bundle releases both.
        manager.LoadObjectAsync("Fish", false, o => fish = o);
        Assert.True(TestWorld.TickUntil(() => fish != null));
        Assert.Equal("Fish", fish.name);
        Assert.Equal(1, manager.GetLoadedAssetBundle("fish", out error).m_ReferencedCount);
        Assert.NotNull(manager.GetLoadedAssetBundle("common", out error));
        manager.UnloadAssetMainAssetBundle("Fish");
        Assert.Null(manager.GetLoadedAssetBundle("fish", out error));
        Assert.Null(manager.GetLoadedAssetBundle("common", out error));

        Object[] all = null;
        // Filtering by TextAsset leaves only Fins.txt, because Fish.prefab is not a TextAsset.
        manager.LoadAllObjectsAsync("Fish", typeof(TextAsset), objs => all = objs);
        Assert.True(TestWorld.TickUntil(() => all != null));
        Assert.Equal("fins", ((TextAsset)Assert.Single(all)).text);

        // The clip is named with the MD5Encrypt of the bundle name, not with Bgm itself.
        Assert.Equal(Utility.MD5Encrypt("Bgm"), manager.LoadAudioClip("Bgm").name);
        Assert.Equal("fins", manager.LoadMainAssetSync<TextAsset>("Fish", "Fins").text);

        List<float> progress = new List<float>();
        bool loaded = false;
        // The callback receives a done flag and a progress value. It is called more than once and
        // ends at 1, after which the scenes bundle is no longer loaded.
        manager.LoadLevelAsync("Scenes", Game, false, true, (done, p) => { progress.Add(p); loaded = done; });
        Assert.True(TestWorld.TickUntil(() => loaded));
        Assert.Equal(Game, SceneManager.GetActiveScene().name);
        Assert.True(progress.Count > 1 && progress[progress.Count - 1] == 1f);
        Assert.Null(manager.GetLoadedAssetBundle("scenes", out error));
    }

    [Fact]
    public void VersionFilesAndPathHelpers()
    {
        TestWorld.Reset();
        AssetBundleVersion version = new AssetBundleVersion { platform = "android" };
        Directory.CreateDirectory(Utility.GetConfigPathLocation(TestWorld.Root, Game));
        AssetBundleVersion.Write(version, TestWorld.Root, Game);
        // Reading back the file just written gives a version equal to the one in memory, so
        // UpdateCheck reports nothing until UpgradeVersionCode raises the asset part.
        AssetBundleVersion read = AssetBundleVersion.Read(TestWorld.Root, Game);
        bool code, asset;
        Assert.False(read.UpdateCheck(version, out code, out asset));
        version.assetVersion.UpgradeVersionCode();
        Assert.True(read.UpdateCheck(version, out code, out asset));
        Assert.False(code);
        Assert.True(asset);

        // Worked paths: the game name is lowercased, the trailing slash of /data/ is not doubled,
        // and the asset path adds fixed segments ending in ab.
        Assert.Equal("/data/mygame/config/versioncode", Utility.GetVersionCodeFileFullPath("/data/", "MyGame", false));
        Assert.Equal("/b/mygame/u_2018_2_9/android/ab", Utility.GetGameAssetPathLocation("/b", "MyGame"));
        Assert.Equal("file:///a", Utility.MakeUrl("/a"));
        Assert.StartsWith("http://h/a?timestamp=", Utility.MakeUrl("http://h/a"));
        Assert.Equal("1.5KB", Utility.GetFileSizeToString(1536));
    }

    // A synchronous load of an asset whose bundle an async load still holds takes it from that
    // bundle, so unloading the manager's bundles releases the asset too.
    [Fact]
    public void SyncLoadUsesBundleHeldByAsyncLoad()
    {
        AssetBundleManager manager = Validated();
        Object fish = null;
        manager.LoadObjectAsync("Fish", false, o => fish = o);
        Assert.True(TestWorld.TickUntil(() => fish != null));
        // The synchronous load reuses the fish bundle the async load holds, so its reference count
        // stays at 1.
        TextAsset fins = manager.LoadMainAssetSync<TextAsset>("Fish", "Fins");
        Assert.Equal("fins", fins.text);
        string error;
        Assert.Equal(1, manager.GetLoadedAssetBundle("fish", out error).m_ReferencedCount);
        // Destroying the manager's GameObject unloads its bundles, and the TextAsset from the sync
        // load is destroyed within three ticks.
        Object.Destroy(manager.gameObject);
        Assert.True(TestWorld.TickUntil(() => fins == null, 3));
    }

    // A local bundle that fails to load is fetched again from the server and replaced.
    [Fact]
    public void BrokenLocalBundleIsRepaired()
    {
        AssetBundleManager manager = Validated();
        // The local common is overwritten with text so it fails to load. The async load of Fish
        // then fetches common from the server until the local bytes equal the served ones.
        File.WriteAllText(LocalAb + "/common", "broken");
        manager.LoadObjectAsync("Fish", false, o => { });
        string error;
        Assert.True(TestWorld.TickUntil(() => manager.GetLoadedAssetBundle("common", out error) != null));
        byte[] served = File.ReadAllBytes(ServerRoot + "/ab/common");
        Assert.True(TestWorld.TickUntil(() => System.MemoryExtensions.SequenceEqual(File.ReadAllBytes(LocalAb + "/common"), served)));
    }

    // A dependency that cannot be loaded or repaired is reported, and the asset still loads.
    [Fact]
    public void FailedDependencyDoesNotStallTheLoad()
    {
        AssetBundleManager manager = Validated();
        // The local common is broken and the server copy is gone, so repair cannot succeed. The
        // load still delivers Fish, and GetLoadedAssetBundle reports the error for common.
        File.WriteAllText(LocalAb + "/common", "broken");
        File.Delete(ServerRoot + "/ab/common");
        Object fish = null;
        manager.LoadObjectAsync("Fish", false, o => fish = o);
        Assert.True(TestWorld.TickUntil(() => fish != null));
        string error;
        Assert.NotNull(manager.GetLoadedAssetBundle("fish", out error));
        Assert.Equal("common is not a valid asset bundle.", error);

        // Loading it again tries the broken dependency again, and the load still ends.
        manager.UnloadAssetMainAssetBundle("Fish");
        fish = null;
        manager.LoadObjectAsync("Fish", false, o => fish = o);
        Assert.True(TestWorld.TickUntil(() => fish != null));
    }
}
