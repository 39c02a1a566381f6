/*
 * Runs a QQ login through MInterfaceDefault and publishes the player's data as MCallSDKData's
 * PlayerInfo. Call_QQLogin takes the busy flag, blanks four player fields and starts the login;
 * From_GetQQLoginState parses the callback string into a new PlayerInfo.
 */
using System;

namespace GameCenterSDK {
    /// <summary>
    /// 玩家登陆相关
    /// </summary>
    public class MHandlerQQ
    {
        public static MHandlerQQ getInstance()
        {
            return MBaseSingleton<MHandlerQQ>.getInstance();
        }

        //玩家登陆请求
        private MBaseState _stateQQLogin = new MBaseState();
        public MBaseState StateQQLogin { get => _stateQQLogin; set => _stateQQLogin = value; }

        /// <summary>
        /// 玩家自动登录
        /// </summary>
        /// <returns></returns>
        public bool Call_QQLogin()
        {
            //当前是否网络请求中
            if (!StateQQLogin.CheckCanRun())
            {
                return false;
            }

            MCallSDKData.getInstance().PlayerInfo.UnionID = "";
            MCallSDKData.getInstance().PlayerInfo.PlayerCode = "";
            MCallSDKData.getInstance().PlayerInfo.Nickname = "";
            MCallSDKData.getInstance().PlayerInfo.HeadimgURL = "";

            return MInterfaceDefault.mInstance.QQSDKLogin();
        }

        // 处理玩家自动登录回调
        public void From_GetQQLoginState(string resultInfo)
        {
            // BaseSwitchHead runs on every callback; the text check runs only when it returns 1,
            // and any result containing "error" leaves PlayerInfo blank.
            if (MCallSDKAPI.BaseSwitchHead(StateQQLogin) == 1 && !resultInfo.Contains("error"))
            {
                MDataPlayerInfo resultData = new MDataPlayerInfo(resultInfo);
                MCallSDKData.getInstance().PlayerInfo = resultData;
            }
        }
    }
}
