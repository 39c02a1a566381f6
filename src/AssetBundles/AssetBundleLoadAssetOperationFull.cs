/*
 * Loads one named asset of a given type from a bundle after the manager reports that bundle ready.
 * Update asks AssetBundleManager.GetLoadedAssetBundle each step, refreshing m_DownloadingError,
 * and starts LoadAssetAsync the first time a bundle is returned. IsDone then follows that request.
 * GetAsset casts the request's asset to T, and gives null before the request finishes or when the
 * asset is not a T.
 */
using UnityEngine;

namespace AssetBundles
{
    /// <summary>
    /// Waits for its bundle and its dependencies, then loads one asset from it.
    /// </summary>
    public class AssetBundleLoadAssetOperationFull : AssetBundleLoadAssetOperation
    {
        protected AssetBundleManager m_Manager;
        protected string m_AssetBundleName;
        protected string m_AssetName;
        protected System.Type m_Type;
        protected string m_DownloadingError;
        protected AssetBundleRequest m_Request = null;

        public AssetBundleLoadAssetOperationFull(AssetBundleManager manager, string assetBundleName, string assetName, System.Type type)
        {
            m_Manager = manager;
            m_AssetBundleName = assetBundleName;
            m_AssetName = assetName;
            m_Type = type;
        }

        public override T GetAsset<T>()
        {
            if (m_Request != null && m_Request.isDone)
                return m_Request.asset as T;

            return null;
        }

        public override bool Update()
        {
            if (m_Request != null)
                return false;

            // A null bundle with no error means keep waiting; the out parameter overwrites the
            // error on every poll, so only the latest result counts.
            LoadedAssetBundle bundle = m_Manager.GetLoadedAssetBundle(m_AssetBundleName, out m_DownloadingError);
            if (bundle != null)
            {
                m_Request = bundle.m_AssetBundle.LoadAssetAsync(m_AssetName, m_Type);
                return false;
            }

            return true;
        }

        public override bool IsDone()
        {
            // 包或依赖包加载错误
            if (m_Request == null && m_DownloadingError != null)
                return true;

            return m_Request != null && m_Request.isDone;
        }
    }
}
