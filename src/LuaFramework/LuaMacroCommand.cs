/*
 * Builds a PureMVC macro command whose sub-commands come from a Lua table. The table's
 * InitializeMacroCommand function returns a table of command tables. Each entry becomes a nested
 * LuaMacroCommand if it has its own InitializeMacroCommand, and a LuaSimpleCommand otherwise.
 */
using UnityEngine;
using PureMVC.Patterns.Command;
using PureMVC.Interfaces;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// 宏命令（Lua代码实现）
    /// </summary>
    class LuaMacroCommand : MacroCommand
    {
        private bool isSelf;
        private LuaTable commandTable;
        public LuaMacroCommand(LuaTable commandTable, bool isSelf = false)
            : base()
        {
            // The fields are set before the explicit init call, and any call made from the base
            // constructor sees a null table and does nothing.
            this.commandTable = commandTable;
            this.isSelf = isSelf;
            InitializeMacroCommand();
        }

        protected override void InitializeMacroCommand()
        {
            if (commandTable != null)
            {
                LuaFunction funcInit = commandTable.GetLuaFunction("InitializeMacroCommand");
                LuaTable subCommandTableList;
                if (funcInit != null)
                {
                    // With isSelf, the command table is passed as the first argument, matching a
                    // Lua method declared with a colon.
                    if (isSelf)
                        subCommandTableList = funcInit.Invoke<LuaTable, LuaTable>(commandTable);                    
                    else
                        subCommandTableList = funcInit.Invoke<LuaTable>();
                    funcInit.Dispose();
                    funcInit = null;
                }
                else
                {
                    Debug.LogError("[ERROR] Macro command must be contain \"InitializeMacroCommand()\" function.");
                    return;
                }

                object[] subCommandTableArray = subCommandTableList.ToArray();
                subCommandTableList.Dispose();
                for (int i = 0; i < subCommandTableArray.Length; ++i)
                {
                    LuaTable subCommandTable = subCommandTableArray[i] as LuaTable;
                    // This lookup only tests whether the entry is itself a macro, so the handle is
                    // disposed at once. isSelf carries down to every nested command.
                    LuaFunction subInit = subCommandTable.GetLuaFunction("InitializeMacroCommand");
                    if (subInit != null)
                    {
                        subInit.Dispose();
                        AddSubCommand(()=> { return new LuaMacroCommand(subCommandTable, isSelf); });
                    }
                    else
                    {
                        AddSubCommand(() => { return new LuaSimpleCommand(subCommandTable, isSelf); });
                    }
                }
            }
        }
    }
}
