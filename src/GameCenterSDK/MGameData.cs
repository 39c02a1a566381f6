/*
 * Field bag of runtime settings, reached through the single MGameData held by MGlobalDefine:
 * remote version and switch values, local version and copy text, third-party app ids, and session
 * flags. Other code reads and writes it directly. For example, Call_CheckUpdate compares
 * Net_VersionCode with Local_VersionCode, and the WeChat share callback writes WXShareState.
 */
using System.Collections.Generic;

namespace GameCenterSDK
{
    /// <summary>
    /// 运行时数据: 版本配置、开关、第三方参数与登录状态
    /// </summary>
    public class MGameData
    {
        public string Sys_IPAddress;
        public string Sys_LineID;
        public string Sys_Maintenance;
        public string Json_Version;

        /// <summary>
        /// Compared as an integer against Local_VersionCode; only a larger value triggers the
        /// update notice.
        /// </summary>
        public int Net_VersionCode;
        public string Net_VersionName;
        public string Net_DownloadURL;
        public string Net_DownloadName;
        public string Net_SharingLinks;
        public string Net_PayValidate;
        public string Net_PayURL;
        public string Net_GameAssets;
        public int Net_GameID;
        public string Net_GameName;
        public int Net_EnableLog;
        public string Net_ShopServerURL;

        public int Enable_Shop;
        public int Enable_Point;
        public int Enable_Lobby;
        /// <summary>
        /// 0 makes MGlobalDefine.CheckAdsType report no agency, whatever Ad_Agency holds.
        /// </summary>
        public int Enable_Ads;
        public int Enable_Share;
        public int Enable_News;
        public int Enable_AppStore;     //0.正式上架  1.灰度测试
        public int Share_Type;
        public int SDK_Identifier;
        /// <summary>
        /// Parsed with Convert.ToInt32 when ads are on, so it must hold an integer string.
        /// </summary>
        public string Ad_Agency;
        public string Ad_Type;
        public int LoadAdsIndex;
        public List<VarAdImageOptions> AdOptionsItems = new List<VarAdImageOptions>();

        public int Local_VersionCode;
        public string Local_VersionName;
        public string HealthGame;
        public string Copyrights;

        public string WeiXin_AppID;
        public string WeiXin_AppSecret;
        public string QQ_AppID;
        public string TouTiao_AppID;
        public string TouTiao_AppName;
        public string TouTiao_Banner;
        public string TouTiao_Interaction;
        public string TouTiao_RewardVideo1;
        public string TouTiao_RewardVideo2;

        public bool IsOnlineStatus;
        public int LogoutStates;
        public string Scan_Code;
        public bool WXShareState;
    }
}
