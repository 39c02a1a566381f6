/*
 * Handles a PureMVC notification by calling the Execute function of a Lua table with the
 * notification's Name and Body.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// 简单命令（Lua代码实现）
    /// </summary>
    class LuaSimpleCommand : SimpleCommand
    {
        private bool isSelf;
        private LuaTable commandTable;

        public LuaSimpleCommand(LuaTable commandTable, bool isSelf = false)
        {
            this.commandTable = commandTable;
            this.isSelf = isSelf;
        }

        ~LuaSimpleCommand()
        {
        }

        public override void Execute(INotification notification)
        {
            // Execute is looked up on each call and disposed afterwards, so no handle outlives the
            // call. A table without Execute makes the command do nothing. With isSelf, the table
            // is passed first as self.
            LuaFunction executeFunc = commandTable.GetLuaFunction("Execute");
            if (executeFunc != null)
            {
                if (isSelf)
                {
                    executeFunc.Call(commandTable, notification.Name, notification.Body);
                }
                else
                {
                    executeFunc.Call(notification.Name, notification.Body);
                }
                executeFunc.Dispose();
                executeFunc = null;                
            }
        }
    }
}
