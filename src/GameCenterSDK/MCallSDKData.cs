/*
 * Singleton holder of SDK callback results; player and map info start as empty objects, login and
 * coupon results as null until set.
 */
namespace GameCenterSDK
{
    /// <summary>
    /// SDK 回调数据: 玩家、定位、商家登录与优惠券信息
    /// </summary>
    public class MCallSDKData
    {
        public static MCallSDKData getInstance()
        {
            return MBaseSingleton<MCallSDKData>.getInstance();
        }

        public MDataPlayerInfo PlayerInfo { get; set; } = new MDataPlayerInfo();

        public MDataMapInfo MapInfo { get; set; } = new MDataMapInfo();

        public MLoginResults LoginInfo { get; set; }

        public MCouponResults CheckCouponInfo { get; set; }
    }
}
