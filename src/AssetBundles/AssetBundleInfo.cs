/*
 * Serializable record of one asset inside a bundle: its names, version and check codes, path and
 * byte size. CheckVersion treats two records as the same version only when both the integer
 * version code and the check code match, and ToString formats every field except isMainAsset for
 * logging.
 */
using System;

namespace AssetBundles
{
    [Serializable]
    public class AssetBundleInfo
    {

        public string assetName;
        public string assetBundleName;
        public bool isMainAsset;
        public int versionCode;
        public string checkCode;
        public string path;
        public long byteSize;

        public AssetBundleInfo() { }
        public AssetBundleInfo(string assetName, string assetBundleName, bool isMainAsset, int versionCode, string checkCode, string path, long byteSize)
        {
            this.assetName = assetName;
            this.assetBundleName = assetBundleName;
            this.isMainAsset = isMainAsset;
            this.versionCode = versionCode;
            this.checkCode = checkCode;
            this.path = path;
            this.byteSize = byteSize;
        }

        public bool CheckVersion(AssetBundleInfo other)
        {
            // Equals is called on this record's checkCode, so that field must be non-null here,
            // while other.checkCode may be null and then simply compares unequal.
            return this.versionCode == other.versionCode && this.checkCode.Equals(other.checkCode);
        }

        public override string ToString()
        {
            return string.Format(
                "[AssetBundleInfo] "
                + "Name: {0}, "
                + "AssetBundleName: {1}, "
                + "VersionCode: {2}, "
                + "CheckCode: {3}, "
                + "Path: {4}, "
                + "Size: {5}",
                assetName, assetBundleName, versionCode, checkCode, path, byteSize
            );
        }
    }
}
