/*
 * Keeps a game's asset bundles in the persistent data folder in step with a server. Validation
 * starts ValidationCoroutine, which fetches the server version file and compares it with the local
 * one. It then loads code and asset context files from the server or from disk, and has a
 * thread-pool worker list every bundle whose local copy is missing or differs.
 * DownloadAssetBundles runs up to m_MaxUpdateProgressCount requests at once, asks for approval
 * above a size threshold, hands finished bytes to thread-pool writers, and retries or drops failed
 * requests through the suspend callbacks. Only after an approved download with no error left
 * standing are the version and context files saved, and InitializeCoroutine then loads the asset
 * manifest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;

namespace AssetBundles
{
    /// <summary>
    /// A MonoBehaviour because all of its work runs as coroutines started with StartCoroutine;
    /// deactivating or destroying its GameObject stops them.
    /// </summary>
    public class AssetBundleValidationOperation : MonoBehaviour
    {
        /// <summary>
        /// Server root from the last Validation call; the repair helpers build their request URLs
        /// from it.
        /// </summary>
        protected string m_BaseServerDownloadingURL = "";
        /// <summary>
        /// Local asset folder path and its URL form, set again by Initialize and
        /// InitializeCoroutine each time the manifest is loaded.
        /// </summary>
        protected string m_BaseClientDownloadingURL = "";
        protected string m_BaseClientSyncLoadPath = "";

        protected string m_GameName = "";
        /// <summary>
        /// True when any of the three local files checked by CheckFirstPackage is missing; set by
        /// CheckIsFirstDownload at the start of Validation.
        /// </summary>
        private bool m_IsFirstDownload;  // first package flag ?

        #region Temp update resource list
        /// <summary>
        /// Relative keys of the form location/path still to be requested. A thread-pool worker
        /// fills it and DownloadAssetBundles consumes it from the end, so removing an item never
        /// shifts the ones still to be visited.
        /// </summary>
        private List<string> m_UpdateList = new List<string>();
        /// <summary>
        /// Server byte size for each key in m_UpdateList, used to weight progress; emptied when the
        /// download loop ends.
        /// </summary>
        private Dictionary<string, long> m_UpdateSizeDict = new Dictionary<string, long>();
        #endregion

        #region Main asset datas
        /// <summary>
        /// Asset name to bundle name maps for the code and asset contexts, taken from the server
        /// context when that part is updated and from the local context otherwise.
        /// </summary>
        protected Dictionary<string, string> CodeMainAssetDic = new Dictionary<string, string>();
        protected Dictionary<string, string> AssetMainAssetDic = new Dictionary<string, string>();
        /// <summary>
        /// Bundle name to bundle info, backing GetAssetName, GetAssetBundleByteSize, GetAssetPath
        /// and the repair lookups.
        /// </summary>
        protected Dictionary<string, AssetBundleInfo> AssetBundleInfoDic = new Dictionary<string, AssetBundleInfo>();
        #endregion

        #region Multi-threaded Processing
        /// <summary>
        /// Upper bound on requests in flight at once; Validation overwrites it with its
        /// progressCount argument.
        /// </summary>
        protected int m_MaxUpdateProgressCount = 8;
        /// <summary>
        /// In-flight requests keyed by relative path. A failed request is disposed but left here
        /// until a retry replaces it or an abort removes it.
        /// </summary>
        protected Dictionary<string, UnityWebRequest> m_UpdateWWWs = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// Keys of requests that reported an error during the current poll; emptied at the end of
        /// every poll.
        /// </summary>
        protected List<string> m_UpdateErrors = new List<string>();
        /// <summary>
        /// Finished requests whose bytes are being written by a thread-pool worker; each is
        /// disposed and removed once its key shows up in m_CachedKeys.
        /// </summary>
        protected Dictionary<string, UnityWebRequest> m_UpdateCompleteWWWs = new Dictionary<string, UnityWebRequest>();

        /// <summary>
        /// Guards m_CachedKeys, the list that thread-pool writers add to and the coroutine reads
        /// and shrinks.
        /// </summary>
        protected readonly object m_CacheThreadLock = new object();
        protected List<string> m_CachedKeys = new List<string>();
        #endregion

        #region Action handle
        /// <summary>
        /// Called on the main thread from the coroutines: OnStart after Reset, OnFatalError when a
        /// server version or context cannot be obtained, and OnEnd once validation finishes without
        /// a fatal error.
        /// </summary>
        public Action OnStart;
        public Action OnFatalError;
        /// <summary>
        /// OnDownloadStart gets the total bytes to fetch, OnDownloadStartFeedbackResult the
        /// approval outcome, and OnDownloading the bytes received so far after every poll.
        /// </summary>
        public Action<long> OnDownloadStart;
        public Action<bool> OnDownloadStartFeedbackResult;
        public Action<long> OnDownloading;

        /// <summary>
        /// OnDownloadSupend fires after any poll that saw a failed request; OnDownloadFinish fires
        /// after the version files are saved.
        /// </summary>
        public Action OnDownloadSupend;
        public Action OnDownloadRecovery;
        public Action OnDownloadAbort;
        public Action OnDownloadFinish;
        public Action OnEnd;
        #endregion

        #region Control flags
        /// <summary>
        /// Holds DownloadAssetBundles in a per-frame wait until DownloadStartFeedbackResult clears
        /// it.
        /// </summary>
        private bool m_IsWaitingDownloadStart = false;
        /// <summary>
        /// Starts true, so small updates that skip the approval step count as approved. Reset
        /// restores it.
        /// </summary>
        private bool m_WaitingDownloadStartFeedbackResult = true;
        /// <summary>
        /// Set by a request or disk-write failure and by SupendToAbort, cleared by SupendToRecovery
        /// and Reset. While set, failed keys are dropped instead of requested again, and at the end
        /// it keeps the version files from being written.
        /// </summary>
        private bool m_IsDownloadError = false;
        /// <summary>
        /// True while a validation or manual setup runs; each return path of both coroutines after
        /// Reset sets it back to false, and Validation refuses to start while it is set.
        /// </summary>
        protected bool m_VersionValidation = false;
        /// <summary>
        /// Set true only at the end of ValidationCoroutine, so a fatal error or a manual setup
        /// leaves it false.
        /// </summary>
        protected bool m_IsDone = false;
        /// <summary>
        /// Written by the thread-pool worker after FillUpdateList returns and polled by the
        /// coroutine once per frame.
        /// </summary>
        protected bool m_FillUpdateListComplete = false;
        protected const bool ClientAssetBundlePathSameAsServer = false;
        #endregion

        #region Http transport config data variable
        /// <summary>
        /// Manifest read from the local manifest bundle; the bundle is unloaded with false right
        /// after, which keeps this object loaded.
        /// </summary>
        protected AssetBundleManifest m_AssetABManifest;
        protected AssetBundle m_AssetABManifestAssetBundle;

        protected int m_CurUpdateProgressCount = 0;
        /// <summary>
        /// Update size in bytes above which the user must approve the download; Validation defaults
        /// it to 1 MiB, 1048576 bytes.
        /// </summary>
        private long m_FilterWaitingUpdateSize;  // Bytes
        /// <summary>
        /// Sum of the server byte sizes of every queued bundle, built up by FillUpdateList.
        /// </summary>
        private long m_NeedUpdateSize;
        /// <summary>
        /// Bytes of bundles whose requests finished; it grows by each bundle's listed size, not by
        /// bytes actually received.
        /// </summary>
        private float m_CurUpdateSize;
        private AssetBundleVersion m_ServerVersion;
        private AssetBundleVersion m_ClientVersion;

        /// <summary>
        /// Server contexts come from the network, client contexts from files under the persistent
        /// data path; a null client context forces its part to be updated.
        /// </summary>
        private AssetBundleContext m_ServerCodeContext;
        private AssetBundleContext m_ClientCodeContext;
        private AssetBundleContext m_ServerAssetContext;
        private AssetBundleContext m_ClientAssetContext;
        #endregion

        /// <summary>
        /// Empty hook that subclasses can override; Unity calls it when the object is destroyed.
        /// </summary>
        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Check first pacakge 
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public static bool CheckFirstPackage(string gameName)
        {
            // Any exception from the path helpers or File.Exists counts as no first package.
            try
            {
                // True only when the version, asset context and code context files all exist
                // locally; the first missing one returns false.
                if (!File.Exists(Utility.GetVersionCodeFileFullPath(Application.persistentDataPath, gameName, false)))
                    return false;

                if (!File.Exists(Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false)))
                    return false;

                if (!File.Exists(Utility.GetCodeContextFileFullPath(Application.persistentDataPath, gameName, false)))
                    return false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the first download flag of the game.
        /// </summary>
        /// <returns></returns>
        public bool IsFirstDownload()
        {
            return m_IsFirstDownload;
        }

        /// <summary>
        /// 校验方法
        /// </summary>
        /// <param name="baseSeverPath">下载地址</param>
        /// <param name="gameName">游戏名字</param>
        public void Validation(string baseSeverPath, string gameName, long filterWaitingUpdateSize = 1024 * 1024, int progressCount = 8)
        {
            // A second call while a run is in progress only logs a warning, and its arguments are
            // ignored.
            if (m_VersionValidation)
            {
                Debug.LogWarning("[WARNING] Version validation ing !!!");
                return;
            }

            m_VersionValidation = true;
            m_BaseServerDownloadingURL = baseSeverPath;
            m_GameName = gameName;
            m_FilterWaitingUpdateSize = filterWaitingUpdateSize;
            m_MaxUpdateProgressCount = progressCount;

            // Check is first package flag.
            CheckIsFirstDownload();

            StartCoroutine(ValidationCoroutine(m_BaseServerDownloadingURL, m_GameName));
        }

        /// <summary>
        /// 校验方法(带游戏ID, 游戏ID不参与校验)
        /// </summary>
        public void Validation(string baseSeverPath, string gameName, int gameID, long filterWaitingUpdateSize, int progressCount)
        {
            // gameID is not passed on; this overload has no defaults, so callers must give the
            // size threshold and the request count.
            Validation(baseSeverPath, gameName, filterWaitingUpdateSize, progressCount);
        }

        /// <summary>
        /// Get current game name from work. 
        /// </summary>
        /// <returns>Empty string for no work !</returns>
        public string GetGameName()
        {
            return m_GameName;
        }

        /// <summary>
        /// Whether the validation is complete or lazy validation is finished.
        /// </summary>
        /// <returns></returns>
        public bool IsDone()
        {
            return m_IsDone;
        }

        /// <summary>
        /// If the version is validated and users need to local playback. 
        /// Only for test or development purpose.
        /// </summary>
        /// <param name="gameName"></param>
        /// <param name="onCompleted"></param>
        public void ManualSetEnvironment(string gameName, Action onCompleted = null)
        {
            // The coroutine returns at once, without calling onCompleted, if a validation is
            // running.
            StartCoroutine(ManualSetEnvironmentCoroutine(gameName, onCompleted));
        }

        /// <summary>
        /// Download start Dialog confrim callback.
        /// </summary>
        /// <param name="result"></param>
        public void DownloadStartFeedbackResult(bool result)
        {
            // Releases the wait in DownloadAssetBundles. A false result makes it return without
            // downloading and makes ValidationCoroutine skip both saving files and loading the
            // manifest.
            m_IsWaitingDownloadStart = false;
            m_WaitingDownloadStartFeedbackResult = result;
        }


        public void SupendToRecovery()
        {
            // Affects the keys that failed in the current poll only if it is called before the
            // retry loop runs, that is, from within the OnDownloadSupend handler.
            m_IsDownloadError = false;
        }

        public void SupendToAbort()
        {
            // Leaves the flag set, so failed keys are dropped and the run ends without saving
            // version or context files.
            m_IsDownloadError = true;
        }

        #region Internal Methods
        #region Waiting download start dialg feedback result
        private void DownloadStartToWaiting()
        {
            // Also resets the result to true, so only an explicit
            // DownloadStartFeedbackResult(false) turns the download down.
            m_IsWaitingDownloadStart = true;
            m_WaitingDownloadStartFeedbackResult = true;
        }
        #endregion

        #region Downloading supend wait for http request error
        private void DownloadingToSupend()
        {
            // Called from the coroutine on a request error and from thread-pool writers on a write
            // error.
            m_IsDownloadError = true;
        }
        #endregion

        #region Chack is first download by clien data
        private bool CheckIsFirstDownload()
        {
            // A first download means at least one of the three local files is missing.
            m_IsFirstDownload = !CheckFirstPackage(m_GameName);
            return m_IsFirstDownload;
        }
        #endregion

        #region Validation coroutine
        protected IEnumerator ValidationCoroutine(string serverBasePath, string gameName)
        {
            // Clears the results of any earlier run before anything is fetched.
            Reset();

            if (OnStart != null)
                OnStart();

            // Download Server version code
            yield return StartCoroutine(DownloadConfig<AssetBundleVersion>(Utility.GetVersionCodeFileFullPath(serverBasePath, gameName, true), version =>
            {
                m_ServerVersion = version;
            }));

            // Is server version data null
            if (m_ServerVersion == null)
            {
                // A missing or unreadable server version is fatal: the flag is released,
                // OnFatalError fires, and neither OnEnd nor m_IsDone follows.
                m_VersionValidation = false;

                if (OnFatalError != null)
                    OnFatalError();

                yield break;
            }

            // Read client version code
            m_ClientVersion = Utility.ReadBase64JsonDataFromFile<AssetBundleVersion>(Utility.GetVersionCodeFileFullPath(Application.persistentDataPath, gameName, ClientAssetBundlePathSameAsServer));

            // Both start false, so if UpdateCheck reports neither part changed, no list is built
            // and nothing is downloaded.
            bool codeUpdate = false;
            bool assetUpdate = false;

            // First download or re-download All?
            if (m_ClientVersion == null)
            {
                // With no local version file every bundle is fetched, so both server contexts are
                // needed before the lists can be filled.
                yield return StartCoroutine(DownloadServerContext(serverBasePath, gameName));

                // Either context failing is fatal, since the lookup maps are taken straight from
                // them.
                if (m_ServerCodeContext == null || m_ServerAssetContext == null)
                {
                    m_VersionValidation = false;

                    if (OnFatalError != null)
                        OnFatalError();

                    yield break;
                }

                CodeMainAssetDic = m_ServerCodeContext.GetMainAssetDictAsssetNameToBundleName();
                AssetMainAssetDic = m_ServerAssetContext.GetMainAssetDictAsssetNameToBundleName();
                AssetBundleInfoDic = m_ServerAssetContext.GetDictBundleNameToBundleInfo();

                // The client contexts are still null from Reset, so FillUpdateList queues every
                // server bundle of both parts.
                codeUpdate = assetUpdate = true;

                // The list is built on a pool thread; the coroutine polls m_FillUpdateListComplete
                // below instead of waiting on the work item.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    FillUpdateList(serverBasePath, codeUpdate, assetUpdate);
                    m_FillUpdateListComplete = true;
                });
            }
            else // Validation version
            {
                // UpdateCheck sets the two flags from the versions, and a missing local context
                // file then forces its part to update as well.
                m_ClientVersion.UpdateCheck(m_ServerVersion, out codeUpdate, out assetUpdate);

                string codeContextClientFilePath = Utility.GetCodeContextFileFullPath(Application.persistentDataPath, gameName, ClientAssetBundlePathSameAsServer);
                m_ClientCodeContext = Utility.ReadBase64JsonDataFromFile<AssetBundleContext>(codeContextClientFilePath);

                if (m_ClientCodeContext == null) codeUpdate = true;

                string assetContextClientFilePath = Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, ClientAssetBundlePathSameAsServer);
                m_ClientAssetContext = Utility.ReadBase64JsonDataFromFile<AssetBundleContext>(assetContextClientFilePath);

                if (m_ClientAssetContext == null) assetUpdate = true;

                // Only a changed part fetches a new server context; an unchanged part reads its
                // maps from the local context.
                if (codeUpdate)
                {
                    yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetCodeContextFileFullPath(serverBasePath, gameName, true), context =>
                    {
                        m_ServerCodeContext = context;
                    }));

                    if (m_ServerCodeContext == null)
                    {
                        m_VersionValidation = false;

                        if (OnFatalError != null)
                            OnFatalError();

                        yield break;
                    }

                    CodeMainAssetDic = m_ServerCodeContext.GetMainAssetDictAsssetNameToBundleName();
                }
                else
                {
                    CodeMainAssetDic = m_ClientCodeContext.GetMainAssetDictAsssetNameToBundleName();
                }

                if (assetUpdate)
                {
                    yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetAssetContextFileFullPath(serverBasePath, gameName, true), context =>
                    {
                        m_ServerAssetContext = context;
                    }));

                    if (m_ServerAssetContext == null)
                    {
                        m_VersionValidation = false;

                        if (OnFatalError != null)
                            OnFatalError();

                        yield break;
                    }

                    AssetMainAssetDic = m_ServerAssetContext.GetMainAssetDictAsssetNameToBundleName();
                    AssetBundleInfoDic = m_ServerAssetContext.GetDictBundleNameToBundleInfo();
                }
                else
                {
                    AssetMainAssetDic = m_ClientAssetContext.GetMainAssetDictAsssetNameToBundleName();
                    AssetBundleInfoDic = m_ClientAssetContext.GetDictBundleNameToBundleInfo();
                }

                // The worker also reads the client contexts, so a part whose local context exists
                // is compared bundle by bundle instead of being fetched whole.
                ThreadPool.QueueUserWorkItem(state =>
                {
                    FillUpdateList(serverBasePath, codeUpdate, assetUpdate);
                    m_FillUpdateListComplete = true;
                });
            }

            // With nothing to update there is no list to build, so the worker's completion is not
            // awaited.
            if (codeUpdate || assetUpdate)
            {
                // Checked once per frame, at the end of the frame.
                while (!m_FillUpdateListComplete)
                    yield return new WaitForEndOfFrame();
            }

            bool syncClientVersioFile = false;
            // The download step runs only when at least one bundle differs; a version change with
            // no differing bundle saves no files.
            if (m_UpdateList.Count > 0)
            {
                yield return StartCoroutine(DownloadAssetBundles(serverBasePath, gameName));
                syncClientVersioFile = true;
            }

            // Files are saved only after a download that ended with the error flag clear and that
            // the user did not decline. The version file is written before the contexts, and only
            // the parts that changed get a new context file.
            if (!m_IsDownloadError && m_WaitingDownloadStartFeedbackResult && syncClientVersioFile)
            {
                string localGameDataPath = Utility.GetConfigPathLocation(Application.persistentDataPath, gameName, false);
                if (!Directory.Exists(localGameDataPath))
                    Directory.CreateDirectory(localGameDataPath);

                Utility.WriteBase64JsonDataToFile(Utility.GetVersionCodeFileFullPath(Application.persistentDataPath, gameName, false), m_ServerVersion);

                if (codeUpdate)
                    Utility.WriteBase64JsonDataToFile(Utility.GetCodeContextFileFullPath(Application.persistentDataPath, gameName, false), m_ServerCodeContext);

                if (assetUpdate)
                    Utility.WriteBase64JsonDataToFile(Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false), m_ServerAssetContext);

                if (OnDownloadFinish != null)
                    OnDownloadFinish();
            }

            // The manifest is loaded after approved runs, including runs with nothing to download,
            // but not after a declined download.
            if (m_WaitingDownloadStartFeedbackResult)
                yield return StartCoroutine(InitializeCoroutine());

            m_VersionValidation = false;
            // Reached on the declined path too, so IsDone turns true even though nothing was
            // downloaded or loaded.
            m_IsDone = true;

            if (OnEnd != null)
                OnEnd();
        }
        #endregion

        #region  Manual set environment coroutine
        protected IEnumerator ManualSetEnvironmentCoroutine(string gameName, Action onCompleted)
        {
            if (m_VersionValidation)
                yield break;

            m_GameName = gameName;

            // Reset sets m_VersionValidation, so Validation is refused until this setup finishes.
            Reset();

            string currentAssetContextFilePath = Utility.GetAssetContextFileFullPath(Application.persistentDataPath, gameName, false);
            m_ClientAssetContext = Utility.ReadBase64JsonDataFromFile<AssetBundleContext>(currentAssetContextFilePath);
            // Without a local asset context there is nothing to set up, and Validation may run.
            if (m_ClientAssetContext == null)
            {
                m_VersionValidation = false;
                yield break;
            }

            // Only the asset maps are filled; CodeMainAssetDic stays empty from Reset.
            AssetMainAssetDic = m_ClientAssetContext.GetMainAssetDictAsssetNameToBundleName();
            AssetBundleInfoDic = m_ClientAssetContext.GetDictBundleNameToBundleInfo();

            // Yields the enumerator directly rather than through StartCoroutine; Unity runs it as
            // a nested coroutine either way.
            yield return InitializeCoroutine();

            m_VersionValidation = false;

            if (onCompleted != null)
                onCompleted();
        }
        #endregion

        #region Initialization
        protected void Initialize()
        {
            // Unloads any earlier manifest bundle together with its loaded objects before a new
            // one is loaded.
            if (m_AssetABManifestAssetBundle != null)
                m_AssetABManifestAssetBundle.Unload(true);

            // The client paths point at the local asset folder of the current game.
            m_BaseClientSyncLoadPath = Utility.GetAssetLocation(Application.persistentDataPath, m_GameName, false);
            m_BaseClientDownloadingURL = Utility.MakeUrl(m_BaseClientSyncLoadPath);

            // Initiation assetBundle manifest
            m_AssetABManifestAssetBundle = AssetBundle.LoadFromFile(string.Format("{0}/{1}", Utility.GetGameAssetPathLocation(Application.persistentDataPath, m_GameName, false), AssetBundleConstant.AssetLocation.ToLower()));

            // The manifest bundle is named after AssetBundleConstant.AssetLocation in lower case;
            // a load failure is only logged.
            if (m_AssetABManifestAssetBundle)
            {
                m_AssetABManifest = m_AssetABManifestAssetBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                // Unloading with false frees the bundle but keeps the loaded manifest usable.
                m_AssetABManifestAssetBundle.Unload(false);
            }
            else
            {
                Debug.LogError("[ERROR] Load game asset manifest failure !");
            }
        }

        /// <summary>
        /// Same steps as Initialize, but the bundle bytes are read through UnityWebRequest from a
        /// file URL and loaded from memory, spread over several frames.
        /// </summary>
        protected IEnumerator InitializeCoroutine()
        {
            m_BaseClientSyncLoadPath = Utility.GetAssetLocation(Application.persistentDataPath, m_GameName, false);
            m_BaseClientDownloadingURL = Utility.MakeUrl(m_BaseClientSyncLoadPath);

            if (m_AssetABManifestAssetBundle != null)
                m_AssetABManifestAssetBundle.Unload(true);

            // Initiation assetBundle manifest
            // http://forum.unity.com/threads/failed-to-allocate-memory-for-aligned-buffer.277141/
            // The problem will be resolved by the use of LoadFromMemory rather than LoadFromFile. 
            // The race condition is caused by LoadFromFile being asynchronous (http://forum.unity3d.com/threads/assets-send-to-assetbundle-before-loadfile-end.379978/).
            UnityWebRequest www = UnityWebRequest.Get(Utility.MakeUrl(string.Format("{0}/{1}", Utility.GetGameAssetPathLocation(Application.persistentDataPath, m_GameName, false), AssetBundleConstant.AssetLocation.ToLower())));
            www.downloadHandler = new DownloadHandlerBuffer();
            www.disposeDownloadHandlerOnDispose = true;
            // Even for a local file the coroutine yields until the bytes are in memory.
            yield return www.SendWebRequest();

            // A read error is only logged; the caller goes on, and IsDone still turns true.
            if (string.IsNullOrEmpty(www.error))
            {
                m_AssetABManifestAssetBundle = AssetBundle.LoadFromMemory(www.downloadHandler.data);

                if (m_AssetABManifestAssetBundle)
                {
                    // The manifest is read asynchronously, then the bundle is unloaded with false
                    // so the manifest object stays loaded.
                    AssetBundleRequest assetLoadRequest = m_AssetABManifestAssetBundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
                    yield return assetLoadRequest;

                    m_AssetABManifest = assetLoadRequest.asset as AssetBundleManifest;
                    m_AssetABManifestAssetBundle.Unload(false);
                }
                else
                {
                    Debug.LogError("[ERROR] Load game asset manifest failure !");
                }
            }
            else
            {
                Debug.LogErrorFormat("[ERROR] {0}", www.error);
            }

            // Disposing the request also disposes its buffer handler, because
            // disposeDownloadHandlerOnDispose is set.
            www.Dispose();
        }

        /// <summary>
        /// Reset does not clear m_UpdateCompleteWWWs or m_CachedKeys.
        /// </summary>
        private void Reset()
        {
            // Sets the busy flag itself, so a caller of Reset holds m_VersionValidation until its
            // own return path clears it.
            m_VersionValidation = true;
            m_IsDone = false;

            m_IsDownloadError = false;
            m_WaitingDownloadStartFeedbackResult = true;

            m_UpdateList.Clear();
            m_UpdateSizeDict.Clear();

            m_NeedUpdateSize = 0;
            m_CurUpdateSize = 0;

            m_ServerVersion = null;
            m_ClientVersion = null;

            m_ServerCodeContext = null;
            m_ClientCodeContext = null;

            m_ServerAssetContext = null;
            m_ClientAssetContext = null;

            CodeMainAssetDic.Clear();
            AssetMainAssetDic.Clear();
            AssetBundleInfoDic.Clear();

            m_CurUpdateProgressCount = 0;
            m_UpdateWWWs.Clear();
            m_UpdateErrors.Clear();

            // Cleared so the next run waits for its own list worker.
            m_FillUpdateListComplete = false;
        }
        #endregion

        #region Get asset info function
        /// <summary>
        /// Get asset name by assetbundle name.
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <returns></returns>
        protected string GetAssetName(string assetBundleName)
        {
            // Returns string.Empty when AssetBundleInfoDic has no entry for the name.
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
                return assetBundleInfo.assetName;

            return string.Empty;
        }


        /// <summary>
        /// Get assetBundle resource byte size.
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <returns></returns>
        protected long GetAssetBundleByteSize(string assetBundleName)
        {
            // Returns 0 for an unknown bundle, so an unknown bundle adds nothing to any sum.
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
                return assetBundleInfo.byteSize;

            return 0;
        }

        /// <summary>
        /// Get assetBundle reources from the main asset. 
        /// </summary>
        /// <param name="assetName"></param>
        /// <returns></returns>
        protected string GetMainAssetBundleName(string assetName)
        {
            // Looks up AssetMainAssetDic by asset name and returns string.Empty when the name is
            // absent.
            string assetBundleName;
            if (AssetMainAssetDic.TryGetValue(assetName, out assetBundleName))
                return assetBundleName;

            return string.Empty;
        }

        /// <summary>
        /// Get asset path by assetBundle
        /// </summary>
        /// <param name="assetBundleName"></param>
        /// <returns></returns>
        protected string GetAssetPath(string assetBundleName)
        {
            AssetBundleInfo assetBundleInfo;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out assetBundleInfo))
                return assetBundleInfo.path;

            return string.Empty;
        }

        /// <summary>
        /// Get code asset bundle name 
        /// </summary>
        /// <returns></returns>
        protected string GetCodeAssetBundleName()
        {
            // The code bundle is found under the fixed key AssetBundleConstant.CodeOutLocation in
            // CodeMainAssetDic; a missing key logs an error and returns string.Empty.
            string codeAssetBundleName;
            if (CodeMainAssetDic.TryGetValue(AssetBundleConstant.CodeOutLocation, out codeAssetBundleName))
                return codeAssetBundleName;

            Debug.LogErrorFormat("[ERROR] Don't find {0} code asset bundle name.", m_GameName);
            return string.Empty;
        }
        #endregion

        #region Ab file repair
        /// <summary>
        /// Builds an unsent GET for one bundle from the server asset location, the lower-cased
        /// asset folder and the bundle's path. Returns null for an unknown bundle; the caller sends
        /// the request and owns it, and WriteErrorAssetBundleRepairBytes disposes it.
        /// </summary>
        protected UnityWebRequest GetErrorAssetBundleRepairWWW(string assetBundleName)
        {
            AssetBundleInfo info;
            if (AssetBundleInfoDic.TryGetValue(assetBundleName, out info))
            {
                UnityWebRequest www = UnityWebRequest.Get(GetDownloadUrl(string.Format("{0}/{1}", Utility.GetAssetLocation(m_BaseServerDownloadingURL, m_GameName, true), AssetBundleConstant.AssetLocation.ToLower()), info.path));
                www.downloadHandler = new DownloadHandlerBuffer();
                www.disposeDownloadHandlerOnDispose = true;
                return www;
            }

            return null;
        }

        protected void WriteErrorAssetBundleRepairBytes(UnityWebRequest www, string assetBundleName)
        {
            // The local target uses the bundle name, not info.path, under the lower-cased asset
            // folder.
            string cacheFileFullName = GetDownloadCachePath(m_GameName, string.Format("{0}/{1}", AssetBundleConstant.AssetLocation.ToLower(), assetBundleName));
            // A name whose resolved path leaves the local asset folder is refused, and the request
            // is still disposed.
            if (!IsInsideAssetLocation(m_GameName, cacheFileFullName))
            {
                Debug.LogErrorFormat("[ERROR] Asset bundle path is outside the asset folder: {0}", assetBundleName);
                www.Dispose();
                return;
            }

            string parentDirectory = Directory.GetParent(cacheFileFullName).FullName;

            if (!Directory.Exists(parentDirectory))
                Directory.CreateDirectory(parentDirectory);

            // Overwrites any existing file; the request is disposed only after its data has been
            // written.
            File.WriteAllBytes(cacheFileFullName, www.downloadHandler.data);
            www.Dispose();
        }

        /// <summary>
        /// Uses only System.IO on bytes the caller already holds, so it touches no Unity request
        /// object.
        /// </summary>
        protected void WriteErrorAssetBundleRepairBytesByThread(byte[] bytes, string cacheFileFullName)
        {
            string parentDirectory = Directory.GetParent(cacheFileFullName).FullName;
            if (!Directory.Exists(parentDirectory))
                Directory.CreateDirectory(parentDirectory);

            File.WriteAllBytes(cacheFileFullName, bytes);
        }
        #endregion

        #region Ohters
        /// <summary>
        /// Fetches one Base64 JSON config and calls action once: with the parsed value on success,
        /// or with default(T), null for the class types used here, on a network error. Callers
        /// detect failure by checking the field their callback set.
        /// </summary>
        private IEnumerator DownloadConfig<T>(string configFileServerPath, Action<T> action)
        {
            UnityWebRequest www = UnityWebRequest.Get(Utility.MakeUrl(configFileServerPath));
            www.downloadHandler = new DownloadHandlerBuffer();
            www.disposeDownloadHandlerOnDispose = true;

            yield return www.SendWebRequest();

            if (string.IsNullOrEmpty(www.error))
            {
                // Parse results depend on ReadBase64JsonDataFromBase64Text and are not checked here,
                // so a null result reaches the callback unchanged.
                T config = Utility.ReadBase64JsonDataFromBase64Text<T>(www.downloadHandler.text);
                if (action != null)
                    action(config);
            }
            else
            {
                if (action != null)
                    action(default(T));

                // The error is logged after the callback has run.
                Debug.LogErrorFormat("[ERROR] {0}\n{1}", www.error, www.url);
            }

            www.Dispose();
        }

        /// <summary>
        /// Fetches the code context, then the asset context, one after the other; either field may
        /// be left null, and the caller checks both.
        /// </summary>
        private IEnumerator DownloadServerContext(string serverBasePath, string gameName)
        {
            yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetCodeContextFileFullPath(serverBasePath, gameName, true), context =>
            {
                m_ServerCodeContext = context;
            }));

            yield return StartCoroutine(DownloadConfig<AssetBundleContext>(Utility.GetAssetContextFileFullPath(serverBasePath, gameName, true), context =>
            {
                m_ServerAssetContext = context;
            }));
        }

        /// <summary>
        /// Code bundles are queued before asset bundles, each under its own lower-cased folder
        /// name.
        /// </summary>
        private void FillUpdateList(string serverBasePath, bool updateCode, bool updateAsset)
        {
            if (updateCode)
                FillUpdateList(serverBasePath, AssetBundleConstant.CodeLocation.ToLower(), m_ServerCodeContext, m_ClientCodeContext);

            if (updateAsset)
                FillUpdateList(serverBasePath, AssetBundleConstant.AssetLocation.ToLower(), m_ServerAssetContext, m_ClientAssetContext);
        }

        /// <summary>
        /// Keys are "{location}/{path}". The same key later becomes both the download path under
        /// the server asset location and the cache path under the local one, so the local layout
        /// mirrors the server's. Runs on a pool thread while the coroutine polls.
        /// </summary>
        private void FillUpdateList(string serverBasePath, string location, AssetBundleContext serverContext, AssetBundleContext clientContext)
        {
            // Handle client data fatal error ?
            if (clientContext == null)
            {
                // With no local context, every server bundle is queued and its size is added to
                // m_NeedUpdateSize.
                List<AssetBundleInfo> infoList = serverContext.assetBundleInfoList;
                for (int i = 0, iMax = infoList.Count; i < iMax; i++)
                {
                    string update = string.Format("{0}/{1}", location, infoList[i].path);
                    m_UpdateList.Add(update);
                    // Add throws on a key already present, so each path must be unique within a
                    // location.
                    m_UpdateSizeDict.Add(update, infoList[i].byteSize);
                    m_NeedUpdateSize += infoList[i].byteSize;
                }

                return;
            }

            // Client data is valid.
            List<AssetBundleInfo> serverInfoList = serverContext.assetBundleInfoList;
            // Bundles are matched by assetBundleName; bundles that exist only on the client are
            // neither queued nor removed.
            Dictionary<string, AssetBundleInfo> clientAssetBundleDict = clientContext.GetDictBundleNameToBundleInfo();

            for (int i = 0, iMax = serverInfoList.Count; i < iMax; i++)
            {
                AssetBundleInfo clientInfo;
                if (clientAssetBundleDict.TryGetValue(serverInfoList[i].assetBundleName, out clientInfo))
                {
                    // CheckVersion decides whether the local copy still matches; a mismatch queues
                    // the server copy.
                    if (!serverInfoList[i].CheckVersion(clientInfo))
                    {
                        string update = string.Format("{0}/{1}", location, serverInfoList[i].path);
                        m_UpdateList.Add(update);
                        m_UpdateSizeDict.Add(update, serverInfoList[i].byteSize);
                        m_NeedUpdateSize += serverInfoList[i].byteSize;
                    }
                }
                else
                {
                    // The client does not exist ? Join update collection.
                    string update = string.Format("{0}/{1}", location, serverInfoList[i].path);
                    m_UpdateList.Add(update);
                    m_UpdateSizeDict.Add(update, serverInfoList[i].byteSize);
                    m_NeedUpdateSize += serverInfoList[i].byteSize;
                }
            }
        }

        private string GetDownloadUrl(string serverBasePath, string relativePath)
        {
            // Joins base and relative path with '/' before MakeUrl.
            return Utility.MakeUrl(string.Format("{0}/{1}", serverBasePath, relativePath));
        }

        protected string GetDownloadCachePath(string gameName, string relativePath)
        {
            return string.Format("{0}/{1}", Utility.GetAssetLocation(Application.persistentDataPath, gameName, false), relativePath);
        }

        private bool IsInsideAssetLocation(string gameName, string fullPath)
        {
            // Resolves both paths, trims trailing separators off the base and appends one, then
            // does an ordinal prefix test. With base /data/g/asset, /data/g/asset/ui/a passes, but
            // /data/g/asset/../x resolves to /data/g/x and fails, and /data/g/asset2/a fails
            // because it lacks the separator.
            string baseFolder = Path.GetFullPath(Utility.GetAssetLocation(Application.persistentDataPath, gameName, false)).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
            string targetPath = Path.GetFullPath(fullPath);
            return targetPath.StartsWith(baseFolder, StringComparison.Ordinal);
        }
        #endregion
        #endregion

        #region Download AssetBundles
        /// <summary>
        /// Runs the whole transfer: approval, a first batch of requests, then a 20 ms polling loop
        /// that tracks progress, writes finished bundles on pool threads, handles failures and
        /// refills the in-flight set.
        /// </summary>
        private IEnumerator DownloadAssetBundles(string serverBasePath, string gameName)
        {
            // The test is strictly greater: with the 1 MiB default, 2 MB needs approval, while
            // 1048576 bytes or less starts at once.
            if (m_NeedUpdateSize > m_FilterWaitingUpdateSize)
                DownloadStartToWaiting();

            // Fires in both cases; a handler that shows a dialog answers through
            // DownloadStartFeedbackResult.
            if (OnDownloadStart != null)
                OnDownloadStart(m_NeedUpdateSize);

            // Checked once per frame.
            while (m_IsWaitingDownloadStart)
                yield return null;

            if (OnDownloadStartFeedbackResult != null)
                OnDownloadStartFeedbackResult(m_WaitingDownloadStartFeedbackResult);

            if (!m_WaitingDownloadStartFeedbackResult)
                yield break;

            float completedDownloadSize = 0;

            if (OnDownloading != null)
                OnDownloading((long)completedDownloadSize);

            // Starts requests from the end of m_UpdateList up to the cap. With 20 keys and a cap
            // of 8, keys 19 down to 12 start and 12 keys stay queued.
            for (int i = m_UpdateList.Count - 1; i >= 0; i--)
            {
                UnityWebRequest www = UnityWebRequest.Get(GetDownloadUrl(Utility.GetAssetLocation(serverBasePath, gameName, true), m_UpdateList[i]));
                www.downloadHandler = new DownloadHandlerBuffer();
                www.disposeDownloadHandlerOnDispose = true;
                // Not awaited; the polling loop below watches every request.
                www.SendWebRequest();
                m_UpdateWWWs.Add(m_UpdateList[i], www);
                m_CurUpdateProgressCount++;
                m_UpdateList.RemoveAt(i);

                if (m_CurUpdateProgressCount >= m_MaxUpdateProgressCount)
                    break;
            }

            List<string> keysToRemove = new List<string>();
            // Each pass measures progress, collects finished and failed requests, hands finished
            // bytes to a writer, disposes written requests, retries or drops failures, then
            // refills up to the cap.
            do
            {
                // Progress starts from completed bytes and adds each in-flight bundle's size times
                // its downloadProgress. With 3 MB done and a 2 MB bundle at 0.5, 4 MB is reported.
                completedDownloadSize = m_CurUpdateSize;

                foreach (KeyValuePair<string, UnityWebRequest> www in m_UpdateWWWs)
                {
                    UnityWebRequest updateWWW = www.Value;

                    // www error ?
                    if (!string.IsNullOrEmpty(updateWWW.error))
                    {
                        // The error check comes before isDone, so a finished request with an error
                        // counts as failed; its key goes to m_UpdateErrors, and its slot stays
                        // counted until it is retried or dropped.
                        Debug.LogErrorFormat("[ERROR] {0} . Will auto try download again ! {1}", updateWWW.error, updateWWW.url);
                        m_UpdateErrors.Add(www.Key);
                        updateWWW.Dispose();
                        DownloadingToSupend();
                        continue;
                    }

                    // Client download size
                    completedDownloadSize += (m_UpdateSizeDict[www.Key] * updateWWW.downloadProgress);

                    // A finished request frees its slot and moves to m_UpdateCompleteWWWs, where
                    // it stays until its bytes are written.
                    if (updateWWW.isDone)
                    {
                        m_CurUpdateSize += m_UpdateSizeDict[www.Key];
                        keysToRemove.Add(www.Key);

                        // Add to completed update collection
                        m_UpdateCompleteWWWs.Add(www.Key, www.Value);
                        m_CurUpdateProgressCount--;
                    }
                }

                if (keysToRemove.Count > 0)
                {
                    // Saved for keys
                    List<string> updateCompletedKeyList = new List<string>(keysToRemove);
                    // downloadHandler.data is read here on the main thread, so the worker only
                    // receives plain byte arrays.
                    Dictionary<string, byte[]> cacheFileDict = new Dictionary<string, byte[]>();
                    for (int i = 0; i < updateCompletedKeyList.Count; i++)
                    {
                        string key = updateCompletedKeyList[i];
                        string cacheFileFullName = GetDownloadCachePath(m_GameName, key);
                        // A key resolving outside the local asset folder gets no file, yet it
                        // stays in the copied key list, so its request is still disposed once the
                        // worker reports.
                        if (!IsInsideAssetLocation(m_GameName, cacheFileFullName))
                        {
                            Debug.LogErrorFormat("[ERROR] Asset bundle path is outside the asset folder: {0}", key);
                            continue;
                        }

                        // Cache of a array of bytes written to a regional layout may not be able to replace resources already loaded.
                        // http://forum.unity3d.com/threads/native-streaming-assetbundle-data-removeobjectinternalcall-loaderid-4-not-loaded.450410/
                        // http://forum.unity3d.com/threads/native-streaming-assetbundle-data-removeobjectinternalcall-loaderid-4-not-loaded.450410/page-4#post-3071543

                        cacheFileDict.Add(cacheFileFullName, m_UpdateCompleteWWWs[key].downloadHandler.data);
                    }

                    // Writes happen in dictionary order. An exception stops the rest of this
                    // batch, is logged and keeps the version files unsaved; the keys are still
                    // marked cached.
                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        string cacheFileFullName = null;
                        try
                        {
                            foreach (KeyValuePair<string, byte[]> item in cacheFileDict)
                            {
                                cacheFileFullName = item.Key;
                                string parentDirectory = Directory.GetParent(cacheFileFullName).FullName;
                                if (!Directory.Exists(parentDirectory))
                                    Directory.CreateDirectory(parentDirectory);

                                File.WriteAllBytes(cacheFileFullName, item.Value);
                            }
                        }
                        catch (Exception e)
                        {
                            // The logged names come from AssetBundleInfoDic lookups keyed first by
                            // the file name after the last '/', then by that result; either is
                            // string.Empty when nothing matches.
                            string fileName = cacheFileFullName.Substring(cacheFileFullName.LastIndexOf("/") + 1);
                            string assetBundleName = GetAssetName(fileName);
                            string assetName = GetAssetName(assetBundleName);

                            Debug.LogErrorFormat("[ERROR] Write file to local disk error ! assetName: {0}, assetBundleName: {1} Error message: {2}.", assetName, assetBundleName, e.Message);
                            DownloadingToSupend();
                        }

                        // Runs after success and failure alike, so the coroutine disposes every
                        // request of the batch.
                        lock (m_CacheThreadLock)
                        {
                            m_CachedKeys.AddRange(updateCompletedKeyList);
                        }
                    });

                    // remove update completed www
                    foreach (string key in keysToRemove)
                    {
                        // Removed only after the foreach, since a Dictionary must not change while
                        // it is being enumerated.
                        m_UpdateWWWs.Remove(key);
                    }

                    // reset
                    keysToRemove.Clear();
                }

                // Realse the resources of all www already download ..
                lock (m_CacheThreadLock)
                {
                    // Each cached key whose finished request is found has that request disposed
                    // and removed from both collections; a key without one is only logged.
                    for (int i = 0; i < m_CachedKeys.Count; i++)
                    {
                        string key = m_CachedKeys[i];

                        UnityWebRequest updateCompletedWWW;
                        if (m_UpdateCompleteWWWs.TryGetValue(key, out updateCompletedWWW))
                        {
                            m_UpdateCompleteWWWs.Remove(key);
                            updateCompletedWWW.Dispose();
                            m_CachedKeys.RemoveAt(i);
                        }
                        else
                        {
                            Debug.LogErrorFormat("[ERROR] Do not find completed key {0}.", key);
                        }
                    }
                }

                // Failed requests are tried again only if the OnDownloadSupend handler calls
                // SupendToRecovery; otherwise they are dropped and the version files stay unsaved.
                if (m_UpdateErrors.Count > 0 && OnDownloadSupend != null)
                    OnDownloadSupend();

                // start update error asset bundles again 
                foreach (var error in m_UpdateErrors)
                {
                    // While the flag is still set, the failed key is dropped: its entry leaves
                    // m_UpdateWWWs and its slot is freed.
                    if (m_IsDownloadError)
                    {
                        m_UpdateWWWs.Remove(error);
                        m_CurUpdateProgressCount--;
                        continue;
                    }

                    UnityWebRequest www = UnityWebRequest.Get(GetDownloadUrl(Utility.GetAssetLocation(serverBasePath, gameName, true), error));
                    www.downloadHandler = new DownloadHandlerBuffer();
                    www.disposeDownloadHandlerOnDispose = true;
                    www.SendWebRequest();
                    // The indexer replaces the disposed request under the same key, and the slot
                    // count is unchanged because the key keeps its slot.
                    m_UpdateWWWs[error] = www;
                }

                // Emptied each pass; a retried key comes back here only if its new request fails
                // too.
                m_UpdateErrors.Clear();

                // continue download resource 
                for (int i = m_UpdateList.Count - 1; i >= 0; i--)
                {
                    // Refills only the slots freed this pass, again from the end of the list.
                    if (m_CurUpdateProgressCount >= m_MaxUpdateProgressCount)
                        break;

                    UnityWebRequest www = UnityWebRequest.Get(GetDownloadUrl(Utility.GetAssetLocation(serverBasePath, gameName, true), m_UpdateList[i]));
                    www.downloadHandler = new DownloadHandlerBuffer();
                    www.disposeDownloadHandlerOnDispose = true;
                    www.SendWebRequest();
                    m_UpdateWWWs.Add(m_UpdateList[i], www);
                    m_CurUpdateProgressCount++;
                    m_UpdateList.RemoveAt(i);
                }

                // interval 20ms
                yield return new WaitForSeconds(0.02f);

                // Reports the value measured at the start of this pass, after the 20 ms wait.
                if (OnDownloading != null)
                    OnDownloading((long)completedDownloadSize);

            } while (m_CurUpdateProgressCount > 0 || m_UpdateList.Count > 0 || m_UpdateWWWs.Count > 0 || m_UpdateErrors.Count > 0 || m_UpdateCompleteWWWs.Count > 0);

            // Reached only when no key is queued, in flight, failed or waiting to be written, so
            // every bundle file has been written or has failed before the version files are
            // considered.
            m_UpdateSizeDict.Clear();
        }
        #endregion
    }
}
