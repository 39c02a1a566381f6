/*
 * Runs a location request through MInterfaceDefault and publishes the answer as MCallSDKData's
 * MapInfo. Call_StartLocations takes the busy flag, blanks the map fields and starts the native
 * request. From_GetStartLocationState later replaces MapInfo with an object parsed from the
 * callback string.
 */
namespace GameCenterSDK {
    /// <summary>
    /// 定位相关
    /// </summary>
    public class MHandlerLocation
    {
        public static MHandlerLocation getInstance()
        {
            return MBaseSingleton<MHandlerLocation>.getInstance();
        }

        //定位请求
        private MBaseState _stateStartLocation = new MBaseState();
        public MBaseState StateStartLocation { get => _stateStartLocation; set => _stateStartLocation = value; }

        /// <summary>
        /// 开启定位功能
        /// </summary>
        /// <returns></returns>
        public bool Call_StartLocations()
        {
            //当前是否网络请求中
            if (!_stateStartLocation.CheckCanRun())
            {
                return false;
            }

            // If a request is already pending, the method has returned before this point, so the
            // current MapInfo is left untouched; otherwise readers see empty strings until a
            // result arrives.
            MCallSDKData.getInstance().MapInfo.Longitude = "";
            MCallSDKData.getInstance().MapInfo.Latitude = "";
            MCallSDKData.getInstance().MapInfo.City = "";
            MCallSDKData.getInstance().MapInfo.Address = "";

            return MInterfaceDefault.mInstance.ExecuteStartLocation();
        }

        // 处理开启定位请求回调
        public void From_GetStartLocationState(string resultInfo)
        {
            if (MCallSDKAPI.BaseSwitchHead(StateStartLocation) == 1)
            {
                MDataMapInfo resultData = new MDataMapInfo(resultInfo);
                MCallSDKData.getInstance().MapInfo = resultData;
            }
        }
    }
}
