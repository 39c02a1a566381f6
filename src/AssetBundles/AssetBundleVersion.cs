/*
 * Holds a build's version stamp: a platform name plus separate Version records for code and for
 * assets, each a counter with a local-time stamp. UpdateCheck compares two stamps and reports
 * which halves differ. Read and Write store a stamp as Base64-encoded JSON in the versioncode file
 * under the game's config folder, with the path resolved by Utility.
 */
using UnityEngine;

namespace AssetBundles
{
    [System.Serializable]
    public class AssetBundleVersion
    {

        public string platform;

        // 代码版本
        public Version codeVersion;

        // 资源版本
        public Version assetVersion;



        /// <summary>
        /// Both halves start at code 0 and are stamped with the construction time, so instances
        /// created at different instants already fail MatchingCheck against each other.
        /// </summary>
        public AssetBundleVersion()
        {
            codeVersion = new Version();
            assetVersion = new Version();
        }



        /// <summary>
        /// 更新包检查
        /// </summary>
        /// <param name="assetBundleVersion">其他版本</param>
        /// <param name="codeUpdate">是否需要更新代码</param>
        /// <param name="assetUpdate">是否需要更新资源</param>
        /// <returns>是否有版本变更，如果该值为 True 承接参数 codeUpdate  和 assetUpdate 才可使用</returns>
        public bool UpdateCheck(AssetBundleVersion assetBundleVersion, out bool codeUpdate, out bool assetUpdate)
        {

            // A platform mismatch forces both flags true. this.platform must be non-null, since
            // Equals is called on it.
            if (this.platform.Equals(assetBundleVersion.platform))
            {
                codeUpdate = !this.codeVersion.MatchingCheck(assetBundleVersion.codeVersion);
                assetUpdate = !this.assetVersion.MatchingCheck(assetBundleVersion.assetVersion);
                return codeUpdate || assetUpdate;
            }
            else
            {
                codeUpdate = assetUpdate = true;
                return true;
            }
        }




        /// <summary>
        /// 读 V 文件
        /// </summary>
        public static AssetBundleVersion Read(string basePath, string gameName, bool isServer = true)
        {
            // A missing or corrupted file returns null rather than throwing, so callers must check
            // the result.
            return Utility.ReadBase64JsonDataFromFile<AssetBundleVersion>(Utility.GetVersionCodeFileFullPath(basePath, gameName, isServer));
        }

        /// <summary>
        /// 写 V 文件
        /// </summary>
        public static void Write(AssetBundleVersion version, string basePath, string gameName, bool isServer = true)
        {
            string fileFullPath = Utility.GetVersionCodeFileFullPath(basePath, gameName, isServer);
            // Read consumes only the Base64 file; the plain .json copy beside it holds the same
            // data as readable text.
            Utility.WriteBase64JsonDataToFile(fileFullPath, version);
            Utility.WriteJsonDataToFile(fileFullPath + ".json", version);
            Debug.LogFormat("[INFO] Export Version, Platform: {0},  GameCodeVersion: {1}, GameAssetVersion: {2}, Export path: {3}", 
                            version.platform,
                            version.codeVersion.versionCode,
                            version.assetVersion.versionCode,
                            fileFullPath
            );
        }


        public override string ToString()
        {
            return System.String.Format("Platform: {0}, Code: {1}, Asset: {2}", platform, codeVersion.ToString(), assetVersion.ToString());
        }
    }

    [System.Serializable]
    public class Version
    {
        private const int BaseVersionCode = 0;

        // 版本码
        public int versionCode;

        //最后更新时间
        public string lastUpdateTime;


        public Version()
        {
            versionCode = BaseVersionCode;
            // The stamp uses local time down to ten-thousandths of a second, e.g. 14:05:09.1234
            // makes the stamp end in 1405091234.
            lastUpdateTime = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }


        /// <summary>
        /// 版本+1
        /// </summary>
        public void UpgradeVersionCode()
        {
            // A negative code restarts from BaseVersionCode, so -5 becomes 1 while 3 becomes 4;
            // the fresh timestamp alone makes the result mismatch its old value.
            if (versionCode < 0)
            {
                versionCode = BaseVersionCode;
            }
            versionCode++;
            lastUpdateTime = System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }


        /// <summary>
        /// 匹配
        /// </summary>
        public bool MatchingCheck(Version other)
        {
            // Both fields must match, so an equal versionCode with a different lastUpdateTime
            // still counts as a change; other must be non-null.
            if (this.versionCode == other.versionCode && this.lastUpdateTime == other.lastUpdateTime)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public override string ToString()
        {
            return System.String.Format("VersionCode: {0}, LastUpdateTime: {1}", this.versionCode, this.lastUpdateTime);
        }
    }

}
