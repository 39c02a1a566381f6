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
    }
}
