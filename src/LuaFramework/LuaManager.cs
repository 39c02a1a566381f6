using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using LuaInterface;
using AssetBundles;

namespace LuaFramework
{
    /// <summary>
    /// Owns the one Lua state. Scripts are read from the added games' code bundles in zip mode,
    /// otherwise from the added games' code folders.
    /// </summary>
    public class LuaManager : MonoBehaviour
    {
        private LuaState lua;
        private List<string> luaPathList = new List<string>();
        private Dictionary<string, AssetBundle> luaBundleDict = new Dictionary<string, AssetBundle>();

        public void AddLuaPath(string gameName)
        {
            if (!luaPathList.Contains(gameName))
            {
                luaPathList.Add(gameName);
            }
        }

        public void RemoveLuaPath(string gameName)
        {
            luaPathList.Remove(gameName);
        }

        /// <summary>
        /// 手动添加游戏代码包(zip模式), 包名来自该游戏资源管理器的代码清单
        /// </summary>
        public void AddLuaBundle(string gameName)
        {
            if (!ABManager.GetCodeZipMode() || luaBundleDict.ContainsKey(gameName))
            {
                return;
            }

            string bundleName = LuaHelper.GetResourceManager(gameName).GetCodeBundleName();
            AssetBundle bundle = AssetBundle.LoadFromFile(string.Format("{0}/{1}", AssetBundles.Utility.GetGameCodePathLocation(Application.persistentDataPath, gameName, false), bundleName));
            if (bundle)
            {
                luaBundleDict.Add(gameName, bundle);
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] Load lua bundle error, game: {0}, bundle: {1}", gameName, bundleName);
            }
        }

        public void RemoveLuaBundle(string gameName)
        {
            AssetBundle bundle;
            if (luaBundleDict.TryGetValue(gameName, out bundle))
            {
                bundle.Unload(true);
                luaBundleDict.Remove(gameName);
            }
        }

        /// <summary>
        /// Reads a script such as "Main.lua" for the Lua state's loader; null when no game has it.
        /// </summary>
        private byte[] ReadCode(string fileName)
        {
            if (ABManager.GetCodeZipMode())
            {
                foreach (var item in luaBundleDict)
                {
                    TextAsset code = item.Value.LoadAsset<TextAsset>(ABManager.GetCodeZipCodeAssetName(item.Key, fileName + AssetBundleConstant.CodeAssetBundleExtension));
                    if (code)
                    {
                        return code.bytes;
                    }
                }
                return null;
            }

            foreach (string gameName in luaPathList)
            {
                string path = string.Format("{0}/{1}", AssetBundles.Utility.GetGameCodePathLocation(Application.persistentDataPath, gameName, false), fileName);
                if (File.Exists(path + AssetBundleConstant.CodeAssetBundleExtension))
                {
                    return ABManager.LoadCodeBinary(path);
                }
            }
            return null;
        }

        /// <summary>
        /// 启动Lua: the state is made and bound once, then the game's "Main" script runs and its
        /// Main(gameID, gameName, resUpdateBytes) is called. Main returns true when it starts the
        /// game itself; otherwise the caller sends "LuaStartGame". A script error is logged and
        /// onStarted is not called.
        /// </summary>
        public void StartLua(int gameID, string gameName, long resUpdateBytes, Action<bool> onStarted)
        {
            if (lua == null)
            {
                lua = new LuaState();
                lua.Loader = ReadCode;
                LuaBinder.Bind(lua);
                DelegateFactory.Init();
                lua.Start();
            }

            try
            {
                lua.DoFile("Main");
                LuaFunction main = lua.GetFunction("Main");
                object[] results = main.Call(new object[] { gameID, gameName, resUpdateBytes });
                main.Dispose();
                onStarted(results.Length > 0 && true.Equals(results[0]));
            }
            catch (LuaException e)
            {
                Debug.LogErrorFormat("[LUA ERROR] {0}", e.Message);
            }
        }

        /// <summary>
        /// Returns null while Lua is not started.
        /// </summary>
        public LuaTable CreateLuaTable()
        {
            if (lua == null)
            {
                return null;
            }
            return lua.NewTable();
        }

        void OnDestroy()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}
