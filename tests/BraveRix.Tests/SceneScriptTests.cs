using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The small scene scripts, each on an object set up the way its fields say, run through their lifecycle.
public class SceneScriptTests
{
    static List<string> Logs(Action run)
    {
        var logs = new List<string>();
        Application.LogCallback log = (text, stack, type) => logs.Add(type + " " + text);
        Application.logMessageReceived += log;
        try { run(); } finally { Application.logMessageReceived -= log; }
        return logs;
    }

    static void Near(Vector3 expected, Vector3 actual) { Assert.True((expected - actual).magnitude < 1E-3f, actual.ToString()); }

    static void Press(KeyCode key) { Input.PressKey(key); EngineHost.Tick(0.02f); }

    static GameObject Child(string name, Transform parent, Vector3 localPosition)
    {
        var go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = localPosition;
        return go;
    }

    [Fact]
    public void LightDemoScriptsTurnScrollAndRestore()
    {
        TestWorld.Reset();
        var stone = new GameObject("stone");
        stone.transform.position = new Vector3(1, 2, 0);
        stone.AddComponent<rotate>();
        stone.AddComponent<Rigidbody2D>();
        stone.AddComponent<restoreStone>();
        Renderer water = stone.AddComponent<Renderer>();
        stone.AddComponent<Water2DScript>();
        var light = new GameObject("light", typeof(DynamicLight2D.DynamicLight), typeof(rotationUsingSync));
        EngineHost.Tick(0.5f);
        EngineHost.Tick(0.5f);
        Assert.Equal(4f, stone.transform.localEulerAngles.z, 3);
        Assert.Equal(80f, light.transform.localEulerAngles.z, 3);
        Assert.Equal(0.01f, water.material.mainTextureOffset.x, 5);

        stone.transform.position = new Vector3(1, -31, 0);
        stone.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -9);
        EngineHost.Tick(0.02f);
        Assert.Equal(new Vector3(1, 2, 0), stone.transform.position);
        Assert.Equal(Vector2.zero, stone.GetComponent<Rigidbody2D>().velocity);

