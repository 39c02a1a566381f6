namespace GameCenterSDK
{
    /// <summary>
    /// 广告代理: 0.不启用 1.MOB 2.TOUTIAO 3.随机
    /// </summary>
    public enum Enum_Ads_Type
    {
        NOT = 0,
        MOB = 1,
        TOUTIAO = 2,
        RANDOM = 3
    }
}
