/*
 * Starts a rewarded video through GoogleAdsController and stores the outcome when the callback
 * arrives, with one busy state so only one play can be pending at a time.
 */
namespace GameCenterSDK
{
    /// <summary>
    /// 谷歌广告相关
    /// </summary>
    public class MHandlerAdMob
    {
        public static MHandlerAdMob getInstance()
        {
            return MBaseSingleton<MHandlerAdMob>.getInstance();
        }

        //判断播放激励广告
        private MBaseState _statePlayVideoAds = new MBaseState();
        public MBaseState StatePlayVideoAds { get => _statePlayVideoAds; set => _statePlayVideoAds = value; }

        /// <summary>
        /// 播放看视频广告
        /// </summary>
        /// <returns></returns>
        public bool Call_PlayVideoAds()
        {
            if (!StatePlayVideoAds.CheckCanRun())
            {
                return false;
            }

            // Blanking first means readers see an empty PlayRewardVal until
            // From_GetPlayVideoAdsState stores a result, and only a result that BaseSwitchHead
            // accepts with 1 is stored.
            GoogleAdsController.PlayRewardVal = "";

            //是否显示广告
            return MSingletonBehaviour<GoogleAdsController>.mInstance.ShowRewardBasedVideo();
        }

        // 处理广告播放回调
        public void From_GetPlayVideoAdsState(string resultInfo)
        {
            // 播放完毕
            if (MCallSDKAPI.BaseSwitchHead(StatePlayVideoAds) == 1)
            {
                GoogleAdsController.PlayRewardVal = resultInfo;
            }
        }
    }
}
