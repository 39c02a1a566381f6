/*
 * Drives WeChat login and sharing through the platform interface and handles their callbacks. Each
 * Call_ method refuses to start when its state's CheckCanRun fails, resets the result it will
 * fill, then asks MInterfaceDefault to act. The matching From_ callback accepts the reply only
 * when MCallSDKAPI.BaseSwitchHead returns 1. WeChat and native sharing share one state object and
 * the WXShareState flag.
 */
namespace GameCenterSDK
{
    /// <summary>
    /// 微信登录与分享相关
    /// </summary>
    public class MHandlerWeiXin
    {
        public static MHandlerWeiXin getInstance()
        {
            return MBaseSingleton<MHandlerWeiXin>.getInstance();
        }

        //微信登录请求
        private MBaseState _stateWeiXinLogin = new MBaseState();
        public MBaseState StateWeiXinLogin { get => _stateWeiXinLogin; set => _stateWeiXinLogin = value; }

        //分享请求
        private MBaseState _stateWeiXinShare = new MBaseState();
        public MBaseState StateWeiXinShare { get => _stateWeiXinShare; set => _stateWeiXinShare = value; }

        /// <summary>
        /// 微信登录
        /// </summary>
        public bool Call_WeiXinLogin()
        {
            if (!StateWeiXinLogin.CheckCanRun())
            {
                return false;
            }

            // The player fields are blanked first, so an error reply leaves no previous player's
            // data behind; a successful callback replaces PlayerInfo as a whole.
            MCallSDKData.getInstance().PlayerInfo.UnionID = "";
            MCallSDKData.getInstance().PlayerInfo.PlayerCode = "";
            MCallSDKData.getInstance().PlayerInfo.Nickname = "";
            MCallSDKData.getInstance().PlayerInfo.HeadimgURL = "";

            return MInterfaceDefault.mInstance.WXSDKLogin();
        }

        /// <summary>
        /// 微信分享
        /// </summary>
        public bool Call_WeiXinShare(int sharePlatform, int shareType, int shareStyle, string shareURL, string shareTitle, string shareDesc, string gameID, string roomID, string fileName)
        {
            if (!StateWeiXinShare.CheckCanRun())
            {
                return false;
            }

            // Cleared before sharing, so the flag becomes true only when an accepted callback
            // carries no "error".
            MGlobalDefine.getInstance().MGameData.WXShareState = false;
            return MInterfaceDefault.mInstance.WXSDKShare(sharePlatform, shareType, shareStyle, shareURL, shareTitle, shareDesc, gameID, roomID, fileName);
        }

        /// <summary>
        /// 原生分享截图, 结果同样由分享回调返回
        /// </summary>
        public bool Call_NativeShare(int shareStyle, string fileName)
        {
            if (!StateWeiXinShare.CheckCanRun())
            {
                return false;
            }

            MGlobalDefine.getInstance().MGameData.WXShareState = false;
            return MInterfaceDefault.mInstance.ExecuteNativeShare(shareStyle, fileName);
        }

        // 处理微信登录回调
        public void From_GetWeiXinLoginState(string resultInfo)
        {
            // BaseSwitchHead runs first, so an error reply still ends the waiting request; only
            // the player update is skipped, and the blanked fields remain.
            if (MCallSDKAPI.BaseSwitchHead(StateWeiXinLogin) == 1 && !resultInfo.Contains("error"))
            {
                MCallSDKData.getInstance().PlayerInfo = new MDataPlayerInfo(resultInfo);
            }
        }

        // 处理分享回调
        public void From_GetWeiXinShareState(string resultInfo)
        {
            if (MCallSDKAPI.BaseSwitchHead(StateWeiXinShare) == 1)
            {
                // For example, a result containing "error" sets false and any other accepted
                // result sets true.
                MGlobalDefine.getInstance().MGameData.WXShareState = !resultInfo.Contains("error");
            }
        }
    }
}
