/*
 * Loads AssetBundle content by delegating to the ABManager base and, separately, fetches loose
 * files such as text, textures and audio clips from a remote server, backed by a disk cache. A
 * loose-resource request first checks the in-memory table, then the cache file named by the MD5 of
 * its remote URL, and otherwise downloads the file. A failed cache read falls back to a download,
 * and a successful download writes its bytes to the cache on a worker thread. Three dictionaries
 * keyed by relative URL track downloads in flight, cache reads in flight and finished objects,
 * which stops duplicate work for one URL. The Lua-facing overloads wrap Lua callbacks as C#
 * actions, passing the optional self table as the first argument.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

using Debug = UnityEngine.Debug;
using Networking = UnityEngine.Networking;
using Threading = System.Threading;
using AssetBundles;

namespace LuaFramework
{
    public class ResourceManager : ABManager
    {
        /// <summary>
        /// Chooses both the download handler created for a request and how the finished handler is
        /// turned into an object.
        /// </summary>
        private enum DownloadHandlerType
        {
            TextAsset,
            Texture,
            AudioClip,
        }

        /// <summary>
        /// Maps a relative URL to the request currently downloading it; the entry lives from the
        /// first attempt until success or until the retries run out.
        /// </summary>
        private Dictionary<string, Networking.UnityWebRequest> downloadingResDict = new Dictionary<string, Networking.UnityWebRequest>();
        /// <summary>
        /// Maps a relative URL to the request reading it from the local cache; the entry is removed
        /// on completion, whether the read succeeds or fails.
        /// </summary>
        private Dictionary<string, Networking.UnityWebRequest> loadingResDict = new Dictionary<string, Networking.UnityWebRequest>();
        /// <summary>
        /// Maps a relative URL to its finished object; LoadResource checks this first, so a loaded
        /// URL is served from memory without any request.
        /// </summary>
        private Dictionary<string, UnityEngine.Object> loadedResDict = new Dictionary<string, UnityEngine.Object>();

        /// <summary>
        /// Cache files are stored in this folder under Application.persistentDataPath.
        /// </summary>
        private const string cachePath = "cache";

        // 检查第一个包
        public static bool CheckFirstPackage(string gameName)
        {
            return AssetBundleValidationOperation.CheckFirstPackage(gameName);
        }

        /// <summary>
        /// 检查AssetBundle
        /// </summary>
        public void Validation(
            string baseUrl, 
            string gameName,
            int gameID,
            long filterWaitingUpdateSize = 1 * 1024 * 1024, 
            int progressCount = 8)
        {
            // Forwards unchanged to the base; by default the size threshold is 1 * 1024 * 1024 =
            // 1048576 bytes and the progress count is 8.
            base.Validation(baseUrl, gameName, gameID, filterWaitingUpdateSize, progressCount);
        }

        public void InitializeBatchLoadSetUp(
                    LuaTable assetNameDictTable,
                    LuaFunction batchLoadingProgressFunc,
                    LuaFunction batchLoadingStepFinished = null,
                    LuaFunction batchLoadingEndFunc = null,
                    float assetBundleLoadingProgressRatio = 0.7f,
                    float embeddedAssetLoadingProgressRatio = 0.3f,
                    LuaTable self = null)
        {
            // The three base-class batch callbacks are closures over the Lua functions and self;
            // each one skips its Lua call when that function is null, and passes self first when
            // self is set.
            m_BatchLoadingProgressAction = (float assetBundleLoadingProgress, float embeddedAssetLoadingProgress) =>
            {
                if (batchLoadingProgressFunc != null)
                {
                    // Progress is a weighted sum: with the default ratios, bundle progress 1.0 and
                    // embedded-asset progress 0.5 report 1.0*0.7 + 0.5*0.3 = 0.85. The ratios are
                    // not normalized, so the total reaches 1 at full progress only if they add up
                    // to 1.
                    float progress = assetBundleLoadingProgress * assetBundleLoadingProgressRatio + embeddedAssetLoadingProgress * embeddedAssetLoadingProgressRatio;
                    if (self != null)
                    {
                        batchLoadingProgressFunc.Call(self, progress);
                    }
                    else
                    {
                        batchLoadingProgressFunc.Call(progress);
                    }

                }
            };

            // Each finished embedded asset is stored in loadedObjectDict under its name before Lua
            // is told; on a repeated name the first stored object is kept, while the callback
            // still receives the new one.
            m_BatchLoadingStepFinishedAction = (string embeddedAssetName, UnityEngine.Object prefab) =>
            {
                if (!loadedObjectDict.ContainsKey(embeddedAssetName))
                {
                    loadedObjectDict.Add(embeddedAssetName, prefab);
                }

                if (batchLoadingStepFinished != null)
                {
                    if (self != null)
                    {
                        batchLoadingStepFinished.Call(self, embeddedAssetName, prefab);
                    }
                    else
                    {
                        batchLoadingStepFinished.Call(embeddedAssetName, prefab);
                    }
                }
            };

            m_BatchLoadingEndAction = () =>
            {
                if (batchLoadingEndFunc != null)
                {
                    if (self != null)
                    {
                        batchLoadingEndFunc.Call(self);
                    }
                    else
                    {
                        batchLoadingEndFunc.Call();
                    }
                }
            };

            // Runs after the callbacks are in place and marks the batch setup as done through
            // m_IsBatchLoadingSetted.
            SetBatchLoadingAssetNameLuaDict(assetNameDictTable);
        }

        public void ResetBatchLoadSetUp()
        {
            base.ResetBatchLoadingSetUp();
        }

        /// <summary>
        /// Expects a table that maps each bundle name to an array of embedded asset names; the keys
        /// fill one list, and the embedded names from all bundles are flattened into the other.
        /// </summary>
        protected void SetBatchLoadingAssetNameLuaDict(LuaTable assetNameDictTable)
        {
            LuaDictTable<string, LuaTable> assetNameDict = assetNameDictTable.ToDictTable<string, LuaTable>();
            List<string> assetNameList = new List<string>();
            List<string> embeddedAssetNameList = new List<string>();

            foreach (LuaDictEntry<string, LuaTable> item in assetNameDict)
            {
                assetNameList.Add(item.Key);

                object[] embeddedAssetNameArray = item.Value.ToArray();
                for (int i = 0; i < embeddedAssetNameArray.Length; i++)
                {
                    // A non-string element becomes null through the as cast instead of throwing.
                    embeddedAssetNameList.Add(embeddedAssetNameArray[i] as string);
                }
            }

            SetBatchLoadingAssetNameList(assetNameList);
            SetBatchLoadingEmbeddedAssetNameList(embeddedAssetNameList);

            m_IsBatchLoadingSetted = true;
        }


        /// <summary>
        /// With a single name, the asset name doubles as the embedded asset name, and the bundle is
        /// auto-unloaded.
        /// </summary>
        public void LoadAsset(string assetName, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(
                assetName,
                assetName,
                true,
                func,
                self);
        }

        public void LoadAsset(string assetName, string embeddedAssetName, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(
                assetName,
                embeddedAssetName,
                true,
                func,
                self);
        }

        public void LoadAsset(string assetName, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(
                assetName,
                assetName,
                autoUnload,
                func,
                self);
        }

        public void LoadAsset(string assetName, string embeddedAssetName, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadAssetAsync(
                assetName,
                embeddedAssetName,
                autoUnload,
                func,
                self);
        }

        /// <summary>
        /// C# callers use this Action-based overload; it is hidden from the Lua binding.
        /// </summary>
        [NoToLua]
        public void LoadAsset(string assetName, string embeddedAssetName, bool autoUnload, Action<UnityEngine.Object> action)
        {
            LoadAssetAsync(
                assetName,
                embeddedAssetName,
                autoUnload,
                action);
        }

        /// <summary>
        /// Auto-unload defaults to true; the type argument selects which asset type is loaded from
        /// the bundle.
        /// </summary>
        public void LoadAllAssets(string assetName, Type type, LuaFunction func, LuaTable self = null)
        {
            LoadAllAssetsAsync(assetName, true, type, func, self);
        }

        public void LoadAllAssets(string assetName, bool autoUnload, Type type, LuaFunction func, LuaTable self = null)
        {
            LoadAllAssetsAsync(assetName, autoUnload, type, func, self);
        }

        [NoToLua]
        public void LoadAllAssets(string assetName, bool autoUnload, Type type, Action<UnityEngine.Object[]> completedAction)
        {
            LoadAllAssetsAsync(assetName, autoUnload, type, completedAction);
        }

        /// <summary>
        /// Without an asset name, only the level name is passed to LoadLevelAsync, and auto-unload
        /// defaults to true.
        /// </summary>
        public void LoadScene(string levelName, bool isAdditive, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(
                levelName,
                isAdditive,
                true,
                func,
                self);
        }

        public void LoadScene(string assetName, string levelName, bool isAdditive, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(
                assetName,
                levelName,
                isAdditive,
                true,
                func,
                self);
        }

        public void LoadScene(string levelName, bool isAdditive, bool autoUnload, LuaFunction func, LuaTable self = null)
        {
            LoadLevelAsync(
                levelName,
                isAdditive,
                autoUnload,
                func,
                self);
        }

        public void UnloadAssetBundle(string assetName)
        {
            UnloadAssetMainAssetBundle(assetName);
        }

        /// <summary>
        /// The game name is always lower-cased: with base B, game CardGame and relative path
        /// img/x.png the result is B/cardgame/img/x.png.
        /// </summary>
        private string GetResourceRemoteUrl(string relativeUrl)
        {
            return m_BaseServerDownloadingURL + '/' + m_GameName.ToLower() + '/' + relativeUrl;
        }

        private string GetResourceLocalUrl(string remoteUrl)
        {
            return Utility.MakeUrl(GetResourceLocalCacheFullPath(remoteUrl));
        }

        /// <summary>
        /// The cache file name is the MD5 of the full remote URL, so the same relative path under a
        /// different base URL or game name maps to a different cache file.
        /// </summary>
        private string GetResourceLocalCacheFullPath(string remoteUrl)
        {
            string localCacheName = Utility.MD5Encrypt(remoteUrl);
            return Application.persistentDataPath + "/" + cachePath + "/" + localCacheName;
        }

        /// <summary>
        /// Produces the same MD5 name as the cache file; it is used to name downloaded audio clips.
        /// </summary>
        private string GetResourceLocalCacheName(string relativeUrl)
        {
            return Utility.MD5Encrypt(GetResourceRemoteUrl(relativeUrl));
        }

        /// <summary>
        /// url is used only by the audio handler, and the audio type stays at its OGGVORBIS default
        /// because no caller here passes another.
        /// </summary>
        private Networking.DownloadHandler GetDownloadHandler(DownloadHandlerType type, string url = null, AudioType audioType = AudioType.OGGVORBIS)
        {
            switch (type)
            {
                case DownloadHandlerType.TextAsset:
                    return new Networking.DownloadHandlerBuffer();
                case DownloadHandlerType.Texture:
                    return new Networking.DownloadHandlerTexture();
                case DownloadHandlerType.AudioClip:
                    return new Networking.DownloadHandlerAudioClip(url, audioType);
                default:
                    return new Networking.DownloadHandlerBuffer();
            }
        }

        /// <summary>
        /// Text results are copied into a new TextAssetBuffer holding both the raw bytes and the
        /// decoded text; audio clips are renamed to their cache name, which differs per URL.
        /// </summary>
        private UnityEngine.Object GetDownloadHandlerAsset(string relativeUrl, Networking.UnityWebRequest www, DownloadHandlerType type)
        {
            Networking.DownloadHandler downHandler = www.downloadHandler;
            switch (type)
            {
                case DownloadHandlerType.TextAsset:
                    return new TextAssetBuffer() { bytes = downHandler.data, text = downHandler.text };
                case DownloadHandlerType.Texture:
                    return (downHandler as Networking.DownloadHandlerTexture).texture;
                case DownloadHandlerType.AudioClip:
                    var audioClip = (downHandler as Networking.DownloadHandlerAudioClip).audioClip;
                    audioClip.name = GetResourceLocalCacheName(relativeUrl);
                    return audioClip;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Checks only that the cache file exists, not its size or content.
        /// </summary>
        public bool CheckResourceLocalCache(string relativeUrl)
        {
            var remoteUrl = GetResourceRemoteUrl(relativeUrl);
            var cacheFileFullName = GetResourceLocalCacheFullPath(remoteUrl);
            if (File.Exists(cacheFileFullName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only reads or downloads in flight count; resources already in memory do not.
        /// </summary>
        public bool IsResourceLoading(string relativeUrl)
        {
            if (loadingResDict.ContainsKey(relativeUrl) || downloadingResDict.ContainsKey(relativeUrl))
            {
                return true;
            }

            return false;
        }

        [NoToLua]
        void DownloadResource(string relativeUrl, DownloadHandlerType type, Action<UnityEngine.Object> finishAction = null, Action<float> progressAction = null, Action<bool> cacheAction = null)
        {
            // If this URL is already downloading, the call returns without starting anything, so
            // this caller's callbacks are not attached to the running download.
            if (downloadingResDict.ContainsKey(relativeUrl))
            {
                return;
            }

            StartCoroutine(DownloadResourceCoroutine(relativeUrl, type, finishAction, progressAction, cacheAction));
        }

        IEnumerator DownloadResourceCoroutine(string relativeUrl, DownloadHandlerType type, Action<UnityEngine.Object> finishAction = null, Action<float> progressAction = null, Action<bool> cacheAction = null)
        {
            // Counts failed attempts; the loop continues while errorCount <= 5, so failures raise
            // it 1..6 and the sixth failure ends the loop after six attempts.
            short errorCount = 0;
            string url = GetResourceRemoteUrl(relativeUrl);
            do
            {
                var www = Networking.UnityWebRequest.Get(url);
                // Each retry builds a new request and overwrites the stored one, so the dictionary
                // holds the current attempt.
                if (!downloadingResDict.ContainsKey(relativeUrl))
                {
                    downloadingResDict.Add(relativeUrl, www);
                }
                else
                {
                    downloadingResDict[relativeUrl] = www;
                }
                www.downloadHandler = GetDownloadHandler(type, url);
                www.disposeDownloadHandlerOnDispose = true;

                www.SendWebRequest();

                // Polls once per frame, reporting the handler's progress until the request
                // finishes; progress 1 is then reported even when the request failed.
                while (!www.isDone)
                {
                    progressAction?.Invoke(www.downloadProgress);
                    yield return null;
                }

                progressAction?.Invoke(1);

                // Shared with the worker thread: 0 while the write runs, 1 after a successful
                // write, 2 after a failed one.
                byte cacheState = 0;
                if (string.IsNullOrEmpty(www.error))
                {
                    // The download entry is cleared and finishAction runs before the cache write
                    // starts, so callers get the object without waiting for the disk.
                    downloadingResDict.Remove(relativeUrl);
                    var asset = GetDownloadHandlerAsset(relativeUrl, www, type);
                    // Dictionary.Add throws if this URL is already in loadedResDict.
                    loadedResDict.Add(relativeUrl, asset);
                    finishAction?.Invoke(asset);

                    string cacheFileFullName = GetResourceLocalCacheFullPath(url);
                    byte[] cacheFileBytes = www.downloadHandler.data;

                    // The file write runs on a thread-pool thread so the frame loop keeps running;
                    // the parent folder is created on first use.
                    Threading.ThreadPool.QueueUserWorkItem(state =>
                    {
                        try
                        {
                            string parentDir = Directory.GetParent(cacheFileFullName).FullName;
                            if (!Directory.Exists(parentDir))
                            {
                                Directory.CreateDirectory(parentDir);
                            }

                            File.WriteAllBytes(cacheFileFullName, cacheFileBytes);
                            cacheState = 1;
                        }
                        catch (Exception e)
                        {
                            cacheState = 2;
                            Debug.LogError("[ERROR] Write file to local disk error ! url: " + url + ". " + e.ToString());
                        }
                    });

                    // The coroutine yields each frame until the worker sets the state, and only
                    // then reports the cache result.
                    while (cacheState == 0)
                    {
                        yield return null;
                    }

                    // cacheAction receives true only when the write succeeded.
                    cacheAction?.Invoke(cacheState == 1);

                    // Success ends the coroutine at once, skipping the Dispose and retry below.
                    yield break;
                }
                else
                {
                    Debug.LogError("[ERROR] Download resource from network error! " + url + ". error: " + www.error);
                    ++errorCount;
                }

                www.Dispose();
            } while (errorCount <= 5);

            // Reached only after every attempt has failed; the entry is removed so a later call
            // can start over, and finishAction is never invoked.
            downloadingResDict.Remove(relativeUrl);
        }

        [NoToLua]
        void LoadResource(string relativeUrl, DownloadHandlerType type, Action<UnityEngine.Object> finishAction = null, Action<float> progressAction = null)
        {
            // On a memory hit, progress 1 and the stored object are delivered synchronously,
            // before LoadResource returns.
            if (loadedResDict.ContainsKey(relativeUrl))
            {
                progressAction?.Invoke(1);
                finishAction?.Invoke(loadedResDict[relativeUrl]);
                return;
            }

            if (CheckResourceLocalCache(relativeUrl))
            {
                // A read or download already running for this URL absorbs this call without
                // registering its callbacks.
                if (loadingResDict.ContainsKey(relativeUrl))
                {
                    return;
                }

                if (downloadingResDict.ContainsKey(relativeUrl))
                {
                    return;
                }

                StartCoroutine(LoadResourceCoroutine(relativeUrl, type, finishAction, progressAction));
            }
            else
            {
                // No cache file exists, so the resource is downloaded, which also writes the cache
                // for the next load.
                DownloadResource(relativeUrl, type, finishAction, progressAction);
            }
        }

        IEnumerator LoadResourceCoroutine(string relativeUrl, DownloadHandlerType type, Action<UnityEngine.Object> finishAction = null, Action<float> progressAction = null)
        {
            string remoteUrl = GetResourceRemoteUrl(relativeUrl);
            string url = GetResourceLocalUrl(remoteUrl);

            var www = Networking.UnityWebRequest.Get(url);

            // A second coroutine started for the same URL disposes its own request and exits,
            // leaving the first one running.
            if (!loadingResDict.ContainsKey(relativeUrl))
            {
                loadingResDict.Add(relativeUrl, www);
            }
            else
            {
                www.Dispose();
                yield break;
            }

            www.downloadHandler = GetDownloadHandler(type, url);
            www.disposeDownloadHandlerOnDispose = true;

            www.SendWebRequest();

            while (!www.isDone)
            {
                progressAction?.Invoke(www.downloadProgress);
                yield return null;
            }

            progressAction?.Invoke(1);

            if (string.IsNullOrEmpty(www.error))
            {
                loadingResDict.Remove(relativeUrl);
                var asset = GetDownloadHandlerAsset(relativeUrl, www, type);
                loadedResDict.Add(relativeUrl, asset);
                finishAction?.Invoke(asset);
            }
            else
            {
                // A failed cache read is treated like a cache miss: the entry is cleared and the
                // resource is downloaded with the same callbacks.
                loadingResDict.Remove(relativeUrl);
                Debug.LogError("[ERROR] Download resource from local error! " + url + ". error: " + www.error);
                www.Dispose();
                DownloadResource(relativeUrl, type, finishAction, progressAction);
            }
        }

        [NoToLua]
        public void LoadTextAssetResource(string relativeUrl, Action<TextAssetBuffer> finishAction, Action<float> progressAction = null)
        {
            LoadResource(relativeUrl, DownloadHandlerType.TextAsset, (UnityEngine.Object obj) =>
            {
                finishAction(obj as TextAssetBuffer);
            },
            progressAction);
        }

        /// <summary>
        /// With self set, both callbacks receive it as the first argument; null Lua functions are
        /// skipped by the ?. calls.
        /// </summary>
        public void LoadTextAssetResource(string relativeUrl, LuaFunction finishFunc, LuaFunction progressFunc = null, LuaTable self = null)
        {
            if (self == null)
            {
                LoadTextAssetResource(relativeUrl,
                                    (TextAssetBuffer textAsset) => { finishFunc?.Call(textAsset); },
                                    (float progress) => { progressFunc?.Call(progress); });
            }
            else
            {
                LoadTextAssetResource(relativeUrl,
                                    (TextAssetBuffer textAsset) =>{ finishFunc?.Call(self, textAsset); },
                                    (float progress) => { progressFunc?.Call(self, progress); });
            }
        }

        [NoToLua]
        public void LoadTextureResource(string relativeUrl, Action<UnityEngine.Texture> finishAction, Action<float> progressAction = null)
        {
            LoadResource(relativeUrl, DownloadHandlerType.Texture, (UnityEngine.Object obj) =>
            {
                finishAction(obj as UnityEngine.Texture);
            },
            progressAction);
        }

        public void LoadTextureResource(string relativeUrl, LuaFunction finishFunc, LuaFunction progressFunc = null, LuaTable self = null)
        {
            if (self == null)
            {
                LoadTextureResource(relativeUrl,
                                    (Texture texture) => { finishFunc?.Call(texture); },
                                    (float progress) => { progressFunc?.Call(progress); });
            }
            else
            {
                LoadTextureResource(relativeUrl,
                                    (Texture texture) => { finishFunc?.Call(self, texture); },
                                    (float progress) => { progressFunc?.Call(self, progress); });
            }
        }

        [NoToLua]
        public void LoadAudioClipResource(string relativeUrl, Action<AudioClip> finishAction, Action<float> progressAction = null)
        {
            LoadResource(relativeUrl, DownloadHandlerType.AudioClip, (UnityEngine.Object obj) =>
            {
                finishAction(obj as AudioClip);
            },
            progressAction);
        }

        public void LoadAudioClipResource(string relativeUrl, LuaFunction finishFunc, LuaFunction progressFunc = null, LuaTable self = null)
        {
            if (self == null)
            {
                LoadAudioClipResource(relativeUrl,
                                    (AudioClip audioClip) => { finishFunc?.Call(audioClip); },
                                    (float progress) => { progressFunc?.Call(progress); });
            }
            else
            {
                LoadAudioClipResource(relativeUrl,
                                    (AudioClip audioClip) => { finishFunc?.Call(self, audioClip); },
                                    (float progress) => { progressFunc?.Call(self, progress); });
            }
        }

        /// <summary>
        /// Counts downloads plus cache reads in flight, which is 0 once nothing is pending.
        /// </summary>
        public int GetLoadingResourceCount()
        {
            return downloadingResDict.Count + loadingResDict.Count;
        }

        /// <summary>
        /// Returns null for a URL that is not loaded yet or has already been unloaded.
        /// </summary>
        public UnityEngine.Object GetResourceObject(string relativeUrl)
        {
            UnityEngine.Object resultObj = null;
            loadedResDict.TryGetValue(relativeUrl, out resultObj);
            return resultObj;
        }

        /// <summary>
        /// The object is destroyed and the URL forgotten, so the next load reads it again from the
        /// disk cache or the network.
        /// </summary>
        public void UnloadResource(string relativeUrl)
        {
            if (loadedResDict.ContainsKey(relativeUrl))
            {
                GameObject.Destroy(loadedResDict[relativeUrl]);
                loadedResDict[relativeUrl] = null;
                loadedResDict.Remove(relativeUrl);
            }
        }

    }

    /// <summary>
    /// Holds downloaded text as a UnityEngine.Object, so text can share loadedResDict and the
    /// Object-typed callbacks with textures and audio clips.
    /// </summary>
    public class TextAssetBuffer : UnityEngine.Object
    {
        public byte[] bytes;
        public string text;

    }

}
