/*
 * Loads every asset of one type from a bundle once the manager has that bundle. Each Update polls
 * AssetBundleManager.GetLoadedAssetBundle, which also reports any error, until a bundle comes
 * back. It then starts a single LoadAllAssetsAsync and stops polling. IsDone ends the wait on a
 * finished request, or on an error that came before any request. GetAssets and GetAsset return
 * results only after the request finishes, and null before that.
 */
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// Waits for its bundle and its dependencies, then loads every asset of the type from it.
    /// </summary>
    public class AssetBundleLoadAllAssetsOperationFull : AssetBundleLoadAssetOperation
    {
        protected AssetBundleManager m_Manager;
        protected string m_AssetBundleName;
        protected System.Type m_Type;
        protected string m_DownloadingError;
        protected AssetBundleRequest m_Request = null;

        public AssetBundleLoadAllAssetsOperationFull(AssetBundleManager manager, string assetBundleName, System.Type type)
        {
            m_Manager = manager;
            m_AssetBundleName = assetBundleName;
            m_Type = type;
        }

        public UnityEngine.Object[] GetAssets()
        {
            if (m_Request != null && m_Request.isDone)
                return m_Request.allAssets;

            return null;
        }

        public override T GetAsset<T>()
        {
            if (m_Request != null && m_Request.isDone)
                return m_Request.asset as T;

            return null;
        }

        public override bool Update()
        {
            // Once the request exists the bundle is no longer looked up, so the load is started at
            // most once.
            if (m_Request != null)
                return false;

            LoadedAssetBundle bundle = m_Manager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = bundle.m_AssetBundle.LoadAllAssetsAsync(m_Type);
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
