// Stand-in for UnityEngine.Application: paths, platform, frame rate and Quit.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, WebGLPlayer = 17
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;

        internal static string s_DataPath, s_StreamingPath, s_PersistentPath;
        internal static RuntimePlatform s_Platform;

        static Application() { Reset(); }

        internal static void Reset()
        {
            s_DataPath = Folder("BRAVERIX_DATA_PATH", "Assets");
            s_StreamingPath = Environment.GetEnvironmentVariable("BRAVERIX_STREAMING_PATH") ?? s_DataPath + "/StreamingAssets";
            s_PersistentPath = Folder("BRAVERIX_PERSISTENT_PATH", "Persistent");
            // The platform is always WindowsPlayer here, whatever machine runs the code, where
            // Unity reports the platform it is actually running on.
            s_Platform = RuntimePlatform.WindowsPlayer;
            targetFrameRate = -1;
        }

        static string Folder(string variable, string name)
        {
            return (Environment.GetEnvironmentVariable(variable) ?? Path.Combine(Directory.GetCurrentDirectory(), name)).Replace('\\', '/');
        }

        internal static void RaiseLog(string condition, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler != null) handler(condition, "", type);
        }

        public static string dataPath { get { return s_DataPath; } }
        public static string streamingAssetsPath { get { return s_StreamingPath; } }
        public static string persistentDataPath { get { return s_PersistentPath; } }
        public static RuntimePlatform platform { get { return s_Platform; } }
        public static int targetFrameRate;

        // No browser here: the address is logged.
        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            PlayerPrefs.Save();
            // Quit here only saves PlayerPrefs and sets a flag on EngineHost, where Unity ends the
            // running player.
            EngineHost.QuitRequested = true;
        }
    }
}
