/*
 * Unity component that keeps one LuaNetServices per string key and drives all of them from its
 * per-frame Update. Creating a key asks GameNetworkServices whether a class is registered for it;
 * if one is, the created observer is attached to the new service, otherwise the service is built
 * without one. Removing a key disconnects its service before dropping it, and destroying the
 * component disconnects and clears every remaining service. A key stays live from creation until
 * removal or destruction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BraveRix;

namespace LuaFramework
{
    public class NetworkManager : MonoBehaviour
    {
        private void Awake()
        {

        }

        /// <summary>
        /// Holds at most one service per key; CreateNetServicesInstance keeps this rule by
        /// returning the existing entry when a key repeats.
        /// </summary>
        Dictionary<string, LuaNetServices> netServiceDict = new Dictionary<string, LuaNetServices>();

        /// <summary>
        /// 是否已创建LuaNetServices
        /// </summary>
        public bool HasNetServicesInstance(string key)
        {
            if (netServiceDict.ContainsKey(key))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 创建LuaNetServices
        /// </summary>
        public LuaNetServices CreateNetServicesInstance(string key)
        {
            // For the caller a repeated key is not an error: a warning is logged and the stored
            // service is returned, so two callers with the same key share one instance.
            if (netServiceDict.ContainsKey(key))
            {
                Debug.LogWarningFormat("[ERROR] Net Service Key {0} is  already constructed!",key);
                return netServiceDict[key];
            }

            LuaNetServices netService = null;

            if ( GameNetworkServices.HasNetworkServicesClassRef(key))
            {
                INetServicesObserver observer = GameNetworkServices.CreateNetworkServices(key);
                netService = new LuaNetServices(key, observer);
            }
            else
            {
                netService = new LuaNetServices(key);
            }

            netServiceDict.Add(key, netService);

            return netService;
        }

        /// <summary>
        /// 获取LuaNetServices
        /// </summary>
        public LuaNetServices GetNetServicesInstance(string key)
        {
            LuaNetServices luaNetServices;

            // An unknown key yields null instead of throwing.
            netServiceDict.TryGetValue(key, out luaNetServices);

            return luaNetServices;
        }

        /// <summary>
        /// 销毁LuaNetServices
        /// </summary>
        public void RemoveNetServicesInstance(string key)
        {
            // Exceptions from DisconnectServer are logged and swallowed; in that case the Remove
            // below is skipped and the entry stays in the dictionary.
            try
            {
                LuaNetServices luaNetServices;
                if (netServiceDict.TryGetValue(key, out luaNetServices))
                {
                    luaNetServices.DisconnectServer();
                    luaNetServices = null;
                    netServiceDict.Remove(key);
                }
            }
            catch( Exception e)
            {
                Debug.LogErrorFormat("[ERROR] {0}", e.ToString());
            }           
        }

        // Update is called once per frame
        void Update()
        {
            try
            {
                // A single try wraps the whole loop, so an exception from any service is logged
                // and the services after it are not updated this frame.
                foreach (string key in netServiceDict.Keys)
                {
                    this.netServiceDict[key].Update();
                }
            }
            catch (Exception e)
            {
                Debug.LogErrorFormat("[ERROR] {0}.", e.ToString());
            }
        }

        /// <summary>
        /// Called from OnDestroy; each service is disconnected before the dictionary is cleared.
        /// </summary>
        void Dispose()
        {
            foreach (string key in netServiceDict.Keys)
            {
               netServiceDict[key].DisconnectServer();        
            }
            netServiceDict.Clear();
        }

        private void OnDestroy()
        {
            Dispose();
            Debug.Log("~NetworkManager was destroy");
        }

    }
}
