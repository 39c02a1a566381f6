/*
 * Loads the game's scene once its resources are ready, then boots the game's Lua side. The
 * LoadingStageProgressVO that arrives with "LoadScene" is reused: it is switched to stage 2 and
 * re-sent as "LoadingStageProgress" on each progress callback. On completion the command sends
 * "StartGame", registers the game's Lua path and bundle with the LuaManager, and starts Lua. Only
 * when Lua reports a non-main game is "LuaStartGame" sent, with the game's ID, name and update
 * size in a Lua table.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;


namespace BraveRix.Controller
{
    public class LoadSceneCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            // The body must be a LoadingStageProgressVO; any other type leaves data null and the
            // next line throws.
            LoadingStageProgressVO data = notification.Body as LoadingStageProgressVO;

            data.stage = 2;
            data.progress = 0;

            //加载游戏场景
            LuaHelper.GetResourceManager(data.gameInfo.gameName).LoadLevelAsync("Scenes", 
                                                                                data.gameInfo.gameName,
                                                                                false,
                                                                                true,
                                                                                (isCompleted, progress) =>
                {
                    data.progress = progress;
                    SendNotification("LoadingStageProgress", data);

                    // Every callback, the final one included, reports progress before this check.
                    if (isCompleted)
                    {
                        SendNotification("StartGame", data.gameInfo.gameName);

                        // GameApp传入LuaManager加载AssetBundle参数
                        LuaManager lm = LuaHelper.GetLuaManager();

                        //Add LuaPath
                        lm.AddLuaPath(data.gameInfo.gameName);

                        //Add LuaBundle手动添加
                        lm.AddLuaBundle(data.gameInfo.gameName);

                        //启动Lua框架 相对耗时
                        lm.StartLua(data.gameInfo.gameID, data.gameInfo.gameName, data.resUpdateBytes, (isMainGame) => 
                        {
                            if (!isMainGame)
                            {
                                LuaTable table = LuaFramework.Utility.CreateLuaTable();
                                table["gameID"] = data.gameInfo.gameID;
                                table["gameName"] = data.gameInfo.gameName;
                                table["resUpdateBytes"] = data.resUpdateBytes;
                                SendNotification("LuaStartGame", table);
                            }
                        });
                    }
                });
        }
    }
}
