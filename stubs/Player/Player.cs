// Stands in for the Unity player: creates the start object, runs the frames at about 30 fps and
// feeds the input lines typed on stdin. The log and the label texts shown go to the console.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using GameCenterSDK;
using UnityEngine;

static class Player
{
    const float FrameTime = 1f / 30f;

    static bool s_Quit;
    static float s_WaitUntil;

    static int Main(string[] args)
    {
        string start = args.Length > 0 ? args[0] : "AppMain";
        Type type = Array.Find(typeof(BraveRix.GameInfoVO).Assembly.GetTypes(), t => t.Name == start && typeof(Component).IsAssignableFrom(t));
        if (type == null)
        {
            Console.Error.WriteLine("No component named " + start);
            return 1;
        }

        // The Unity player's own options for the screen size.
        int width = Array.IndexOf(args, "-screen-width"), height = Array.IndexOf(args, "-screen-height");
        if (width > 0)
            Screen.width = int.Parse(args[width + 1]);
        if (height > 0)
            Screen.height = int.Parse(args[height + 1]);

        BlockingCollection<string> lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lines.Add(line);
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        // Scenes are not written: a prefab named after the start stands in for its scene.
        GameObject scene = Resources.Load<GameObject>(start);
        if (scene != null)
            GameObject.Instantiate(scene).name = start;
        else
            new GameObject(start).AddComponent(type);

        Stopwatch clock = Stopwatch.StartNew();
        for (long frame = 1; !s_Quit && !EngineHost.QuitRequested; frame++)
        {
            string line;
            if (Time.time >= s_WaitUntil)
            {
                if (lines.TryTake(out line))
                    Run(line.Trim());
                else if (lines.IsCompleted)
                    break;
            }
            EngineHost.Tick(FrameTime);

            // Sleeps only what is left of the frame's time.
            long ahead = (long)(frame * FrameTime * 1000) - clock.ElapsedMilliseconds;
            if (ahead > 0)
                Thread.Sleep((int)ahead);
        }
        // Unity writes the PlayerPrefs when the player ends.
        PlayerPrefs.Save();
        return 0;
    }

    static void Run(string line)
    {
        string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string arg = words.Length > 1 ? words[1] : "";
        try
        {
            switch (words[0])
            {
                case "click":
                    // NGUI sends the OnClick message to the object under the touch.
                    GameObject go = GameObject.Find(arg);
                    if (go == null)
                        Console.WriteLine("click: nothing shown at " + arg);
                    else
                        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                            if (mb is tk2dUIItem)
                                ((tk2dUIItem)mb).SimulateClick();
                            else
                                mb.GetType().GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(mb, null);
                    break;
                case "touch":
                case "swipe":
                    string[] xy = arg.Split(' ');
                    HedgehogTeam.EasyTouch.EasyTouch.HostGesture(words[0], float.Parse(xy[0]), float.Parse(xy[1]));
                    break;
                case "key":
                    Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), arg, true));
                    break;
                case "type":
                    // Text typed into the NGUI input field at the path.
                    string[] field = arg.Split(' ', 2);
                    GameObject.Find(field[0]).GetComponent<UIInput>().value = field.Length > 1 ? field[1] : "";
                    break;
                case "scan":
                    // The device's code scanner hands the code (none: cancelled) to the scan screen, as its
                    // UnitySendMessage("MQrcodeManager", "OnScanResult", code) does.
                    GameObject scanner = GameObject.Find("MQrcodeManager");
                    if (scanner == null)
                        Console.WriteLine("scan: no scan screen open");
                    else
                        foreach (MonoBehaviour mb in scanner.GetComponents<MonoBehaviour>())
                            mb.GetType().GetMethod("OnScanResult", new[] { typeof(string) })?.Invoke(mb, new object[] { arg });
                    break;
                case "shop":
                    // Behind the undecoded configuration: the SDK start reads the shop stand-in's version file.
                    MGameData data = MGlobalDefine.getInstance().MGameData;
                    data.Sys_IPAddress = arg;
                    data.Sys_LineID = "1";
                    data.Local_VersionCode = 1;
                    data.Local_VersionName = "1.0.0";
                    MInterfaceCommon.mInstance.GetNetVersionInfo("1");
                    break;
                case "show":
                    // The stand-in's look at the screen: each object at the path, where it is, turned and scaled, and whether it shows.
                    // Inactive children are found under their parent; pooled copies share one name.
                    int slash = arg.LastIndexOf('/');
                    GameObject found = GameObject.Find(slash > 0 ? arg.Substring(0, slash) : arg);
                    List<Transform> shown = new List<Transform>();
                    if (found != null && slash <= 0)
                        shown.Add(found.transform);
                    else if (found != null)
                        foreach (Transform t in found.transform)
                            if (t.name == arg.Substring(slash + 1))
                                shown.Add(t);
                    if (shown.Count == 0)
                        Console.WriteLine("show: nothing at " + arg);
                    foreach (Transform t in shown)
                        Console.WriteLine(arg + ": position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale + " active " + t.gameObject.activeInHierarchy);
                    break;
                case "wait":
                    s_WaitUntil = Time.time + float.Parse(arg);
                    break;
                case "quit":
                    s_Quit = true;
                    break;
                default:
                    throw new ArgumentException(line);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetBaseException().Message + " (commands: click <path> | touch x y | swipe x y | key <KeyCode> | type <path> <text> | scan [code] | shop <host:port> | show <path> | wait <seconds> | quit)");
        }
    }
}
