/*
 * Static bridge that lets Lua scripts reach the per-game managers and the PureMVC facade. A
 * Managers instance must be assigned through the write-only setter before any getter runs; every
 * Get, Add and Remove call only forwards to that one shared static field. The registration methods
 * wrap Lua tables in C# command, mediator and proxy objects and hand them to the facade singleton,
 * and SendNotification forwards to that same singleton.
 */
using UnityEngine;
using LuaInterface;
using PureMVC.Interfaces;

namespace LuaFramework
{
    public static class LuaHelper
    {
        /// <summary>
        /// Shared by every static accessor below and null until the setter runs, so calling any
        /// accessor earlier fails with a null reference.
        /// </summary>
        private static Managers managers;

        /// <summary>
        /// Write-only and hidden from the Lua binding, so only C# code can install the manager set;
        /// scripts reach the managers only through the methods below.
        /// </summary>
        [NoToLua]
        public static Managers Managers
        {
            set
            {
                managers = value;
            }
        }

        public static LuaManager GetLuaManager()
        {
            return managers.GetLuaManager();
        }

        public static HeadManager GetHeadManager()
        {
            return managers.GetHeadManager();
        }

        public static NetworkManager GetNetworkManager()
        {
            return managers.GetNetworkManager();
        }

        /// <summary>
        /// Resource managers are keyed by game name, so each game can hold its own instance; lookup
        /// and removal must use the same string passed to AddResourceManager.
        /// </summary>
        public static ResourceManager GetResourceManager(string gameName)
        {
            return managers.GetResourceManager(gameName); 
        }

        public static ResourceManager AddResourceManager(string gameName)
        {
            return managers.AddResourceManager(gameName);  
        }

        public static bool RemoveResourceManager(string gameName)
        {
            return managers.RemoveResourceManager(gameName);
        }

        public static AudioManager GetAudioManager(string gameName)
        {
            return managers.GetAudioManager(gameName);
        }

        public static AudioManager AddAudioManager(string gameName)
        {
            return managers.AddAudioManager(gameName);
        }

        public static bool RemoveAudioManager(string gameName)
        {
            return managers.RemoveAudioManager(gameName);
        }

        /// <summary>
        /// Lua表实现的命令、中介、代理注册到门面. 含InitializeMacroCommand的命令表注册为宏命令.
        /// </summary>
        public static void RegisterCommand(string notificationName, LuaTable commandTable, bool isSelf)
        {
            // The table's shape picks the command type: a table exposing InitializeMacroCommand
            // becomes a macro command, and any other becomes a simple command. The facade receives
            // a factory lambda rather than an instance, and each wrapper it creates closes over
            // the same Lua table and isSelf flag.
            if (commandTable.GetLuaFunction("InitializeMacroCommand") != null)
                Facade.RegisterCommand(notificationName, () => new LuaMacroCommand(commandTable, isSelf));
            else
                Facade.RegisterCommand(notificationName, () => new LuaSimpleCommand(commandTable, isSelf));
        }

        public static void RegisterMediator(LuaTable mediatorTable, LuaTable viewTable, bool isSelf)
        {
            Facade.RegisterMediator(new LuaMediator(mediatorTable, viewTable, isSelf));
        }

        public static void RegisterProxy(LuaTable proxyTable, LuaTable dataTable, bool isSelf)
        {
            Facade.RegisterProxy(new LuaProxy(proxyTable, dataTable, isSelf));
        }

        /// <summary>
        /// 脚本发送通知, 如 LoadingStageProgress, LoadingFinished (Lua表作通知体).
        /// </summary>
        public static void SendNotification(string notificationName, object body)
        {
            Facade.SendNotification(notificationName, body);
        }

        /// <summary>
        /// Resolved on every access rather than cached, so each call goes to whatever
        /// PureMVC.Patterns.Facade.Instance returns at that moment.
        /// </summary>
        private static IFacade Facade
        {
            get
            {
                return PureMVC.Patterns.Facade.Instance;
            }
        }

    }
}
