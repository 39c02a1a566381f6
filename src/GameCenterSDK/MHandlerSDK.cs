/*
 * Runs the SDK login through MInterfaceDefault and fills MCallSDKData's PlayerInfo from the
 * callback, in the same steps as the QQ handler. The two handlers write the same PlayerInfo but
 * keep separate busy states, so both logins can be pending and the later accepted callback wins.
 */
namespace GameCenterSDK {
    /// <summary>
    /// C#调用MSDK相关
    /// </summary>
    public class MHandlerSDK
    {
        public static MHandlerSDK getInstance()
        {
            return MBaseSingleton<MHandlerSDK>.getInstance();
        }

        //玩家登陆请求
        private MBaseState _stateSDKLogin = new MBaseState();
        public MBaseState StateSDKLogin { get => _stateSDKLogin; set => _stateSDKLogin = value; }

        /// <summary>
        /// 玩家自动登录
        /// </summary>
        /// <returns></returns>
        public bool Call_SDKLogin()
        {
            //当前是否网络请求中
            if (!StateSDKLogin.CheckCanRun())
            {
                return false;
            }

            MCallSDKData.getInstance().PlayerInfo.UnionID = "";
            MCallSDKData.getInstance().PlayerInfo.PlayerCode = "";
            MCallSDKData.getInstance().PlayerInfo.Nickname = "";
            MCallSDKData.getInstance().PlayerInfo.HeadimgURL = "";

            return MInterfaceDefault.mInstance.ExecuteSDKLogin();
        }

        // 处理玩家自动登录回调
        public void From_GetSDKLoginState(string resultInfo)
        {
            // A result containing "error" is dropped, so PlayerInfo keeps the blank fields set in
            // Call_SDKLogin.
            if (MCallSDKAPI.BaseSwitchHead(StateSDKLogin) == 1 && !resultInfo.Contains("error"))
            {
                MDataPlayerInfo resultData = new MDataPlayerInfo(resultInfo);
                MCallSDKData.getInstance().PlayerInfo = resultData;
            }
        }
    }
}
