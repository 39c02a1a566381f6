/*
 * Tears down a running game in reverse of starting it: it disposes the game facade, removes the
 * Lua path and bundle, sends "SwitchScreen" with false, then loads "Main" in Single mode,
 * unloading every other scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;


namespace BraveRix.Controller
{
    public class QuitGameCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            string gameName = (string)notification.Body;
            //卸载游戏门面
            GameFacades.DisposeGameFacade(gameName);

            LuaManager lm = LuaHelper.GetLuaManager();
            lm.RemoveLuaPath(gameName);
            lm.RemoveLuaBundle(gameName);

            SendNotification("SwitchScreen", false);

            SceneManager.LoadSceneAsync("Main", LoadSceneMode.Single);
        }
    }
}
