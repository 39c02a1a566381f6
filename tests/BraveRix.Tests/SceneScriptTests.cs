/*
 * Runs small scene scripts under the engine host: components are attached to new objects or come
 * from prefabs loaded through Resources, time advances with EngineHost.Tick, and the tests check
 * transforms, materials, animations and log lines. Logs captures the lines written while an action
 * runs, Press queues a key and ticks once so Update sees it, and Scene points DataPath at the
 * repository's Assets before loading, so Resources.Load finds the prefab. Each test calls
 * TestWorld.Reset first.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using Xunit;

// The small scene scripts, each started from the prefab that stands in for its scene (as the Player does), run through their lifecycle.
public class SceneScriptTests
{
    static string[] Logs(Action run)
    {
        using (TestWorld.LogCapture log = new TestWorld.LogCapture()) { run(); return log.Lines; }
    }

    /// <summary>
    /// Passes when the two vectors are less than 0.001 apart; the message shows the actual vector.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual) { Assert.True((expected - actual).magnitude < 1E-3f, actual.ToString()); }

    static void Press(KeyCode key) { Input.PressKey(key); EngineHost.Tick(0.02f); }

    // The object that stands in for the start's scene, as the Player makes it: the prefab named after the start.
    static Transform Scene(string start)
    {
        EngineHost.DataPath = TestWorld.Repo("Assets");
        return ((GameObject)GameObject.Instantiate(Resources.Load(start))).transform;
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
        // Two half-second ticks make one second: the stone turns to 4 degrees, the light to 80,
        // and the water's texture offset moves to 0.01.
        EngineHost.Tick(0.5f);
        EngineHost.Tick(0.5f);
        Assert.Equal(4f, stone.transform.localEulerAngles.z, 3);
        Assert.Equal(80f, light.transform.localEulerAngles.z, 3);
        Assert.Equal(0.01f, water.material.mainTextureOffset.x, 5);

        // Below y -31 and falling, the stone is put back at its start (1, 2, 0) with zero velocity
        // after one tick.
        stone.transform.position = new Vector3(1, -31, 0);
        stone.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -9);
        EngineHost.Tick(0.02f);
        Assert.Equal(new Vector3(1, 2, 0), stone.transform.position);
        Assert.Equal(Vector2.zero, stone.GetComponent<Rigidbody2D>().velocity);

        // One entry per degree, so index 90 holds sin 90° = 1 and index 180 holds cos 180° = -1.
        TablaSenoCoseno.initSenCos();
        Assert.Equal(360, TablaSenoCoseno.SenArray.Length);
        Assert.Equal(1f, TablaSenoCoseno.SenArray[90], 5);
        Assert.Equal(-1f, TablaSenoCoseno.CosArray[180], 5);
    }

    [Fact]
    public void CatchTheBlueTorchEnablesFollowPlayerNearTheTorch_AndStopsWithoutOne()
    {
        TestWorld.Reset();
        Transform scene = Scene("CatchTheBlueTorch");
        followPlayer follow = scene.Find("Light").GetComponent<followPlayer>();
        Transform torch = scene.Find("BlueTorch");
        torch.position = new Vector3(1, 0, 0);
        // At distance 1 the follow script stays off for all five ticks; at 0.1 it is switched on.
        Assert.False(TestWorld.TickUntil(() => follow.enabled, 5));

        torch.position = new Vector3(0.1f, 0, 0);
        Assert.True(TestWorld.TickUntil(() => follow.enabled, 5));
        EngineHost.Tick(0.02f);
        Assert.Equal(new Vector3(2, 1, 0), follow.transform.position);

        string[] logs = Logs(() =>
        {
            // Without a torch set, the script logs exactly one line even over five ticks.
            new GameObject("lone").AddComponent<CatchTheBlueTorch>();
            TestWorld.TickUntil(() => false, 5);
        });
        Assert.Equal(new[] { "Setup Blue torch on Inspector" }, logs);
    }

    [Fact]
    public void KeysDriveTargetMoveAndPVPDebug()
    {
        TestWorld.Reset();
        Transform target = Scene("TargetMove");
        PVPDebug pvp = Scene("PVPDebug").GetComponent<PVPDebug>();

        // After 1.5 s the target is at 3 and 0.25 s later at 3.5, which is 2 units a second; the
        // second Space sends it back near 0 and 3 s later it is at 6.
        Press(KeyCode.Space);
        EngineHost.Tick(1.5f);
        Assert.Equal(3f, target.localPosition.x, 4);
        EngineHost.Tick(0.25f);
        Assert.Equal(3.5f, target.localPosition.x, 4);
        // Half way through the colour tween's fourth loop, eased OutQuad.
        Assert.Equal(0.75f, pvp.ringRenderer.material.GetColor("_Color").r, 4);

        // F1, F2 and F3 each start the named clip on both the arm and the bow animation.
        foreach (var (key, clip) in new[] { (KeyCode.F1, "idle"), (KeyCode.F2, "pull"), (KeyCode.F3, "shoot") })
        {
            Press(key);
            Assert.True(pvp.armAnim.IsPlaying(clip) && pvp.bowAnim.IsPlaying(clip));
        }

        Press(KeyCode.Space);
        Assert.True(target.localPosition.x < 0.1f);
        EngineHost.Tick(3f);
        Assert.Equal(new Vector3(6, 0, 0), target.localPosition);
    }

    /// <summary>
    /// Exposes CameraView's protected helpers so the test can read them.
    /// </summary>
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
        // At the default 1280x720 the corner at distance 1 has half height tan 30° = 0.5774 and
        // half width 0.5774 × 1.7778 = 1.0264; distance 1.7321 = 1 / tan 30° fits height 2; and 2
        // × atan 1.0264 gives 91.49°.
        Near(new Vector3(-1.0264f, 0.5774f, 1f), view.Corners(1f)[0]);
        Assert.Equal(1.7321f, view.FarDistance(2f), 3);
        Assert.Equal(91.49f, view.HorizontalFov(), 1);
        // SetRenderQueue leaves the first material at 3000 and the second at 2000.
        Assert.Equal(3000, effect.materials[0].renderQueue);
        Assert.Equal(2000, effect.materials[1].renderQueue);

        // The screen is set to 2400x1080 for the fit scripts and set back to 1280x720 in finally,
        // so later tests keep the default size.
        Screen.width = 2400;
        Screen.height = 1080;
        try
        {
            Transform ui = Scene("UIFit").Find("Widget");
            OldUIFit old = Scene("OldUIFit").GetComponent<OldUIFit>();
            Transform spark = Scene("ScaleParticles").Find("Spark");
            EngineHost.Tick(0.02f);
            // 1.25 equals the ratio of the two aspect ratios, 2400/1080 ≈ 2.222 over 1280/720 ≈
            // 1.778.
            Assert.Equal(1.25f, spark.localScale.x, 4);

            Press(KeyCode.Space);
            Near(new Vector3(125, 50, 0), ui.position);
            // 540 is half of the 1080-pixel screen height.
            Assert.Equal(540f, old.camara.orthographicSize);
            // The position (187.5, 75) is (125, 50) × 1.5, matching the scale of 1.5; F1 puts back
            // (100, 50) and unit scale.
            Assert.Equal(new Vector3(187.5f, 75, 0), old.go.transform.position);
            Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), old.go.transform.localScale);
            Press(KeyCode.F1);
            Assert.Equal(new Vector3(100, 50, 0), old.go.transform.position);
            Assert.Equal(Vector3.one, old.go.transform.localScale);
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
        Transform sv = Scene("UIDragCenterContent");
        GameObject hidden = new GameObject("item3");
        hidden.transform.parent = sv;
        hidden.SetActive(false);
        Scene("RingPointScore");

        // One tick lets the scroll, ring and centre scripts lay out and log; the ring's line is
        // the first one captured.
        string[] logs = Logs(() => EngineHost.Tick(0.02f));
        Assert.Equal(new[] { 0.95f, 1f, 0.8f, 1f }, Array.ConvertAll(new[] { 0, 1, 2, 3 }, i => (float)Math.Round(sv.GetChild(i).localScale.x, 4)));
        Assert.Equal(7.5f, sv.Find("item0").localEulerAngles.y, 3);
        Assert.Equal(21, GameObject.Find("Center").transform.childCount);
        Assert.Contains("radius: 5, hitRadius: 2, score: 600", logs[0]);

        TargetNodePath node = sv.Find("item1").gameObject.AddComponent<TargetNodePath>();
        // GetPath is non-public, so it is called by reflection; the only line it logs is the
        // node's own name.
        logs = Logs(() => typeof(TargetNodePath).GetMethod("GetPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(node, null));
        Assert.Equal(new[] { "item1" }, logs);
    }

    /// <summary>
    /// Null, a string and two ints are yielded, so StartCoroutine&lt;int&gt; has to skip the
    /// non-int values and keep 42, the first int, not 7.
    /// </summary>
    static IEnumerator Yields() { yield return null; yield return "skip"; yield return 42; yield return 7; }
    static IEnumerator Throws() { yield return null; throw new InvalidOperationException("boom"); }

    [Fact]
    public void StartCoroutineOfTGivesTheFirstValueOfItsTypeOrRethrows()
    {
        TestWorld.Reset();
        MonoBehaviour host = new GameObject("host").AddComponent<MonoBehaviour>();
        Coroutine<int> value = host.StartCoroutine<int>(Yields());
        Coroutine<int> failed = host.StartCoroutine<int>(Throws());
        // Three ticks step both coroutines far enough; the failed one's exception comes back when
        // Value is read.
        TestWorld.TickUntil(() => false, 3);
        Assert.Equal(42, value.Value);
        Assert.Equal("boom", Assert.Throws<InvalidOperationException>(() => failed.Value).Message);
    }
}
