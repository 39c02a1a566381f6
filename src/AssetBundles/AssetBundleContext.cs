using System;
using System.Collections.Generic;

namespace AssetBundles
{
    /// <summary>
    /// The package records of one context file (code or asset). Serializable so JsonUtility can write it.
    /// </summary>
    [Serializable]
    public class AssetBundleContext
    {
        public List<AssetBundleInfo> assetBundleInfoList = new List<AssetBundleInfo>();

        /// <summary>
        /// 主资源名 -> 包名
        /// </summary>
        public Dictionary<string, string> GetMainAssetDictAsssetNameToBundleName()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (AssetBundleInfo info in assetBundleInfoList)
            {
                if (info.isMainAsset)
                    dict[info.assetName] = info.assetBundleName;
            }
            return dict;
        }

        /// <summary>
        /// 包名 -> 包信息
        /// </summary>
        public Dictionary<string, AssetBundleInfo> GetDictBundleNameToBundleInfo()
        {
            Dictionary<string, AssetBundleInfo> dict = new Dictionary<string, AssetBundleInfo>();
            foreach (AssetBundleInfo info in assetBundleInfoList)
            {
                dict[info.assetBundleName] = info;
            }
            return dict;
        }
    }
}
