/*
 * Validates and downloads a game's resources through its ResourceManager and turns the manager's
 * events into loading notifications. The body arrives either as a CheckResUpdateVO or as a Lua
 * table with baseUrl, gameID and gameName keys. A stage-0 progress report goes out first. Download
 * progress is then sent as stage 1 with the fraction done. The OnEnd event sends "LoadScene"
 * carrying the total download size, which the later stages use to weight the progress bar.
 */
using System;
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;


namespace BraveRix.Controller
{
    public class CheckResUpdateCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            CheckResUpdateVO vo = null;
            if (notification.Body is CheckResUpdateVO)
            {
                vo = notification.Body as CheckResUpdateVO;
            }
            else if (notification.Body is LuaTable)
            {
                LuaTable body = notification.Body as LuaTable;
                string baseUrl = body["baseUrl"] as string;
                int gameID = System.Convert.ToInt32(body["gameID"]);
                string gameName = body["gameName"] as string;
                vo = new CheckResUpdateVO(baseUrl, new GameInfoVO(gameID, gameName));
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] {0} notification.Body type is error!", GetType().Name);
                return;
            }

            // These locals are captured by the handlers below and stay alive across the manager's
            // callbacks, which fire after Execute returns.
            long needDownloadSize = 0;
            long downloadingSize = 0;
            SendNotification("LoadingStageProgress", new LoadingStageProgressVO(vo.gameInfo, 0, 0f, 0));

            ResourceManager rm = LuaHelper.GetResourceManager(vo.gameInfo.gameName);
            // Handlers are attached only when the manager is first created; a later call for the
            // same game name reuses the handlers bound to the first call's vo and size locals.
            if (!rm)
            {
                rm = LuaHelper.AddResourceManager(vo.gameInfo.gameName);
                rm.OnStart = () =>
                {
                    Debug.LogFormat("[INFO] OnStart, GameName: {0}.", vo.gameInfo.gameName);
                };
                rm.OnFatalError = () =>
                {
                    Debug.LogFormat("[INFO] OnFatalError, GameName: {0}.", vo.gameInfo.gameName);

                    // A fatal error restarts validation with the same arguments as the first run.
                    rm.Validation(vo.baseUrl, vo.gameInfo.gameName, 1048576L, 8);
                };

                rm.OnDownloadStart = (size) =>
                {
                    needDownloadSize = size;
                    // The download is confirmed straight away, without asking the player.
                    rm.DownloadStartFeedbackResult(true);
                    Debug.LogFormat("[INFO] OnDownloadStart, GameName: {0}, NeedUpdateSize: {1}.", vo.gameInfo.gameName, size);
                };
                rm.OnDownloadStartFeedbackResult = (result) =>
                {
                    Debug.LogFormat("[INFO] OnDownloadStartFeedbackResult, GameName: {0}, DownloadStartFeedbackResult: {1}.", vo.gameInfo.gameName, result);
                };
                rm.OnDownloading = (size) =>
                {
                    downloadingSize = size;
                    // Example: needDownloadSize 8,000,000 and size 2,000,000 give stage 1 at 0.25.
                    SendNotification("LoadingStageProgress", new LoadingStageProgressVO(vo.gameInfo, 1, (float)downloadingSize / needDownloadSize, needDownloadSize));
                };
                rm.OnDownloadSupend = () =>
                {
                    // A suspended download is resumed at once.
                    rm.SupendToRecovery();
                    Debug.LogFormat("[INFO] OnDownloadSupend, GameName: {0}.", vo.gameInfo.gameName);
                };
                rm.OnDownloadRecovery = () =>
                {
                    Debug.LogFormat("[INFO] OnDownloadRecovery, GameName: {0}.", vo.gameInfo.gameName);
                };
                rm.OnDownloadAbort = () =>
                {
                    Debug.LogFormat("[INFO] OnDownloadAbort, GameName: {0}.", vo.gameInfo.gameName);
                };

                rm.OnDownloadFinish = () =>
                {
                    Debug.LogFormat("[INFO] OnDownloadFinish, GameName: {0}.", vo.gameInfo.gameName);
                };
                rm.OnEnd = () =>
                {
                    Debug.LogFormat("[INFO] OnEnd, GameName: {0}.", vo.gameInfo.gameName);

                    // needDownloadSize is still 0 here if no download started, so the later stages
                    // then give the resource update no share of the bar.
                    SendNotification("LoadScene", new LoadingStageProgressVO(vo.gameInfo, 1, 1f, needDownloadSize));
                };
            }

            // Runs for both new and existing managers; results come back only through the handlers
            // above.
            rm.Validation(vo.baseUrl, vo.gameInfo.gameName, 1048576L, 8);
        }
    }
}
