/*
 * Maps a per-stage progress report onto one overall fraction for the loading bar. The report comes
 * as a LoadingStageProgressVO or as a Lua table with gameID, gameName, stage, progress and
 * resUpdateBytes. StageProgress picks the band for the stage, and GetStageProgress sizes the band
 * edges from the download size. The result is sent twice as "LoadingProgress": once as a
 * LoadingProgressVO, which LoadingMediator shows, and once as a Lua table with the same values.
 */
using System;
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;

namespace BraveRix.Controller
{
    public class LoadingStageProgressCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            LoadingStageProgressVO body = null;
            if (notification.Body is LoadingStageProgressVO)
            {
                body = notification.Body as LoadingStageProgressVO;
            }
            else if (notification.Body is LuaTable)
            {
                LuaTable table = notification.Body as LuaTable;
                int gameID = Convert.ToInt32(table["gameID"]);
                string gameName = table["gameName"] as string;
                byte stage = System.Convert.ToByte(table["stage"]);
                float progress = System.Convert.ToSingle(table["progress"]);
                long resUpdateBytes = System.Convert.ToInt64(table["resUpdateBytes"]);
                body = new LoadingStageProgressVO(new GameInfoVO(gameID, gameName), stage, progress, resUpdateBytes);
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] {0} notification.Body type is error!", GetType().Name);
                return;
            }

            float stageProgress = StageProgress(body);

            LoadingProgressVO vo = new LoadingProgressVO();
            vo.gameInfo = body.gameInfo;
            vo.progress = stageProgress;
            SendNotification("LoadingProgress", vo);

            //Lua Message
            LuaTable progressMsg = LuaFramework.Utility.CreateLuaTable();
            // Guards against CreateLuaTable giving null; the VO notification above has already
            // gone out either way.
            if (progressMsg != default(LuaTable))
            {
                progressMsg["gameID"] = body.gameInfo.gameID;
                progressMsg["gameName"] = body.gameInfo.gameName;
                progressMsg["progress"] = stageProgress;
                SendNotification("LoadingProgress", progressMsg);
            }
        }

        float StageProgress(LoadingStageProgressVO vo)
        {
            float resUpdateProgress; //更新进度
            float sceneLoadingProgress; //进入加载场景进度
            float luaBootingProgress; //lua启动进度
            float sceneResLoadingProgress; //加载场景资源进度
            GetStageProgress(vo, out resUpdateProgress, out sceneLoadingProgress, out luaBootingProgress, out sceneResLoadingProgress);

            float stageProgress = 0f; //上报阶段对应进度
            // Each stage fills the band between two edges, scaled by vo.progress. Example with
            // edges 0.12, 0.20 and 0.22 (a 10 MiB update): stage 1 at 0.5 gives 0.06, stage 2 at
            // 0.5 gives 0.16, and stage 4 at 0.5 gives 0.22 + 0.5 * 0.78 = 0.61. Stage values
            // outside 0 to 5 yield 0.
            switch (vo.stage)
            {
                //开启检查更新
                case 0:
                    stageProgress = 0f;
                    break;
                //资源下载中
                case 1:
                    stageProgress = vo.progress * resUpdateProgress;
                    break;
                //资源下载完成，加载场景中
                case 2:
                    // Stage 2 runs from the resource edge straight to the Lua boot edge; the
                    // scene-loading edge is not used as a band edge.
                    stageProgress = resUpdateProgress + vo.progress * (luaBootingProgress - resUpdateProgress);
                    break;
                //场景生成完毕，lua引擎启动中
                case 3:
                    stageProgress = luaBootingProgress + vo.progress * (sceneResLoadingProgress - luaBootingProgress);
                    break;
                //lua引擎启动完毕
                case 4:
                    stageProgress = sceneResLoadingProgress + vo.progress * (1 - sceneResLoadingProgress);
                    break;
                case 5:
                    stageProgress = 1f;
                    break;
            }
            return stageProgress;
        }

        /// <summary>
        /// 根据实际游戏大小，返回进度百分比
        /// </summary>
        /// <param name="vo"></param>
        /// <param name="resUpdateProgress"></param>
        /// <param name="sceneLoadingProgress"></param>
        /// <param name="luaBootingProgress"></param>
        /// <param name="sceneResLoadingProgress"></param>
        void GetStageProgress(LoadingStageProgressVO vo, out float resUpdateProgress, out float sceneLoadingProgress, out float luaBootingProgress, out float sceneResLoadingProgress)
        {
            // These starting values are all overwritten below; only the derived values are
            // returned.
            resUpdateProgress = 0.5f;
            sceneLoadingProgress = 0.55f;
            luaBootingProgress = 0.58f;
            sceneResLoadingProgress = 0.6f;

            float gameSizeProgress = 1.1444092e-8f;
            // The update size is capped at 50 MiB (52,428,800 bytes), which with the factor above
            // puts resUpdateProgress at about 0.6 at most; a 10 MiB update gives about 0.12, and 0
            // bytes gives 0.
            long tmpLimitFilese = vo.resUpdateBytes > 50 * (1 << 20) ? 50 * (1 << 20) : vo.resUpdateBytes;
            resUpdateProgress = gameSizeProgress * tmpLimitFilese;

            sceneLoadingProgress = resUpdateProgress + 0.05f;
            luaBootingProgress = sceneLoadingProgress + 0.03f;
            // This is built from sceneLoadingProgress, not luaBootingProgress, so it sits 0.02
            // above the Lua boot edge; for example 0.12 gives 0.17, 0.20 and 0.22.
            sceneResLoadingProgress = sceneLoadingProgress + 0.05f;
        }
    }
}