        TablaSenoCoseno.initSenCos();
        Assert.Equal(360, TablaSenoCoseno.SenArray.Length);
        Assert.Equal(1f, TablaSenoCoseno.SenArray[90], 5);
        Assert.Equal(-1f, TablaSenoCoseno.CosArray[180], 5);
    }

    [Fact]
    public void CatchTheBlueTorchEnablesFollowPlayerNearTheTorch_AndStopsWithoutOne()
    {
        TestWorld.Reset();
        var player = new GameObject("Player");
        var torch = new GameObject("BlueTorch");
        var go = new GameObject("light");
        go.transform.position = new Vector3(1, 0, 0);
        followPlayer follow = go.AddComponent<followPlayer>();
        follow.enabled = false;
        follow.player = player.transform;
        go.AddComponent<CatchTheBlueTorch>().BlueTorch = torch;
        Assert.False(TestWorld.TickUntil(() => follow.enabled, 5));

        torch.transform.position = new Vector3(1.1f, 0, 0);
        Assert.True(TestWorld.TickUntil(() => follow.enabled, 5));
        player.transform.position = new Vector3(5, 5, 0);
        EngineHost.Tick(0.02f);
        Assert.Equal(player.transform.position, go.transform.position);

        List<string> logs = Logs(() =>
        {
            new GameObject("lone").AddComponent<CatchTheBlueTorch>();
            TestWorld.TickUntil(() => false, 5);
        });
        Assert.Equal(new[] { "Error Setup Blue torch on Inspector" }, logs);
    }

    [Fact]
    public void KeysDriveTargetMoveAndPVPDebug()
    {
        TestWorld.Reset();
        TargetMove target = new GameObject("target").AddComponent<TargetMove>();
        target.endPos = new Vector3(6, 0, 0);
        target.speed = 2;
        PVPDebug pvp = new GameObject("pvp").AddComponent<PVPDebug>();
        pvp.armAnim = new GameObject("arm").AddComponent<Animation>();
        pvp.bowAnim = new GameObject("bow").AddComponent<Animation>();
        foreach (string clip in new[] { "idle", "pull", "shoot" })
        {
            pvp.armAnim.AddClip(new AnimationClip(), clip);
            pvp.bowAnim.AddClip(new AnimationClip(), clip);
        }
        pvp.ringRenderer = new GameObject("ring").AddComponent<Renderer>();
        pvp.color = new Color(1, 0, 0, 1);

        Press(KeyCode.Space);
        EngineHost.Tick(1.5f);
        Assert.Equal(3f, target.transform.localPosition.x, 4);
        EngineHost.Tick(0.25f);
        Assert.Equal(3.5f, target.transform.localPosition.x, 4);
        // Half way through the colour tween's fourth loop, eased OutQuad.
        Assert.Equal(0.75f, pvp.ringRenderer.material.GetColor("_Color").r, 4);

        foreach (var (key, clip) in new[] { (KeyCode.F1, "idle"), (KeyCode.F2, "pull"), (KeyCode.F3, "shoot") })
        {
            Press(key);
            Assert.True(pvp.armAnim.IsPlaying(clip) && pvp.bowAnim.IsPlaying(clip));
        }

        Press(KeyCode.Space);
        Assert.True(target.transform.localPosition.x < 0.1f);
        EngineHost.Tick(3f);
        Assert.Equal(new Vector3(6, 0, 0), target.transform.localPosition);
    }

    class CameraProbe : CameraView
    {
        public Vector3[] Corners(float distance) { return GetClipPlaneCorners(distance); }
        public float FarDistance(float height) { return GetDistanceToFarClipPlane(height); }
        public float HorizontalFov() { return GetFOVHorizontalAngle(theCamera); }
    }

    [Fact]
    public void ScreenScriptsFitCameraUiParticlesAndQueues()
    {
        TestWorld.Reset();
        var cam = new GameObject("camera", typeof(Camera));
        CameraProbe view = cam.AddComponent<CameraProbe>();
        Renderer effect = cam.AddComponent<Renderer>();
        effect.materials = new[] { new Material(), new Material() };
        cam.AddComponent<SetRenderQueue>();
        EngineHost.Tick(0.02f);
        Near(new Vector3(-1.0264f, 0.5774f, 1f), view.Corners(1f)[0]);
        Assert.Equal(1.7321f, view.FarDistance(2f), 3);
        Assert.Equal(91.49f, view.HorizontalFov(), 1);
        Assert.Equal(3000, effect.materials[0].renderQueue);
        Assert.Equal(2000, effect.materials[1].renderQueue);

        Screen.width = 2400;
        Screen.height = 1080;
        try
        {
            var ui = new GameObject("ui");
            ui.transform.position = new Vector3(100, 50, 0);
            UIFit fit = cam.AddComponent<UIFit>();
            fit.go = ui;
            OldUIFit old = cam.AddComponent<OldUIFit>();
            var target = new GameObject("target");
            target.transform.position = new Vector3(100, 50, 0);
            old.go = target;
            old.camara = cam.GetComponent<Camera>();
            var fx = new GameObject("fx", typeof(ScaleParticles));
            Child("spark", fx.transform, Vector3.zero).AddComponent<ParticleSystem>();
            EngineHost.Tick(0.02f);
            Assert.Equal(1.25f, fx.transform.Find("spark").localScale.x, 4);

            Press(KeyCode.Space);
            Near(new Vector3(125, 50, 0), ui.transform.position);
            Assert.Equal(540f, old.camara.orthographicSize);
            Assert.Equal(new Vector3(187.5f, 75, 0), target.transform.position);
            Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), target.transform.localScale);
            Press(KeyCode.F1);
            Assert.Equal(new Vector3(100, 50, 0), target.transform.position);
            Assert.Equal(Vector3.one, target.transform.localScale);
        }
        finally
        {
            Screen.width = 1280;
            Screen.height = 720;
        }
    }

    [Fact]
    public void ScrollRingAndPathScriptsMeasureTheirObjects()
    {
        TestWorld.Reset();
        var sv = new GameObject("sv");
        sv.AddComponent<UIScrollView>();
        sv.transform.localPosition = new Vector3(-50, 0, 0);
        Transform grid = Child("grid", sv.transform, new Vector3(30, 0, 0)).transform;
        Transform[] items = new Transform[4];
        float[] xs = { 0, 50, 300, 100 };
        for (int i = 0; i < 4; i++) items[i] = Child("item" + i, grid, new Vector3(xs[i], 0, 0)).transform;
        items[3].gameObject.SetActive(false);
        grid.gameObject.AddComponent<UIDragCenterContent>().isRotate = true;

        var ring = new GameObject("ring");
        RingPointScore score = ring.AddComponent<RingPointScore>();
        score.ringList = new List<MeshCollider>();
        score.boundsList = new List<Bounds>();
        score.startTrans = Child("start", null, new Vector3(0, 2, 0)).transform;
        score.endTtrans = Child("end", null, new Vector3(10, 2, 0)).transform;
        score.targetCenter = Child("centre", null, new Vector3(10, 0, 0)).transform;
        string[] names = { "ringX10", "ring10", "ring9", "ring8", "ring7", "ring6", "ring5", "ring4", "ring3", "ring2", "ring1" };
        for (int i = 0; i < names.Length; i++)
        {
            MeshCollider c = Child(names[i], ring.transform, Vector3.zero).AddComponent<MeshCollider>();
            float r = (i + 1) * 5f / names.Length;
            c.bounds = new Bounds(new Vector3(10, 0, 0), new Vector3(0, r * 6 / 5, r * 8 / 5));
            typeof(RingPointScore).GetField(names[i]).SetValue(score, c);
        }

        List<string> logs = Logs(() => EngineHost.Tick(0.02f));
        Assert.Equal(new[] { 0.95f, 1f, 0.8f, 1f }, Array.ConvertAll(items, t => (float)Math.Round(t.localScale.x, 4)));
        Assert.Equal(7.5f, items[0].localEulerAngles.y, 3);
        Assert.Equal(21, GameObject.Find("Center").transform.childCount);
        Assert.Contains("radius: 5, hitRadius: 2, score: 600", logs[0]);

        TargetNodePath node = items[1].gameObject.AddComponent<TargetNodePath>();
        logs = Logs(() => typeof(TargetNodePath).GetMethod("GetPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(node, null));
        Assert.Equal(new[] { "Log grid/item1" }, logs);
    }

    static IEnumerator Yields() { yield return null; yield return "skip"; yield return 42; yield return 7; }
    static IEnumerator Throws() { yield return null; throw new InvalidOperationException("boom"); }

    [Fact]
    public void StartCoroutineOfTGivesTheFirstValueOfItsTypeOrRethrows()
    {
        TestWorld.Reset();
        MonoBehaviour host = new GameObject("host").AddComponent<MonoBehaviour>();
        Coroutine<int> value = host.StartCoroutine<int>(Yields());
        Coroutine<int> failed = host.StartCoroutine<int>(Throws());
        TestWorld.TickUntil(() => false, 3);
        Assert.Equal(42, value.Value);
        Assert.Equal("boom", Assert.Throws<InvalidOperationException>(() => failed.Value).Message);
    }
}
