/*
 * Drives loading and playing a rewarded video through MInterfaceDefault. Each has its own busy
 * state, so a load and a play can be pending at once. Each Call_ method clears its
 * TouTiaoController value, logs an event name and starts the native call. The matching From_
 * callback logs a success event and stores the result string when BaseSwitchHead returns 1.
 */
namespace GameCenterSDK {
    /// <summary>
    /// 头条广告相关
    /// </summary>
    public class MHandlerTouTiao
    {
        public static MHandlerTouTiao getInstance()
        {
            return MBaseSingleton<MHandlerTouTiao>.getInstance();
        }

        //加载激励广告
        private MBaseState _stateLoadVideoAds = new MBaseState();
        public MBaseState StateLoadVideoAds { get => _stateLoadVideoAds; set => _stateLoadVideoAds = value; }

        /// <summary>
        /// 加载看视频广告
        /// </summary>
        /// <returns></returns>
        public bool Call_LoadVideoAds(string mAdUnitID, int mAdEvent)
        {
            if (!StateLoadVideoAds.CheckCanRun())
            {
                return false;
            }

            TouTiaoController.LoadRewardVal = "";

            MInterfaceDefault.mInstance.ExecuteOnEvent("Call_LoadVideoAds");
            // The returned bool is only the native call's answer; the loaded result arrives later
            // through From_GetLoadVideoAdsState.
            return MInterfaceDefault.mInstance.ExecuteLoadAds(0, 0, mAdUnitID, mAdEvent);
        }

        // 处理广告加载回调
        public void From_GetLoadVideoAdsState(string resultInfo)
        {
            // 加载完毕
            if (MCallSDKAPI.BaseSwitchHead(StateLoadVideoAds) == 1)
            {
                // The event is logged only for callbacks that BaseSwitchHead accepts; a refused
                // callback logs nothing and leaves LoadRewardVal empty.
                MInterfaceDefault.mInstance.ExecuteOnEvent("LoadVideoAds_OK");

                TouTiaoController.LoadRewardVal = resultInfo;
            }
        }

        //判断播放激励广告
        private MBaseState _statePlayVideoAds = new MBaseState();
        public MBaseState StatePlayVideoAds { get => _statePlayVideoAds; set => _statePlayVideoAds = value; }

        /// <summary>
        /// 播放看视频广告
        /// </summary>
        /// <returns></returns>
        public bool Call_PlayVideoAds(string mAdUnitID, int mAdEvent)
        {
            if (!StatePlayVideoAds.CheckCanRun())
            {
                return false;
            }

            TouTiaoController.PlayRewardVal = "";

            MInterfaceDefault.mInstance.ExecuteOnEvent("Call_PlayVideoAds");
            // As with loading, playback's outcome reaches PlayRewardVal later through
            // From_GetPlayVideoAdsState.
            return MInterfaceDefault.mInstance.ExecuteShowAds(0, 0, mAdUnitID, mAdEvent);
        }

        // 处理广告播放回调
        public void From_GetPlayVideoAdsState(string resultInfo)
        {
            // 播放完毕
            if (MCallSDKAPI.BaseSwitchHead(StatePlayVideoAds) == 1)
            {
                MInterfaceDefault.mInstance.ExecuteOnEvent("PlayVideoAds_Succeed");

                TouTiaoController.PlayRewardVal = resultInfo;
            }
        }
    }
}
