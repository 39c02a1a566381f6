/*
 * Singleton carrying the shared MGameData and the ad agency numbers, with helpers that pick the
 * configured agency and name an ad parameter for logs.
 */
namespace GameCenterSDK
{
    /// <summary>
    /// 全局定义: 运行时数据与广告代理编号
    /// </summary>
    public class MGlobalDefine : MBaseSingleton<MGlobalDefine>
    {
        public static int AGENCY_ADMOB = 1;     //1.MOB
        public static int AGENCY_TOUTIAO = 2;   //2.TOUTIAO

        public MGameData MGameData = new MGameData();

        /// <summary>
        /// 服务配置的广告代理: 未开启广告时为 NOT
        /// </summary>
        public static int CheckAdsType()
        {
            if (getInstance().MGameData.Enable_Ads == 0)
            {
                return (int)Enum_Ads_Type.NOT;
            }
            // A non-numeric Ad_Agency makes Convert.ToInt32 throw FormatException, while null
            // yields 0.
            return System.Convert.ToInt32(getInstance().MGameData.Ad_Agency);
        }

        // 广告参数的日志名称, 0 为激励视频
        public static string GetAdsType(int param)
        {
            // For example, 0 gives RewardVideo and 2 gives Ads2.
            return param == 0 ? "RewardVideo" : "Ads" + param;
        }
    }
}
