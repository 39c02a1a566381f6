/*
 * Loads a scene by name once the bundle holding it is loaded. Update polls
 * AssetBundleManager.GetLoadedAssetBundle until a bundle comes back, then calls
 * SceneManager.LoadSceneAsync once, additive or single according to m_IsAdditive. The bundle
 * object itself is not used past that check. IsDone follows the scene load, or ends early when an
 * error came before the load started, and GetProgress reports the scene load's progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace AssetBundles
{
    /// <summary>
    /// Waits for the scene bundle and its dependencies, then loads the scene.
    /// </summary>
    public class AssetBundleLoadLevelOperation : AssetBundleLoadOperation
    {
        protected AssetBundleManager m_Manager;
        protected string m_AssetBundleName;
        protected string m_LevelName;
        protected bool m_IsAdditive;
        protected string m_DownloadingError;
        protected AsyncOperation m_Request;

        public AssetBundleLoadLevelOperation(AssetBundleManager manager, string assetBundleName, string levelName, bool isAdditive)
        {
            m_Manager = manager;
            m_AssetBundleName = assetBundleName;
            m_LevelName = levelName;
            m_IsAdditive = isAdditive;
        }

        // 场景加载进度 (0 - 0.9 加载中)
        public float GetProgress()
        {
            // Before the scene load starts, whether still waiting or already failed, the progress
            // stays at 0.
            if (m_Request != null)
                return m_Request.progress;

            return 0f;
        }

        public override bool Update()
        {
            if (m_Request != null)
                return false;

            LoadedAssetBundle bundle = m_Manager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = SceneManager.LoadSceneAsync(m_LevelName, m_IsAdditive ? LoadSceneMode.Additive : LoadSceneMode.Single);
                return false;
            }

            return true;
        }

        public override bool IsDone()
        {
            if (m_Request == null && m_DownloadingError != null)
                return true;

            return m_Request != null && m_Request.isDone;
        }
    }
}
