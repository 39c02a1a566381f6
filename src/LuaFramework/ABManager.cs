/*
 * Loads assets, whole asset bundles and scenes asynchronously on top of the inherited bundle
 * manager, and reads Lua source out of bundles on disk. Each async load starts a coroutine that
 * waits on an inherited operation, can unload the bundle straight away, records the result in two
 * caches shared by all loads, and then runs the callback. The Lua-facing overloads wrap a
 * LuaFunction into that callback, call it at most once and then dispose it. The caches can be read
 * at any later time with GetAssetObject and GetAssetObjectGroup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using AssetBundles;

namespace LuaFramework
{
    public class ABManager : AssetBundleManager
    {
        /// <summary>
        /// Maps an embedded asset name, or for whole-bundle loads each object's own name, to the
        /// first object loaded under it; later loads with the same name keep the earlier entry.
        /// </summary>
        protected Dictionary<string, UnityEngine.Object> loadedObjectDict = new Dictionary<string, UnityEngine.Object>();

        /// <summary>
        /// Maps a bundle asset name to the objects loaded from it.
        /// </summary>
        protected Dictionary<string, List<UnityEngine.Object>> loadedObjectGroupDict = new Dictionary<string, List<UnityEngine.Object>>();

        #region LoadAssetAsync

        /// <summary>
        /// The Lua function runs only when a non-null asset arrives, receiving self first when a
        /// table is given, and is disposed right after so it cannot run twice.
        /// </summary>
        protected void LoadAssetAsync(string assetName, string embeddedAssetName, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            StartCoroutine(LoadAssetCoroutine(assetName, embeddedAssetName, autoUnload, (prefab) =>
            {

                if (prefab && func != null)
                {
                    if (self != null)
                    {
                        func.Call(self, prefab);
                        func.Dispose();
                        func = null;
                    }
                    else {
                        func.Call(prefab);
                        func.Dispose();
                        func = null;
                    }
                
                 
                }

            }));
        }

        protected void LoadAssetAsync(string assetName, string embeddedAssetName, bool autoUnload, Action<UnityEngine.Object> completedAction)
        {

            StartCoroutine(LoadAssetCoroutine(assetName, embeddedAssetName, autoUnload, completedAction));
        }


        /// <summary>
        /// A null operation and a null asset both end by passing null to the callback, so the
        /// callback runs once on every path.
        /// </summary>
        protected IEnumerator LoadAssetCoroutine(string assetName, string embeddedAssetName, bool autoUnload, Action<UnityEngine.Object> completedAction)
        {

            AssetBundleLoadAssetOperation request = LoadMainAssetAsync(assetName, embeddedAssetName, typeof(UnityEngine.Object));

            if (request == null)
            {

                Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This asset name {0} -> {1}", assetName, embeddedAssetName);

                if (completedAction != null)
                {
                    completedAction(null);
                }

                yield break;
            }

            // Runs the operation as a nested coroutine, so the lines below wait until the load has
            // finished.
            yield return StartCoroutine(request);

            UnityEngine.Object prefab = request.GetAsset<UnityEngine.Object>();

            // The asset is read out before the bundle is unloaded.
            if (autoUnload)
            {
                UnloadAssetMainAssetBundle(assetName);
            }

            if (prefab != null)
            {

                if (!loadedObjectGroupDict.ContainsKey(assetName))
                {
                    loadedObjectGroupDict.Add(assetName, new List<UnityEngine.Object>());
                }

                // Appends on every load, so loading the same embedded asset twice puts it in the
                // group twice.
                loadedObjectGroupDict[assetName].Add(prefab);


                if (!loadedObjectDict.ContainsKey(embeddedAssetName))
                {
                    loadedObjectDict.Add(embeddedAssetName, prefab);
                }


                if (completedAction != null)
                {
                    completedAction(prefab);
                }

            }
            else {
                Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}", assetName, embeddedAssetName);
                if (completedAction != null)
                {
                    completedAction(null);
                }
            }
        }

        /// <summary>
        /// Returns null when nothing has been cached under that name.
        /// </summary>
        public UnityEngine.Object GetAssetObject(string embeddedAssetName)
        {
            UnityEngine.Object asset = null;
            loadedObjectDict.TryGetValue(embeddedAssetName, out asset);
            return asset;
        }

        /// <summary>
        /// Returns a fresh array copy, so callers cannot change the cached list; returns null for a
        /// bundle that was never loaded.
        /// </summary>
        public UnityEngine.Object[] GetAssetObjectGroup(string assetName)
        {

            if (loadedObjectGroupDict.ContainsKey(assetName))
            {
                return loadedObjectGroupDict[assetName].ToArray();
            }

            return null;
        }
        #endregion



        #region LoadAllAssetsAsync
        /// <summary>
        /// As with the single-asset wrapper, the Lua function is called only for a non-null array
        /// and is disposed after one call.
        /// </summary>
        protected void LoadAllAssetsAsync(string assetName, bool autoUnload, System.Type type, LuaFunction func, LuaTable self = null)
        {
            StartCoroutine(LoadAllAssetsCoroutine(assetName, autoUnload, type, (objs) =>
            {

                if (objs != null && func != null)
                {
                    if (self != null)
                    {
                        func.Call(self, objs);
                        func.Dispose();
                        func = null;
                    }
                    else {

                        func.Call(objs);
                        func.Dispose();
                        func = null;
                    }
                }

            }));

        }



        protected void LoadAllAssetsAsync(string assetName, bool autoUnload, System.Type type, Action<UnityEngine.Object[]> completedAction)
        {

            StartCoroutine(LoadAllAssetsCoroutine(assetName, autoUnload, type, completedAction));
        }


        protected IEnumerator LoadAllAssetsCoroutine(string assetName, bool autoUnload, System.Type type, Action<UnityEngine.Object[]> completedAction)
        {

            // The 'as' cast also yields null when the inherited call returns another operation
            // type, which then takes the error path below.
            AssetBundleLoadAllAssetsOperationFull request = LoadAllAssetsAsync(assetName, type) as AssetBundleLoadAllAssetsOperationFull;

            if (request == null)
            {

                Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This asset name {0} -> {1}", assetName, "(load all assets)");

                if (completedAction != null)
                {
                    completedAction(null);
                }

                yield break;

            }




            yield return StartCoroutine(request);

            UnityEngine.Object[] assets = request.GetAssets();

            if (autoUnload)
            {
                UnloadAssetMainAssetBundle(assetName);
            }

            if (assets != null)
            {

                // Unlike single-asset loads, an existing group is left as it is, so a second full
                // load of the same bundle adds nothing to it.
                if (!loadedObjectGroupDict.ContainsKey(assetName))
                {
                    loadedObjectGroupDict.Add(assetName, new List<UnityEngine.Object>(assets));
                }

                for (int i = 0; i < assets.Length; i++)
                {

                    // Objects are cached by their own name; if two objects share a name, the first
                    // one in the array wins.
                    string objectName = assets[i].name;
                    if (!loadedObjectDict.ContainsKey(objectName))
                    {
                        loadedObjectDict.Add(objectName, assets[i]);
                    }

                }

                if (completedAction != null)
                {
                    completedAction(assets);
                }

            }
            else {
                Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}", assetName, "(load all assets)");
                if (completedAction != null)
                {
                    completedAction(null);
                }

            }




        }
        #endregion
       
        #region 加载lua代码

        /// <summary>
        /// NoToLua keeps these members out of the generated Lua bindings.
        /// </summary>
        [NoToLua]
        public static bool GetCodeZipMode()
        {
            return AssetBundleConstant.CodeZipMode;
        }


        [NoToLua]
        public string GetCodeBundleName()
        {
            return GetCodeAssetBundleName();
        }

        [NoToLua]
        public static string GetCodeZipCodeAssetName(string gameName, string fileName)
        {
            // The lowercased result is parent/game/output/file, so gameName "Hall" and fileName
            // "Main.lua" give ".../hall/.../main.lua".
            return string.Format("{0}/{1}/{2}/{3}", AssetBundleConstant.CodeZipParentPath, gameName, AssetBundleConstant.CodeOutLocation, fileName).ToLower();
        }

        protected static string LoadCodeText(string path)
        {
            string assetPath = path;
            // With no '/', LastIndexOf gives -1, so the whole path becomes the name.
            string assetName = assetPath.Substring(assetPath.LastIndexOf("/") + 1);
            // "game/main" and "game/main.lua" both become "game/main.lua.bytes", with asset name
            // "main.lua.bytes".
            assetPath = assetPath.EndsWith(".lua") ? (assetPath + ".bytes") : (assetPath + ".lua.bytes");
            assetName = assetName.EndsWith(".lua") ? string.Format("{0}.bytes", assetName) : string.Format("{0}.lua.bytes", assetName);

            // Loads synchronously from the file, so each call blocks until the bundle is open.
            AssetBundle ab = AssetBundle.LoadFromFile(assetPath);

            TextAsset luaCode = null;

            if (ab)
            {

                luaCode = ab.LoadAsset<TextAsset>(assetName);

                // Unloading with false frees the bundle but keeps the TextAsset already loaded
                // from it, so its text can still be read.
                ab.Unload(false);

            }
            else {
                Debug.LogErrorFormat("[ERROR] Load code error, Code file path: {0}", path);
            }

            // This uses Unity's object-to-bool conversion, so a missing asset, whether from no
            // bundle or no entry, returns null.
            if (luaCode == false)
            {
                return null;
            }

            return luaCode.text;

        }


        [NoToLua]
        public static byte[] LoadCodeBinary(string path)
        {

            // Throws when CodeZipMode is true; only the other mode reads the code here.
            if (AssetBundleConstant.CodeZipMode)
            {
                throw new System.Exception("[ERROR] AssetBundleConstant.CodeZipMode == False, Please set True.");

            }
            else
            {

                // LoadCodeText returns null for a missing bundle or asset, and so does this.
                string code = LoadCodeText(path);
                // The text is encoded back to UTF-8 bytes, so callers get bytes, not the
                // TextAsset's raw data.
                return code == null ? null : System.Text.Encoding.UTF8.GetBytes(code);

            }




        }

        #endregion




        #region loadlevel
        public void LoadLevelAsync(string levelName, bool isAdditive, LuaFunction func, LuaTable self = null)
        {

            // Defaults autoUnload to true.
            LoadLevelAsync(levelName, isAdditive, true, func, self);
        }



        public void LoadLevelAsync(string levelName, bool isAdditive, bool autoUnload, LuaFunction func, LuaTable self = null)
        {

            // Uses the level name as the bundle asset name as well.
            LoadLevelAsync(levelName, levelName, isAdditive, autoUnload, func, self);

        }



        public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            // The progress callback may be called many times; setting the captured func to null
            // after the first completed report makes later reports skip the Lua call.
            LoadLevelAsync(assetName, levelName, isAdditive, autoUnload, (loadCompleted, progress) =>
            {

                if (loadCompleted && func != null)
                {
                    if (self != null)
                    {
                        func.Call(self, loadCompleted, progress);
                        func.Dispose();
                        func = null;
                    }
                    else {

                        func.Call(loadCompleted, progress);
                        func.Dispose();
                        func = null;
                    }
                }

            });

        }
        #endregion


        /// <summary>
        /// Unloads the bundle only; entries already in the two caches stay there.
        /// </summary>
        public void ManualUnload(string assetName)
        {

            UnloadAssetMainAssetBundle(assetName);

        }


    }

}
