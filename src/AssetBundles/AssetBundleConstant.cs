namespace AssetBundles
{
    public static class AssetBundleConstant
    {
        #region AssetBundle / Lua code 常量
        /// <summary>
        /// 基于引擎版本
        /// </summary>
        public const string GameEngineCode = "U_2018_2_9";
        /// <summary>
        /// config文件夹(存储配置表.csv)
        /// </summary>
        public const string ConfigLocation = "Config";
        /// <summary>
        /// code 存放目录 / 相对资源geter root dir
        /// </summary>
        public const string CodeLocation = "Lua";
        /// <summary>
        /// 模块打包目标
        /// </summary>
        public const string CodeOutLocation = "LuaOut";
        /// <summary>
        /// code context存放目录 / 相对资源geter root dir
        /// </summary>
        public const string AssetLocation = "AB";
        /// <summary>
        /// 版本码
        /// </summary>
        public const string VersionCodeFile = "VersionCode";
        /// <summary>
        /// code context File/ 相对 CodeLocation
        /// </summary>
        public const string CodeContextFile = "CodeContext";
        /// <summary>
        /// bundle context File/ 相对 AssetLocation
        /// </summary>
        public const string AssetContextFile = "AssetContext";
        /// <summary>
        /// 代码包拓展名
        /// </summary>
        public const string CodeAssetBundleExtension = ".bytes";

        /// <summary>
        /// Parent asset folder used for zipped code packages.
        /// </summary>
        public const string CodeZipParentPath = "Assets/BraveRix/MiniGames";

        /// <summary>
        /// 打包模式
        /// </summary>
        public static bool CodeZipMode = true;
        #endregion
    }
}
