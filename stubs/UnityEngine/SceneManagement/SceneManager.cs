// Stand-in for UnityEngine.SceneManagement: scenes are names only; a Single load destroys the roots not kept by DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal string m_Name;
        public string name { get { return m_Name; } }
    }

    public static class SceneManager
    {
        internal static Scene s_Active;

        public static Scene GetActiveScene() { return s_Active; }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return new LoadOperation(sceneName, mode); }

        static void Apply(string sceneName, LoadSceneMode mode)
        {
            // An Additive load does nothing here and leaves the active scene unchanged, whereas
            // Unity adds the named scene's objects alongside those already loaded.
            if (mode != LoadSceneMode.Single) return;
            foreach (GameObject go in EngineHost.Roots()) if (!go.m_DontDestroy) EngineHost.DestroyNow(go);
            s_Active = new Scene { m_Name = sceneName };
        }

        // Completes on a later frame.
        sealed class LoadOperation : AsyncOperation
        {
            readonly string m_SceneName;
            readonly LoadSceneMode m_Mode;

            internal LoadOperation(string sceneName, LoadSceneMode mode)
            {
                m_SceneName = sceneName;
                m_Mode = mode;
                EngineHost.NextFrame(Check);
            }

            void Check()
            {
                Apply(m_SceneName, m_Mode);
                SetDone();
            }
        }
    }
}
