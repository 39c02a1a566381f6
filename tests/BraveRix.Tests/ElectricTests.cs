/*
 * Tests the Electric game on its packed content. Published packs the content into a server folder,
 * validates it through TestWorld's ResourceManager, registers the audio manager and can
 * instantiate the Electric prefab as the scene. Level initializes the scene's MapRegenaration,
 * runs its Loading coroutine on a note list and waits for the result, and Tiles walks the built
 * road by index. Config is static and shared: SetConfig replaces the game config, the track and
 * the A/B group before each level. The last test starts the game from Lua and plays it with
 * simulated taps and clicks, reading progress from log lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveRix.Electric;
using BraveRix.Electric.MidiCS;
using BraveRix.Electric.MidiCS.Events;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Electric, the music road runner, on its packed content (stubs/content/Electric).
public class ElectricTests
{
    static string Content(string path)
    {
        return TestWorld.Repo("stubs/content/Electric/" + path);
    }

    static void SetConfig(string abTesting)
    {
        Config.gameConfig = JsonUtility.FromJson<GameConfig>(File.ReadAllText(Content("Data/GameConfig.txt")));
        Config.curTrack = JsonUtility.FromJson<Track>(File.ReadAllText(Content("Data/Track1.txt")));
        Config.abTesting = abTesting;
    }

    static List<NoteData> Notes()
    {
        using (FileStream fs = File.OpenRead(Content("Midi/track1.bytes")))
            return MidiUtils.MidiToNoteData(MidiFileReader.FromStream(fs).Tracks[1], 76);
    }

    // The game published and validated through its ResourceManager; the scene made from its prefab.
    static GameObject Published(bool makeScene = true)
    {
        TestWorld.Reset();
        string server = TestWorld.Root + "/server";
        // The folder above Data is packed, and track1.rthm, which Music later names, is copied
        // next to the packed game.
        Packer.Pack(Path.GetDirectoryName(Content("Data")), server);
        File.Copy(Content("track1.rthm"), TestWorld.Dir("server/electric") + "/track1.rthm");
        ResourceManager rm = TestWorld.Validated("file://" + server, "Electric");
        LuaHelper.AddAudioManager("Electric");
        if (!makeScene)
            return null;
        GameObject scene = null;
        // The prefab arrives through the ResourceManager asynchronously, so the scene exists only
        // after ticking.
        rm.LoadAsset("Prefabs", "Electric", false, (Object o) => scene = (GameObject)Object.Instantiate(o));
        Assert.True(TestWorld.TickUntil(() => scene != null));
        return scene;
    }

    static MapRegenaration Level(GameObject scene, List<NoteData> notes, bool expect = true)
    {
        MapRegenaration map = scene.GetComponentInChildren<MapRegenaration>();
        // Helper.mapRegenaration is pointed at this map before Init.
        Helper.mapRegenaration = map;
        bool init = false;
        map.Init(() => init = true);
        Assert.True(TestWorld.TickUntil(() => init));
        bool? ok = null;
        map.StartCoroutine(map.Loading(notes, b => ok = b));
        // The callback alone is not enough: the map must also have left isLoading before the next
        // step uses it.
        Assert.True(TestWorld.TickUntil(() => ok != null && !map.isLoading));
        Assert.Equal(expect, ok);
        return map;
    }

    static List<MapChild> Tiles(MapRegenaration map)
    {
        List<MapChild> tiles = new List<MapChild>();
        // GetMapAtIndex returns null past the last tile, which ends the walk; the list's count is
        // always the next index.
        for (MapChild t; (t = map.GetMapAtIndex(tiles.Count)) != null; )
            tiles.Add(t);
        return tiles;
    }

    [Fact]
    public void MidiUtilities_WriteOverLongerFile_ReadBack_MergeLanes_AnalysisRows()
    {
        // Worked merge: lane 0 gives 0.5 and 1.5 with key 100, lane 1 gives 1.0, 1.55 and 2.0 with
        // key 101. Merged by time they become 0.5, 1.0, 1.5, 2.0, and 1.55 does not appear.
        List<NoteData> lanes = MidiUtils.ConvertToNoteDatas(new[] { new List<float> { 0.5f, 1.5f }, new List<float> { 1.0f, 1.55f, 2.0f } });
        Assert.Equal(new[] { 0.5f, 1.0f, 1.5f, 2.0f }, lanes.Select(n => n.atTime));
        Assert.Equal(new[] { 100, 101, 100, 101 }, lanes.Select(n => n.noteKey));

        TestWorld.Reset();
        string path = TestWorld.Dir("midi") + "/lanes.mid";
        // The target starts as 4096 zero bytes. Writing over it must leave a file identical to a
        // fresh write, and the reader reaching the end shows no bytes are left over.
        File.WriteAllBytes(path, new byte[4096]);
        bool? done = null;
        MidiUtils.NoteDataToFileMidi(b => done = b, path, lanes);
        Assert.True(done);
        MidiFile file;
        using (FileStream fs = File.OpenRead(path))
        {
            file = MidiFileReader.FromStream(fs);
            Assert.Equal(fs.Length, fs.Position);
        }
        Assert.Equal(MidiFormat.MultiTrack, file.Format);
        string fresh = TestWorld.Dir("midi") + "/fresh.mid";
        MidiUtils.NoteDataToFileMidi(b => { }, fresh, lanes);
        Assert.Equal(File.ReadAllBytes(fresh), File.ReadAllBytes(path));
        // The written track 1 is named BraveRix, and reading it back returns the same times and
        // keys.
        Assert.Equal("BraveRix", file.Tracks[1].Name);
        List<NoteData> back = MidiUtils.MidiToNoteData(file.Tracks[1]);
        Assert.Equal(lanes.Select(n => n.atTime), back.Select(n => n.atTime));
        Assert.Equal(lanes.Select(n => n.noteKey), back.Select(n => n.noteKey));

        SetConfig("A");
        MidiTrack song = MidiFileReader.FromStream(File.OpenRead(Content("Midi/track1.bytes"))).Tracks[1];
        // The analysis row has 28 tab-separated fields beginning with the track name; the raw
        // analysis has 27, beginning with 1 and the name.
        string[] row = MidiUtils.MidiAnalysis("track1", song, 0.15f).Split('\t');
        Assert.Equal(28, row.Length);
        Assert.Equal("track1", row[0]);
        Assert.Equal(0.125, double.Parse(row[2]), 3);
        string[] raw = MidiToGame.MidiAnalysisRawData(MidiUtils.MidiToNoteData(song, 76), Config.curTrack).Split('\t');
        Assert.Equal(27, raw.Length);
        Assert.Equal(new[] { "1", "track1" }, raw.Take(2));
    }

    [Fact]
    public void LevelFromNotes_RoadFollowsNotes_V2Flags_SecondLoadReusesPools_FailedLoadEnds()
    {
        List<NoteData> notes = Notes();
        // The file yields 87 notes; the first has key 76 and numOfNotesAppear 2.
        Assert.Equal(87, notes.Count);
        Assert.Equal(76, notes[0].noteKey);
        Assert.Equal(2, notes[0].numOfNotesAppear);
        GameObject scene = Published();
        // From a start with no theme, a second call for the theme while it loads gets the sprites too.
        MapChild.currentSpriteName = null;
        List<int> sprites = new List<int>();
        for (int i = 0; i < 2; i++)
            MapChild.LoadSprites("Neon", () => sprites.Add(MapChild.normalSprites?.Length ?? 0));
        Assert.True(TestWorld.TickUntil(() => sprites.Count == 2));
        Assert.Equal(new[] { 2, 2 }, sprites);
        SetConfig("A");
        MapRegenaration map = Level(scene, notes);

        List<MapChild> tiles = Tiles(map);
        Assert.Equal(MapType.START, tiles[0].playerState.mapType);
        Assert.Equal(MapType.END, tiles[tiles.Count - 1].playerState.mapType);
        // Tap codes are those from UP on; every other code is NORMAL, and the number of taps is
        // the action total.
        List<PlayerState> taps = map.mapCode.Where(c => c.mapType >= MapType.UP).ToList();
        Assert.Equal(map.mapCode.Count - taps.Count, map.mapCode.Count(c => c.mapType == MapType.NORMAL));
        Assert.Equal(taps.Count, map.GetTotalActionCount());
        for (int i = 1; i < taps.Count; i++)
        {
            // A LEFTUP is never directly followed by a RIGHTUP, and a tap is a jump exactly when
            // it repeats the previous tap's type.
            Assert.False(taps[i - 1].mapType == MapType.LEFTUP && taps[i].mapType == MapType.RIGHTUP);
            Assert.Equal(taps[i].isJump, taps[i].mapType == taps[i - 1].mapType);
        }
        Assert.Contains(taps, t => t.isJump);

        // Each tap tile lies one gap of road (time × speed × 60) past the previous one, upward.
        List<MapChild> tapTiles = tiles.Where(t => t.playerState.mapType >= MapType.UP).ToList();
        for (int i = 1; i < tapTiles.Count; i++)
        {
            PlayerState a = tapTiles[i - 1].playerState, b = tapTiles[i].playerState;
            // 9 is 0.15 × 60, so taps 0.5 s apart lie 4.5 units apart, within 0.01.
            Assert.InRange((b.point - a.point).magnitude - (b.atTime - a.atTime) * 9f, -0.01f, 0.01f);
            Assert.True(b.point.y > a.point.y);
        }
        // Every tile shows its piece; turns out of UP use the corner pieces.
        Assert.All(tiles, t => Assert.Contains(t.allChildren, c => c && c.activeSelf));
        // Some tiles use the upleft or upright pieces, and others a small piece with a corner, a
        // jump end or trash.
        Assert.Contains(tiles, t => t.allChildren.Any(c => (c.name == "upleft" || c.name == "upright") && c.activeSelf));
        Assert.Contains(tiles, t => t.allChildren.Any(c => c.name == "small" && c.activeSelf) && t.corner != null);
        Assert.Contains(tiles, t => t.jumpEnd != null);
        Assert.Contains(tiles, t => t.trash != null);

        // Reborn(0) sets three checkpoints, two of them on star tiles. Star 1 lies at or after 35%
        // of the MIDI duration, it is the tile at process 0.4, and a process just past the first
        // checkpoint maps to star 1.
        map.Reborn(0);
        Assert.Equal(3, map.realCheckpointProcess.Count);
        Assert.Equal(2, tiles.Count(t => t.playerState.isStar));
        MapChild star = map.GetMapAtStar(1, out int starIndex);
        Assert.True(star.playerState.atTime >= 0.35f * map.midiDuration);
        Assert.Same(star, map.GetMapAtProcess(0.4f, out int processIndex));
        Assert.Equal(1, map.GetStarByProcess(map.realCheckpointProcess[0] + 1));
        // Right after Reborn the next action is the first tap, and the remaining count is one less
        // than the tap tiles.
        Assert.Same(tapTiles[0].playerState, map.GetNextAction());
        Assert.Equal(tapTiles.Count - 1, map.GetRemainingActionCount());

        // v2 (A/B group B) takes jumps and camera turns from GameLevelHelper; the next load reuses
        // the pooled tiles whole.
        map.ClearAll();
        SetConfig("B");
        Level(scene, notes);
        // Group B activates GameLevelHelper, which adds camera and jump codes; after reuse every
        // tile still shows a piece and every trash object is alive.
        Assert.True(GameLevelHelper.Active);
        Assert.Contains(map.mapCode, c => c.isCamera);
        Assert.Contains(map.mapCode, c => c.isJump);
        Assert.All(Tiles(map), t => Assert.Contains(t.allChildren, c => c && c.activeSelf));
        Assert.All(scene.GetComponentsInChildren<TrashChild>(true), t => Assert.All(t.trashes, r => Assert.True(r)));

        // No note survives the spacing filter: the load reports false once and ends.
        Level(scene, new List<NoteData> { new NoteData() }, false);

        // Without star points and with one jump rate, the road takes the default phases and the
        // rate in each.
        SetConfig("A");
        // With pointStar null and a single jump rate, MidiToStepsCode still places a jump after
        // 70% of the last note's time.
        Config.gameConfig.pointStar = null;
        Config.gameConfig.jumpRatePerStar = new[] { 1 };
        List<PlayerState> codes = MidiToGame.MidiToStepsCode(notes, Config.curTrack.speed, Config.gameConfig.minPlayerSpeed);
        Assert.Contains(codes, c => c.isJump && c.atTime > 0.7f * notes.Last().atTime);
    }

    static void Music(Action<AudioClip> onReady)
    {
        // LoadAudioClip hands the clip on to Init, and onReady runs only after Init completes.
        MusicController.LoadAudioClip(c => MusicController.Init(() => onReady(c), c, false), "Audio", "track1", "track1.rthm");
    }

    [Fact]
    public void Music_ClipAndRhythm_PlayPauseStopPitch_BeatsAndOnsetsReachSubscribers()
    {
        Published();
        AudioClip clip = null;
        Music(c => clip = c);
        Assert.True(TestWorld.TickUntil(() => clip != null));
        Assert.Equal(25f, clip.length);

        List<string> heard = new List<string>();
        Action<Beat> onBeat = b => heard.Add("beat " + b.time);
        Action<OnsetType, Onset> onSet = (t, o) => heard.Add("onset " + t);
        MusicController.OnBeatHandle += onBeat;
        MusicController.OnSetHandle += onSet;
        bool latency = false;
        // From time 0 the test hears the beat at 0.5, a Low onset and the beat at 1 before
        // TimeReal passes 1.1, and the latency callback has run by then.
        MusicController.Play(0f, false, 0.5f, 0f, () => latency = true);
        Assert.True(TestWorld.TickUntil(() => MusicController.TimeReal > 1.1f));
        MusicController.OnBeatHandle -= onBeat;
        MusicController.OnSetHandle -= onSet;
        // The weak, low-ranked Mid onset is filtered out.
        Assert.Equal(new[] { "beat 0.5", "onset Low", "beat 1" }, heard);
        Assert.True(latency);

        // While paused, TimeReal holds over ten ticks, and unpausing resumes playback at once.
        MusicController.Pause(true);
        float at = MusicController.TimeReal;
        TestWorld.TickUntil(() => false, 10);
        Assert.False(MusicController.IsRealPlaying);
        Assert.Equal(at, MusicController.TimeReal);
        MusicController.Pause(false);
        Assert.True(MusicController.IsRealPlaying);

        float pitch = 1f;
        // SetPitch moves toward 0.5 over 0.2 s and reports through the callback, so the test waits
        // for 0.5 itself.
        MusicController.SetPitch(0.5f, 0.2f, p => pitch = p);
        Assert.True(TestWorld.TickUntil(() => pitch == 0.5f));
        bool stopped = false;
        // Stop completes through its callback, after which neither real nor fake playback is on.
        MusicController.Stop(() => stopped = true);
        Assert.True(TestWorld.TickUntil(() => stopped));
        Assert.False(MusicController.IsRealPlaying || MusicController.IsFakePlaying);
    }

    [Fact]
    public void Run_StartedFromLua_TapsTurnAndJump_DeathRespawnsAtStar_PauseResume_FinishCallsOnEndGame()
    {
        // Only the content is published here; the scene comes from the Lua start-up.
        Published(false);
        using TestWorld.LogCapture log = new TestWorld.LogCapture();
        // Cleared so that the map read below is the one the Lua start created.
        Helper.mapRegenaration = null;
        LuaManager lm = LuaHelper.GetLuaManager();
        lm.AddLuaPath("Electric");
        lm.AddLuaBundle("Electric");
        lm.StartLua(1, "Electric", 0, b => { });
        Assert.True(TestWorld.TickUntil(() => log.Lines.Contains("[Electric] ready at action 0, tap to run")));
        MapRegenaration map = Helper.mapRegenaration;
        PlayerController player = map.player;
        Assert.Equal(0.15f, player.speed);
        // Counts died and completed lines, so a run knows its attempt has ended when the count
        // grows.
        Func<int> ends = () => log.Lines.Count(l => l.StartsWith("[Electric] died") || l.StartsWith("[Electric] completed"));
        // The Player's `click` on the scene's buttons.
        Action<string> click = name => GameObject.Find(name).GetComponent<tk2dUIItem>().SimulateClick();

        // A player who taps at each point while near it; stops tapping after untilProcess (or at a star).
        Func<float, bool, bool> run = (untilProcess, skipStar) =>
        {
            int before = ends();
            // The first touch starts the run. After that, each tick taps when the player is
            // running, within 0.3 of the next action point and below untilProcess, and, with
            // skipStar set, not when the next action is a star.
            HedgehogTeam.EasyTouch.EasyTouch.HostGesture("touch", 0, 0);
            return TestWorld.TickUntil(() =>
            {
                PlayerState next = player.nextAction;
                if (player.isStart && next != null && player.process < untilProcess && !(skipStar && next.isStar) && (next.point - player.transform.position).magnitude < 0.3f)
                    HedgehogTeam.EasyTouch.EasyTouch.HostGesture("touch", 0, 0);
                return ends() > before;
            });
        };

        // Stopping after the first checkpoint: death, then the retry button respawns at its star.
        Assert.True(run(45f, false));
        Assert.Contains(log.Lines, l => l.StartsWith("[Electric] tap 1/") && l.Contains("perfect"));
        Assert.False(player.isCompleted);
        Assert.Equal(1, player.savePointAtStar);
        Assert.StartsWith("[Electric] died at 4", log.Lines.Last(l => l.Contains(" at ")));
        click("BtnRetry");
        MapChild star = map.GetMapAtStar(1, out int starIndex);
        Assert.Equal(star.transform.position, player.transform.position);

        // Paused by the pause button, the player stands and the music holds. The road around the
        // star shows within the next culling pass (0.7 s); the tap comes after.
        TestWorld.TickUntil(() => false, 50);
        HedgehogTeam.EasyTouch.EasyTouch.HostGesture("touch", 0, 0);
        Assert.True(TestWorld.TickUntil(() => player.isStart));
        // BtnPause toggles: the first click freezes the position and the music for ten ticks, and
        // the second lets the player move again.
        click("BtnPause");
        Vector3 at = player.transform.position;
        TestWorld.TickUntil(() => false, 10);
        Assert.Equal(at, player.transform.position);
        Assert.False(MusicController.IsRealPlaying);
        click("BtnPause");
        Assert.True(TestWorld.TickUntil(() => player.transform.position != at));

        // Scaled above 1, the player outlives leaving the road and the frames go on (a spin fails after 30 s); back at 1, it dies.
        int ended = ends();
        player.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
        // The hundred ticks run on a task with a 30 s wait, so a spin fails the test instead of
        // hanging it.
        Assert.True(System.Threading.Tasks.Task.Run(() => TestWorld.TickUntil(() => false, 100)).Wait(30000));
        Assert.True(player.isStart);
        player.transform.localScale = Vector3.one;
        Assert.True(TestWorld.TickUntil(() => ends() > ended));

        // A full restart played to the end finishes the level.
        player.EnableTouch(true, false);
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.True(run(101f, false));
        Assert.True(player.isCompleted);
        Assert.Equal("[Electric] completed at 100%", log.Lines.Last(l => l.Contains(" at ")));

        // Passing the first star without its tap: the death is told below that checkpoint.
        player.EnableTouch(true, false);
        // Skipping the star taps ends in death before the first checkpoint, and savePointAtStar
        // stays 0.
        Assert.True(run(101f, true));
        Assert.Equal(0, player.savePointAtStar);
        Assert.InRange(player.process, 0f, map.realCheckpointProcess[0]);
    }
}
