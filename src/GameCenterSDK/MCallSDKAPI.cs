/*
 * Starts SDK requests and exposes each request's state to the caller. Each Do_ method first points
 * the caller's ref variable at the handler's state object, then calls the handler, so the caller
 * can watch that object for the outcome. The handlers' callbacks later pass the same state object
 * to BaseSwitchHead. BaseSwitchHead accepts a reply only while RunState is 1.
 */
namespace GameCenterSDK
{
    /// <summary>
    /// SDK 请求入口: 发起对应 Handler 的请求, 并把调用方的状态指向该请求的状态
    /// </summary>
    public class MCallSDKAPI
    {
        public static MCallSDKAPI GetInstance()
        {
            return MBaseSingleton<MCallSDKAPI>.getInstance();
        }

        /// <summary>
        /// state is assigned before the call, so even when Call_WeiXinLogin refuses to start
        /// because CheckCanRun fails, the caller still holds the login state.
        /// </summary>
        public void Do_WeChatLogin(ref MBaseState state)
        {
            state = MHandlerWeiXin.getInstance().StateWeiXinLogin;
            MHandlerWeiXin.getInstance().Call_WeiXinLogin();
        }

        public void Do_WeChatShare(ref MBaseState state, int sharePlatform, int shareType, int shareStyle, string shareURL, string shareTitle, string shareDesc, string gameID, string roomID, string fileName)
        {
            state = MHandlerWeiXin.getInstance().StateWeiXinShare;
            MHandlerWeiXin.getInstance().Call_WeiXinShare(sharePlatform, shareType, shareStyle, shareURL, shareTitle, shareDesc, gameID, roomID, fileName);
        }

        public void Do_NativeShare(ref MBaseState state, int shareStyle, string screenshotPath)
        {
            state = MHandlerWeiXin.getInstance().StateWeiXinShare;
            MHandlerWeiXin.getInstance().Call_NativeShare(shareStyle, screenshotPath);
        }

        public void Do_StartLocation(ref MBaseState state)
        {
            state = MHandlerLocation.getInstance().StateStartLocation;
            MHandlerLocation.getInstance().Call_StartLocations();
        }

        public void Do_SDKLogin(ref MBaseState state)
        {
            state = MHandlerSDK.getInstance().StateSDKLogin;
            MHandlerSDK.getInstance().Call_SDKLogin();
        }

        public void Do_QQLogin(ref MBaseState state)
        {
            state = MHandlerQQ.getInstance().StateQQLogin;
            MHandlerQQ.getInstance().Call_QQLogin();
        }

        /// <summary>
        /// 回调公共处理: 只接受等待中的请求, 标记已返回并停止超时检测, 返回 1
        /// </summary>
        public static int BaseSwitchHead(MBaseState state)
        {
            // A RunState other than 1 returns 0 and leaves the state untouched, so callers skip
            // the reply; on 1, timing stops, NetState becomes 1 and 1 is returned.
            if (state.RunState != 1)
            {
                return 0;
            }
            state.StopAndClearRunState();
            state.NetState = 1;
            return 1;
        }
    }
}
