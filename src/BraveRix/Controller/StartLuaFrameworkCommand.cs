/*
 * Replaces LuaHelper.Managers with a new Managers instance; any instance held before is simply
 * dropped from that reference.
 */
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;
using LuaFramework;


namespace BraveRix.Controller
{
    //载入游戏场景后启动lua框架
    public class StartLuaFrameworkCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            LuaHelper.Managers = new Managers();
        }
    }
}
