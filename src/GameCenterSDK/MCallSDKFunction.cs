/*
 * Update calls for the lobby. Call_CheckUpdate waits for the platform interface to initialise,
 * then compares the version codes held in the shared game data. Call_ExecuteUpdate passes that
 * data's download address and name to the interface.
 */
using System;

namespace GameCenterSDK
{
    /// <summary>
    /// 大厅调用的平台功能: 启动SDK后检测App更新, 执行更新
    /// </summary>
    public class MCallSDKFunction
    {
        public static MCallSDKFunction getInstance()
        {
            return MBaseSingleton<MCallSDKFunction>.getInstance();
        }

        /// <summary>
        /// 外网版本号高于本地版本号时回调更新提示, 否则回调 null
        /// </summary>
        public void Call_CheckUpdate(Action<string> mCallback)
        {
            MInterfaceDefault.mInstance.InitInterface((bool isInitDone) =>
            {
                MGameData data = MGlobalDefine.getInstance().MGameData;
                // Only a strictly higher remote code prompts: remote 12 against local 11 gives the
                // notice, 11 against 11 gives null.
                if (data.Net_VersionCode > data.Local_VersionCode)
                {
                    mCallback(string.Format("发现新版本 {0}", data.Net_VersionName));
                }
                else
                {
                    mCallback(null);
                }
            });
        }

        public void Call_ExecuteUpdate()
        {
            MInterfaceDefault.mInstance.ExecuteUpdateApp(MGlobalDefine.getInstance().MGameData.Net_DownloadURL, MGlobalDefine.getInstance().MGameData.Net_DownloadName);
        }
    }
}
