/*
 * Maps a game key to an INetServicesObserver type and builds a fresh instance through its
 * parameterless constructor on every call. CreateNetworkServices throws on an unknown key, so
 * check HasNetworkServicesClassRef first.
 */
using System;
using System.Collections.Generic;

namespace BraveRix
{
    /// <summary>
    /// 各游戏的INetServicesObserver类, key为游戏名
    /// </summary>
    public static class GameNetworkServices
    {
        static Dictionary<string, Type> classRefDict = new Dictionary<string, Type>()
        {
            { "Fishing3D", typeof(Fishing3D.Fishing3DNetworkServices) },
        };

        public static bool HasNetworkServicesClassRef(string key)
        {
            return classRefDict.ContainsKey(key);
        }

        public static INetServicesObserver CreateNetworkServices(string key)
        {
            return (INetServicesObserver)Activator.CreateInstance(classRefDict[key]);
        }
    }
}
