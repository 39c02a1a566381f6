/*
 * Loads Unity asset bundles by name, keeps a reference count for each one, and serves assets and
 * scenes from them, either through a per-frame pipeline or synchronously. The async entry points
 * map an asset name to its bundle through AssetMainAssetDic, then start or queue LoadFromFileAsync
 * requests for that bundle and its manifest dependencies. They also register a load operation that
 * Update advances, and a coroutine waits on it, passes the result to a callback and can release
 * the bundle afterwards. Update moves queued requests into free slots and turns finished requests
 * into LoadedAssetBundle entries; a bundle that failed to load from file is replaced by a web
 * repair request whose data is also written to a cache file. An optional batch mode reports
 * byte-weighted bundle progress and per-asset progress through callbacks. m_AssetABManifest must
 * be set before any bundle other than the manifest is loaded.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using UnityEngine.Networking;

namespace AssetBundles
{
	/// <summary>
	/// Owns all the bundle state tables below. They are keyed by bundle name, except
	/// m_ProgressiveOperations, which is keyed by asset, embedded asset or level name.
	/// </summary>
	public class AssetBundleManager : AssetBundleValidationOperation
	{
		/// <summary>
		/// A queued load: the bundle name plus the file path built for it, so Update can start the
		/// request later without building the path again.
		/// </summary>
		protected class WaitingAssetBundle
		{
			public string m_AssetBundleName;
			public string m_AssetBundleUrl;


			public WaitingAssetBundle(string assetBundleName, string assetBundleUrl) 
			{
				this.m_AssetBundleName = assetBundleName;
				this.m_AssetBundleUrl = assetBundleUrl;
			}
		}

		/// <summary>
		/// Counts only entries of m_DownloadingWWWs. Both LoadAssetBundleInternal and Update stop
		/// starting requests at this number and queue the rest.
		/// </summary>
		protected int m_MaxDownloadingWWWCount = 10; // 最大同时下载Web请求数量

		/// <summary>
		/// Kept in step with m_WaitingDownloadAssetBundles. The queue gives first-in order for
		/// Update, and the dictionary gives a quick check that a bundle is already waiting.
		/// </summary>
		protected Queue<WaitingAssetBundle> m_WaitingAssetBundles = new Queue<WaitingAssetBundle>(); // 等待下载的请求
		protected Dictionary<string, string> m_WaitingDownloadAssetBundles = new Dictionary<string, string>(); // 等待下载的AB包

		protected Dictionary<string, LoadedAssetBundle> m_LoadedAssetBundles = new Dictionary<string, LoadedAssetBundle>(); // 加载成功的AB包

		protected Dictionary<string, AssetBundleCreateRequest> m_DownloadingWWWs = new Dictionary<string, AssetBundleCreateRequest> (); // 正在下载的请求
		/// <summary>
		/// Extra references requested while a bundle was still waiting or loading. Update adds them
		/// to the bundle's count when it loads, then drops the entry.
		/// </summary>
		protected Dictionary<string, int> m_DownloadingWWWReferencedCounts = new Dictionary<string, int>(); // 下载中的计数
		/// <summary>
		/// A bundle with an entry here is reported as missing by GetLoadedAssetBundle and gets a
		/// repair request. The entry is removed once a repair request succeeds.
		/// </summary>
		protected Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string> (); // 发生错误的请求

		/// <summary>
		/// Dependency lists recorded per main bundle, so that releasing the main bundle can release
		/// the same dependencies and GetLoadedAssetBundle can wait for them.
		/// </summary>
		protected Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]> (); // 加载依赖
		/// <summary>
		/// Web requests that stand in for bundles that failed to load from file. Update recreates a
		/// request while its error string is set.
		/// </summary>
		protected Dictionary<string, UnityWebRequest> m_ErrorRepairWWWs = new Dictionary<string, UnityWebRequest>(); // 加载错误的修复请求

		/// <summary>
		/// Names of bundles finished by Update's async path. Batch progress reads it to count a
		/// bundle at its full size.
		/// </summary>
		protected List<string> m_LoadedAssetBunldeNameList = new List<string> (); // 当前包名

		protected Dictionary<string, AssetBundleLoadOperation> m_ProgressiveOperations = new Dictionary<string, AssetBundleLoadOperation> (); // 关卡数据加载缓存
		/// <summary>
		/// Names of embedded assets whose full-asset operations finished in Update. The batch end
		/// callback fires when its count matches the batch list.
		/// </summary>
		protected List<string> m_LoadedAssetBunldeEmbeddedAssetNameList = new List<string> ();

		/// <summary>
		/// Cleared and refilled on each Update, so that removals and repair restarts run after the
		/// scans over in-flight and repair requests.
		/// </summary>
		private List<string> keysToRemove = new List<string>();
		private List<string> keysToError = new List<string>();


		// 加载AB包
		protected void LoadAssetBundle (string assetBundleName, bool isLoadingAssetBundleManifest = false)
		{
			// Dependencies are found through the manifest, so only the load of the manifest bundle
			// itself may run before it exists.
			if (!isLoadingAssetBundleManifest && m_AssetABManifest == null) 
			{
				Debug.LogError("[ERROR] Please initialize AssetBundleManifest, m_AssetABManifest == null !");
				return;
			}

			// 检查是否已经加载过了
			if (!LoadAssetBundleInternal (assetBundleName, isLoadingAssetBundleManifest)) 
			{
				// LoadAssetBundleInternal returns false only when this call started or queued a
				// new load. Dependencies are therefore requested only for a fresh load of the
				// bundle.
				if (!isLoadingAssetBundleManifest)
					LoadAssetDependencies(assetBundleName); // 加载AB包的依赖包
			}
		}

		// 加载AB包的主资源包
		protected void LoadMainAssetBundle (string assetName, bool isLoadingAssetBundleManifest = false)
		{
			string assetBundleName = null;
			// The asset name must be registered as a main asset. The value found is the bundle
			// that holds it.
			if (AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				if (!isLoadingAssetBundleManifest && m_AssetABManifest == null) 
				{
					Debug.LogError("[ERROR] Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
					return;
				}

				// 检查是否已经加载过了
				if (!LoadAssetBundleInternal (assetBundleName, isLoadingAssetBundleManifest)) 
				{
					if (!isLoadingAssetBundleManifest)
						LoadAssetDependencies(assetBundleName); // 加载AB包的依赖包
				}
			}else{
				Debug.LogErrorFormat("[ERROR] {0} is not a main asset !",assetName);
			}
		}

		/// <summary>
		/// Returns true, after adding one reference, when the bundle is already loaded, waiting or
		/// loading; returns false when this call started or queued a new load. The bundle name must
		/// be a key of AssetBundleInfoDic, whose path is indexed directly.
		/// </summary>
		protected bool LoadAssetBundleInternal (string assetBundleName, bool isLoadingAssetBundleManifest)
		{
			LoadedAssetBundle bundle = null;
			m_LoadedAssetBundles.TryGetValue (assetBundleName, out bundle);
			if (bundle != null) 
			{
				bundle.m_ReferencedCount++;
				return true;
			}

			// A bundle in flight has no LoadedAssetBundle yet, so its extra references wait in
			// m_DownloadingWWWReferencedCounts until Update creates it.
			if (m_DownloadingWWWs.ContainsKey (assetBundleName) || m_WaitingDownloadAssetBundles.ContainsKey(assetBundleName))
			{
				if (m_DownloadingWWWReferencedCounts.TryGetValue (assetBundleName, out int referencedCount)) {
					m_DownloadingWWWReferencedCounts [assetBundleName] += 1;
				} else {
					m_DownloadingWWWReferencedCounts.Add (assetBundleName, 1);
				}
				return true;
			}

			// Builds a local file path from the base path, the lower-cased asset location and the
			// bundle's relative path. For example, location "Res" and path "ui/main" give
			// "<base>/res/ui/main".
			string url = string.Format ("{0}/{1}/{2}", m_BaseClientSyncLoadPath, AssetBundleConstant.AssetLocation.ToLower (), AssetBundleInfoDic [assetBundleName].path);
            // Example: with the limit of 10 and 10 loads in flight, the bundle goes to the queue,
            // and Update starts it once a slot is free.
            if (m_DownloadingWWWs.Count < m_MaxDownloadingWWWCount) // 如果同时下载少于最大数量
            {
                AssetBundleCreateRequest www = AssetBundle.LoadFromFileAsync(url);
                m_DownloadingWWWs.Add (assetBundleName, www); // 新增到下载中的请求
			} else {
				m_WaitingAssetBundles.Enqueue (new WaitingAssetBundle (assetBundleName, url));
				m_WaitingDownloadAssetBundles.Add (assetBundleName, url);
			}

			return false;
		}

		// 加载AB包中的依赖资源
		protected void LoadAssetDependencies (string assetBundleName)
		{
			if (m_AssetABManifest == null)
			{
				Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
				return;
			}

			// 获取这个资源的所有依赖项
			string[] dependencies = m_AssetABManifest.GetAllDependencies (assetBundleName);
			// A bundle without dependencies gets no m_Dependencies entry, so releasing it releases
			// only the bundle itself.
			if (dependencies.Length == 0)
				return;

			// Dependencies go to LoadAssetBundleInternal rather than LoadAssetBundle, so they do
			// not look up their own dependencies again. GetAllDependencies already returns the
			// whole set from the manifest.
			m_Dependencies.Add (assetBundleName, dependencies);
			for (int i = 0; i < dependencies.Length; i++)
				LoadAssetBundleInternal(dependencies[i], true);
		}

		// 卸载AB包的主资源
		public void UnloadAssetMainAssetBundle(string assetName)
		{
			string assetBundleName = null;
			// Releases one reference on the main bundle and one on each dependency recorded for
			// it, then removes the recorded list. For example, main bundle m with d1 and d2 makes
			// m, d1 and d2 each lose one reference.
			if (AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				UnloadAssetBundleInternal(assetBundleName);
				UnloadAssetDependencies(assetBundleName);
			}else{
				Debug.LogErrorFormat("[ERROR] {0} is not a main asset !",assetName);
			}
		}

		// 卸载AB中的依赖资源
		protected void UnloadAssetDependencies (string assetBundleName)
		{
			string[] dependencies = null;
			// No entry means the bundle had no dependencies or they were already released.
			if (!m_Dependencies.TryGetValue (assetBundleName, out dependencies))
				return;

			foreach (var dependency in dependencies)
			{
				UnloadAssetBundleInternal(dependency);
			}

			m_Dependencies.Remove (assetBundleName);
		}

		// 卸载AB
		protected void UnloadAssetBundleInternal (string assetBundleName)
		{
			string error;
			// GetLoadedAssetBundle returns null for a failed bundle or for one whose recorded
			// dependencies are still loading. In that case no reference is released.
			LoadedAssetBundle bundle = GetLoadedAssetBundle (assetBundleName, out error);
			if (bundle == null) 
				return;

			// Unload(false) frees the bundle but keeps objects already loaded from it, so assets
			// already handed to callers stay valid.
			if (--bundle.m_ReferencedCount == 0) 
			{
                bundle.m_AssetBundle.Unload (false);
				m_LoadedAssetBundles.Remove (assetBundleName);
			}
		}

		// 获取已加载的AB包
		public LoadedAssetBundle GetLoadedAssetBundle (string assetBundleName, out string error)
		{
			// Checks run in this order: the bundle's own load error, whether it is loaded, then
			// each recorded dependency. error stays null unless a load error is found.
			if (m_DownloadingErrors.TryGetValue (assetBundleName, out error)) // 若包加载错误
				return null;

			LoadedAssetBundle bundle = null;
			m_LoadedAssetBundles.TryGetValue (assetBundleName, out bundle); // 获取目标包
			if (bundle == null)
				return null;

			string[] dependencies = null;  // 这个包的依赖包
			if (!m_Dependencies.TryGetValue (assetBundleName, out dependencies))
				return bundle;

			// Example with bundle m and dependencies d1 and d2: if d1 failed, m is returned with
			// d1's error; if d1 is loaded and d2 is still loading, null is returned; once both are
			// loaded, m is returned.
			foreach (var dependency in dependencies)
			{
				if (m_DownloadingErrors.TryGetValue (dependency, out error)) // 依赖包加载错误
					return bundle;

				// 检查所有依赖项是否加载
				LoadedAssetBundle dependentBundle;
				m_LoadedAssetBundles.TryGetValue(dependency, out dependentBundle);
				if (dependentBundle == null)
					return null;
			}

			return bundle;
		}

		// 强制卸载所有AB包
		protected void ForceUnloadAllLoadedAssetBundles(bool unloadAllLoadedObjects = false)
		{
			// Every bundle is unloaded whatever its reference count. With true, objects loaded
			// from the bundles are destroyed as well.
			foreach (var item in m_LoadedAssetBundles)
			{
				item.Value.m_AssetBundle.Unload(unloadAllLoadedObjects);
			}
			
			m_LoadedAssetBundles.Clear();
		}

		/// <summary>
		/// Runs each frame in a fixed order: start queued loads in free slots, collect finished and
		/// failed file loads, advance repair requests, send new repair requests, drop finished
		/// entries from m_DownloadingWWWs, then finish pending load operations. Nothing runs while
		/// m_VersionValidation is set.
		/// </summary>
		protected virtual void Update()
		{
			if (m_VersionValidation)
				return;
			
            // 若下载中的请求小于最大下载数量
            if (m_DownloadingWWWs.Count < m_MaxDownloadingWWWCount)
			{
				// Example: a limit of 10 with 7 in flight gives 3 slots. At most 3 queued bundles
				// start this frame, fewer if the queue empties first.
				int downloadCount = m_MaxDownloadingWWWCount - m_DownloadingWWWs.Count;
				for(int i = 0; i < downloadCount; i++)
				{
					WaitingAssetBundle waitingAssetBundle = null;
					if(m_WaitingAssetBundles.Count <= 0) break;

					waitingAssetBundle = m_WaitingAssetBundles.Dequeue();
					// The lookup entry is removed together with the dequeue, so
					// LoadAssetBundleInternal now finds the bundle through m_DownloadingWWWs
					// instead.
					m_WaitingDownloadAssetBundles.Remove(waitingAssetBundle.m_AssetBundleName);
                    AssetBundleCreateRequest www = AssetBundle.LoadFromFileAsync(waitingAssetBundle.m_AssetBundleUrl);
                    m_DownloadingWWWs.Add(waitingAssetBundle.m_AssetBundleName, www);
				}
			}

			// 请求有新下载完成的或有错误的情况
			keysToRemove.Clear();
			keysToError.Clear();

			// Iterates over a snapshot of the keys. Finished entries are removed only after the
			// repair pass, which also adds to keysToRemove and keysToError.
			List<string> items = new List<string>(m_DownloadingWWWs.Keys);
			for(int i = 0 ; i < items.Count ; i ++)
			{
				string key = items[i];

				AssetBundleCreateRequest www = m_DownloadingWWWs [key];

				// The batch progress callback fires once for each in-flight request in each frame,
				// not once per frame.
				CallBatchLoadingProgressAction();

				if (www.isDone)
				{
					AssetBundle bundle = www.assetBundle;
					// A finished request with no bundle is recorded as an error, queued for a
					// repair request and dropped from the in-flight table.
					if (bundle == null)
					{
						m_DownloadingErrors[key] = string.Format("{0} is not a valid asset bundle.", key);
                        keysToError.Add(key);
                        keysToRemove.Add(key);

						Debug.LogErrorFormat("[ERROR] Local loading sucess but asset bunlde is null! asset name: {0}, asset bundle name: {1}, asset path: {2}.", GetAssetName(key), key, GetAssetPath(key) );
						continue;
					} 
					else 
					{
						// 总的AB包加一
						m_LoadedAssetBundles.Add (key, new LoadedAssetBundle (bundle));

						// References requested while the bundle was loading are added to the count
						// the new LoadedAssetBundle starts with.
						if (m_DownloadingWWWReferencedCounts.TryGetValue (key, out int referencedCount)) {
							m_LoadedAssetBundles [key].m_ReferencedCount += referencedCount;
							m_DownloadingWWWReferencedCounts.Remove (key);
						}

						// 待删除键值对加一
						keysToRemove.Add (key);

						// Recorded for batch progress, which then counts the bundle at its full
						// size.
						m_LoadedAssetBunldeNameList.Add(key);
						continue;
					}
				}
			}

			// Repair requests are checked only while some load error is recorded. A successful
			// repair removes its error.
			if (m_DownloadingErrors.Count > 0)
			{
				List<string> keys = new List<string>(m_ErrorRepairWWWs.Keys);
				for(int i = 0 ; i < keys.Count ; i ++)
				{
					string key = keys[i];
					UnityWebRequest www = m_ErrorRepairWWWs [key];
					// A repair request with an error is added to keysToError, so the loop below
					// disposes it and sends a fresh one.
					if (!string.IsNullOrEmpty (www.error)) 
					{
                        keysToError.Add(key);
						Debug.LogErrorFormat("[ERROR] Remote loading failure! asset name: {0}, asset bundle name: {1}, asset path: {2}.", GetAssetName(key), key, www.url );						continue;
					}

                    if (www.isDone)
                    {
                        // The downloaded bytes are loaded as a bundle from memory. After that they
                        // follow the same bookkeeping as a file load: add the bundle, fold in
                        // pending references and record the name.
                        AssetBundle bundle = AssetBundle.LoadFromMemory(www.downloadHandler.data);
                        
                        m_LoadedAssetBundles.Add(key, new LoadedAssetBundle(bundle));
                        if (m_DownloadingWWWReferencedCounts.TryGetValue (key, out int referencedCount)) {
                            m_LoadedAssetBundles [key].m_ReferencedCount += referencedCount;
                            m_DownloadingWWWReferencedCounts.Remove (key);
                        }

                        m_DownloadingErrors.Remove(key);
                        m_ErrorRepairWWWs.Remove(key);

                        // The key is usually already gone from m_DownloadingWWWs. Removing an
                        // absent key from a dictionary does nothing.
                        keysToRemove.Add(key);
						m_LoadedAssetBunldeNameList.Add(key);

                        // The bytes and target path are taken before Dispose, and the worker
                        // thread uses only these locals, not the request.
                        byte[] cacheFileBytes = www.downloadHandler.data;
                        string cacheFileFullName = GetDownloadCachePath(m_GameName, string.Format("{0}/{1}", AssetBundleConstant.AssetLocation.ToLower(), key));
                        www.Dispose();
                        // The cache file is written on a thread-pool thread so the frame is not
                        // blocked. A failure there is logged, and the bundle already loaded in
                        // memory is not affected.
                        System.Threading.ThreadPool.QueueUserWorkItem((object state) => 
						{
							try {
								string cacheFileDirectory = System.IO.Directory.GetParent(cacheFileFullName).FullName;
								if (!System.IO.Directory.Exists(cacheFileDirectory)) {
									System.IO.Directory.CreateDirectory(cacheFileDirectory);
								}
								System.IO.File.WriteAllBytes(cacheFileFullName, cacheFileBytes);
							} catch (System.Exception exception) {
								Debug.LogErrorFormat("[ERROR] Repair error! {0}", exception.ToString());
							}
						});
                        continue;
                    }
                }
            }
            
            // 将错误请求补充
            for( int i = 0 ; i < keysToError.Count ; i ++ )
			{
				string key = keysToError[i];
				// A key seen for the first time gets a new request from
				// GetErrorAssetBundleRepairWWW. A key with an earlier failed request has that
				// request disposed and replaced.
				if(!m_ErrorRepairWWWs.ContainsKey(key))
				{
                    UnityWebRequest www = GetErrorAssetBundleRepairWWW(key);
                    m_ErrorRepairWWWs.Add(key, www);
				}else{
                    UnityWebRequest www = GetErrorAssetBundleRepairWWW(key);
					m_ErrorRepairWWWs[key].Dispose();
					m_ErrorRepairWWWs[key] = www;
				}
				m_ErrorRepairWWWs[key].SendWebRequest();
			}

			// 删除下载请求
			for( int i = 0; i < keysToRemove.Count; i ++ )
			{
				// Removal runs after both passes, so keys collected from either pass are handled
				// in one place.
				string key = keysToRemove[i];
				m_DownloadingWWWs.Remove(key);
			}

			// 关卡数据加载
			if (m_ProgressiveOperations.Count > 0)
			{
				List<string> keys = new List<string>(m_ProgressiveOperations.Keys);
				for( int i = 0; i < keys.Count; i++ )
				{
					string key = keys[i];
					AssetBundleLoadOperation operation = m_ProgressiveOperations[key];
					// An operation is finished when its Update returns false and IsDone is true.
					// Unfinished operations stay for the next frame.
					if (!operation.Update () && operation.IsDone ()) 
					{
						// Only operations of type AssetBundleLoadAssetOperationFull report to the
						// batch callbacks. Operations not of that type are only removed.
						if(m_ProgressiveOperations[key] is AssetBundleLoadAssetOperationFull)
						{
							var prefab = ((AssetBundleLoadAssetOperationFull)operation).GetAsset<UnityEngine.Object>();
							if(prefab != null){
								CallBatchLoadingStepFinishedAction( key, prefab );
							}else{
								Debug.LogErrorFormat("[ERROR] Batch Loading, prefab == null, This embedded asset name {0}", key );

								CallBatchLoadingStepFinishedAction( key, null );
							}

						    // The name is added before the progress and end callbacks run, so both
						    // see this asset as done.
						    m_LoadedAssetBunldeEmbeddedAssetNameList.Add(key);

							// 批量加载进度表处理
							CallBatchLoadingProgressAction();

							// 返回所有批量加载的资源
							CallBatchLoadingEndAction();
						}

						// Removing the entry frees the key, so the same name can be registered by
						// a later load.
						m_ProgressiveOperations.Remove(key);
					} 
				}
			}
		}

        /// <summary>
        /// Destroying the manager unloads every bundle with true, which also destroys objects
        /// loaded from them.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            ForceUnloadAllLoadedAssetBundles(true);
		}

		// 异步加载资源
		protected AssetBundleLoadAssetOperation LoadAssetAsync( string assetBundleName, string assetName, System.Type type )
		{
			AssetBundleLoadAssetOperation operation = null;

			// Takes a bundle name directly, unlike the overloads below, which look the bundle up
			// from the asset name. The operation is registered under the asset name.
			LoadAssetBundle(assetBundleName, false);
			operation = new AssetBundleLoadAssetOperationFull(this, assetBundleName, assetName, type);
			m_ProgressiveOperations.Add(assetName, operation);

			return operation;
		}

		// 异步加载主资源
		protected AssetBundleLoadAssetOperation LoadMainAssetAsync( string assetName, System.Type type)
		{
			// Uses the asset name as the embedded asset name too.
			return LoadMainAssetAsync (assetName, assetName, type);
		}

		// 异步加载主资源
		protected AssetBundleLoadAssetOperation LoadMainAssetAsync ( string assetName, string embeddedAssetName, System.Type type )
		{
			AssetBundleLoadAssetOperation operation = null;

			string assetBundleName = null;
			// Returns null when the name is not a main asset, and the coroutines below check for
			// that.
			if (AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				LoadAssetBundle(assetBundleName, false);
				operation = new AssetBundleLoadAssetOperationFull(this, assetBundleName, embeddedAssetName, type);
				// The operation is keyed by the embedded asset name, which is also the name
				// reported to the batch callbacks.
				m_ProgressiveOperations.Add(embeddedAssetName, operation);
			}else{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, embeddedAssetName);
			}

			return operation;
		}

		// 异步加载主资源所有的子资源
		protected AssetBundleLoadAssetOperation LoadAllAssetsAsync( string assetName, System.Type type )
		{
			AssetBundleLoadAssetOperation operation = null;

			string assetBundleName = null;
			if (AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				LoadAssetBundle(assetBundleName, false);
				// This operation is keyed by the main asset name.
				operation = new AssetBundleLoadAllAssetsOperationFull( this, assetBundleName, type );
				m_ProgressiveOperations.Add(assetName, operation);
			}else{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, "(load all assets)");
			}

			return operation;
		}

		// 异步加载场景
		protected AssetBundleLoadOperation LoadLevelAsync ( string levelName, bool isAdditive )
		{
			AssetBundleLoadOperation operation = null;

			string assetBundleName = null;
			// The level name also serves as the main asset key here. The next overload takes the
			// two names separately.
			if (AssetMainAssetDic.TryGetValue( levelName, out assetBundleName ))
			{
				LoadAssetBundle(assetBundleName, false);
				operation = new AssetBundleLoadLevelOperation (this, assetBundleName, levelName, isAdditive);
				m_ProgressiveOperations.Add(levelName, operation);
			}else{
				Debug.LogErrorFormat("[ERROR] {0} is not a main asset !", levelName);
			}

			return operation;
		}

		// 异步加载场景
		protected AssetBundleLoadOperation LoadLevelAsync ( string assetName, string levelName, bool isAdditive )
		{
			AssetBundleLoadOperation operation = null;

			string assetBundleName = null;
			if (AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				LoadAssetBundle(assetBundleName, false);
				operation = new AssetBundleLoadLevelOperation (this, assetBundleName, levelName, isAdditive);
				m_ProgressiveOperations.Add(levelName, operation);
			}else{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, levelName);
			}

			return operation;
		}

		// —————————————————————————————————————————————————————————————— 资源接口部分

		// 异步加载物体
		public void LoadObjectAsync(string assetName, System.Action<UnityEngine.Object> completedAction)
		{
			// Defaults: the embedded asset name equals the asset name, and autoUnload is true.
			LoadObjectAsync(assetName, assetName, true, completedAction);
		}

		// 异步加载物体
		public void LoadObjectAsync(string assetName, bool autoUnload, System.Action<UnityEngine.Object> completedAction)
		{
			LoadObjectAsync(assetName, assetName, autoUnload, completedAction);
		}

		// 异步加载物体
		public void LoadObjectAsync(string assetName, string embeddedAssetName, System.Action<UnityEngine.Object> completedAction)
		{
			LoadObjectAsync(assetName, embeddedAssetName, true, completedAction);
		}

		// 异步加载物体
		public void LoadObjectAsync(string assetName, string embeddedAssetName, bool autoUnload, System.Action<UnityEngine.Object> completedAction)
		{
			StartCoroutine(LoadObjectCoroutine(assetName, embeddedAssetName, autoUnload, prefab => {
				if (completedAction != null)
				{
					completedAction(prefab);
				}
			}));
		}

		// 异步加载物体协程
		protected IEnumerator LoadObjectCoroutine (string assetName, string embeddedAssetName, bool autoUnload, System.Action<UnityEngine.Object> completedAction)
		{
			// Always asks for UnityEngine.Object, so callers cast the result, as
			// LoadAudioClipAsync does.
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
			// Runs the operation as a nested coroutine and resumes once it has finished.
			yield return StartCoroutine(request);

			// The asset is fetched before the optional release. Unload(false) keeps it alive if
			// the bundle's count reaches zero.
			var prefab = request.GetAsset<UnityEngine.Object>();

			// 根据参数判断是否需要把AB包释放掉
			if(autoUnload) UnloadAssetMainAssetBundle(assetName);

			// Each path calls the callback exactly once: with the asset on success, with null on
			// any failure.
			if (prefab != null)
			{
				if (completedAction != null)
				{
					completedAction(prefab);
				}
			}else{
				Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}", assetName, embeddedAssetName);

				if (completedAction != null)
				{
					completedAction(null);
				}
			}
		}

		// 异步加载所有物体
		public void LoadAllObjectsAsync(string assetName, System.Type type, System.Action<UnityEngine.Object[]> completedAction)
		{
			LoadAllObjectsAsync(assetName, true, type, completedAction);
		}

		// 异步加载所有物体
		public void LoadAllObjectsAsync(string assetName, bool autoUnload, System.Type type, System.Action<UnityEngine.Object[]> completedAction)
		{
			StartCoroutine(LoadAllObjectsCoroutine(assetName, autoUnload, type, objs => {
				if (completedAction != null)
				{
					completedAction(objs);
				}
			}));
		}

		// 异步加载所有物体协程
		protected IEnumerator LoadAllObjectsCoroutine (string assetName, bool autoUnload, System.Type type, System.Action<UnityEngine.Object[]> completedAction )
		{
			// The as cast gives null both when the name is not a main asset and when the operation
			// has another type.
			var request = LoadAllAssetsAsync(assetName, type) as AssetBundleLoadAllAssetsOperationFull;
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

            var prefabs = request.GetAssets();

			// 根据参数判断是否需要把AB包释放掉
			if(autoUnload) UnloadAssetMainAssetBundle(assetName);

			if (prefabs != null)
			{
				if (completedAction != null)
				{
					completedAction(prefabs);
				}
			}else{
				Debug.LogErrorFormat("[ERROR] prefab == null, This asset name {0} -> {1}", assetName, "(load all assets)");

				if (completedAction != null)
				{
					completedAction(null);
				}
			}
		}

		// 异步加载场景
		public void LoadLevelAsync(string levelName, bool isAdditive, System.Action<bool> completedAction)
		{
			// Overloads without autoUnload release the level's bundle after the level has loaded.
			StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, true, completedAction));
		}

		// 异步加载场景
		public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, System.Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, true, completedAction));
		}

		// 异步加载场景
		public void LoadLevelAsync(string levelName, bool isAdditive, bool autoUnload, System.Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, autoUnload, completedAction));
		}

		// 异步加载场景
		public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, bool autoUnload, System.Action<bool> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, autoUnload, completedAction));
		}

		// 异步加载场景协程
		protected IEnumerator LoadLevelCoroutine(string assetName, string levelName, bool isAdditive, bool autoUnload, System.Action<bool> completedAction)
		{
			// Calls the three-argument LoadLevelAsync, whose operation Update also advances under
			// the level name.
			AssetBundleLoadOperation request = LoadLevelAsync(assetName, levelName, isAdditive);
			if (request == null)
			{
				Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This level name {0} -> {1}", assetName, levelName);

				if (completedAction != null)
				{
					completedAction(false);
				}

				yield break;
			}

			yield return StartCoroutine(request);

			// 根据参数判断是否需要把AB包释放掉
			if(autoUnload) UnloadAssetMainAssetBundle(assetName);

			// Once the operation has been started, this overload reports only true, after the
			// operation finishes.
			if (completedAction != null)
			{
				completedAction(true);
			}
		}

		// 异步加载场景
		public void LoadLevelAsync(string levelName, bool isAdditive, System.Action<bool, float> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, true, completedAction));
		}

		// 异步加载场景
		public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, System.Action<bool, float> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, true, completedAction));
		}

		// 异步加载场景
		public void LoadLevelAsync(string levelName, bool isAdditive, bool autoUnload, System.Action<bool, float> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(levelName, levelName, isAdditive, autoUnload, completedAction));
		}

		// 异步加载场景
		public void LoadLevelAsync(string assetName, string levelName, bool isAdditive, bool autoUnload, System.Action<bool, float> completedAction)
		{
			StartCoroutine(LoadLevelCoroutine(assetName, levelName, isAdditive, autoUnload, completedAction));
		}

		// 异步加载场景协程
		protected IEnumerator LoadLevelCoroutine(string assetName, string levelName, bool isAdditive, bool autoUnload, System.Action<bool, float> completedAction)
		{
			// The explicit cast passes a null through, and the check below handles it.
			AssetBundleLoadLevelOperation request = (AssetBundleLoadLevelOperation)LoadLevelAsync(assetName, levelName, isAdditive);
			if (request == null)
			{
				Debug.LogErrorFormat("[ERROR] AssetBundleLoadAssetOperation is null ! This level name {0} -> {1}", assetName, levelName);

				if (completedAction != null)
				{
                    completedAction(false, 0.0f);
				}

				yield break;
			}

			// Started without yield, so this loop can report progress every frame while the
			// operation runs.
			StartCoroutine(request);

			while (!request.IsDone())
			{
				if (completedAction != null)
				{
                    // Progress is scaled so that 0.9 reads as complete: 0.45 gives 0.5, and 0.9 or
                    // more gives 1.0.
                    completedAction(false, Mathf.Clamp01(request.GetProgress() / 0.9f));
				}

				yield return null;
			}

			// 根据参数判断是否需要把AB包释放掉
			if(autoUnload) UnloadAssetMainAssetBundle(assetName);

			if (completedAction != null)
			{
                // The final 1.0 is reported with true only after the loop ends and after the
                // optional release.
                completedAction(true, 1.0f);
			}
		}

		// 同步加载音频
		public AudioClip LoadAudioClip(string assetName)
		{
			// Loads synchronously and then releases the bundle. Dependencies are not loaded first,
			// unlike LoadMainAssetSync. The clip is renamed to Utility.MD5Encrypt of the asset
			// name.
			UnityEngine.AudioClip audioClip = LoadAssetSync<UnityEngine.AudioClip>(assetName, true);
			if (audioClip != null)
				audioClip.name = Utility.MD5Encrypt (assetName);
			return audioClip;
		}

		// 同步加载音频
		public AudioClip LoadAudioClip(string assetName, string embeddedAssetName)
		{
			// The name input joins the asset name and the embedded name with a dot, as
			// LoadAudioClipAsync does, so both paths give a clip the same name.
			UnityEngine.AudioClip audioClip = LoadAssetSync<UnityEngine.AudioClip>(assetName, embeddedAssetName, true);
			if (audioClip != null)
				audioClip.name = Utility.MD5Encrypt (assetName+"."+embeddedAssetName);
			return audioClip;
		}

		// 异步加载音频
		public void LoadAudioClipAsync(string assetName, System.Action<AudioClip> completedAction)
		{
			LoadAudioClipAsync(assetName, assetName, true, completedAction);
		}

		// 异步加载音频
		public void LoadAudioClipAsync(string assetName, string embeddedAssetName, System.Action<AudioClip> completedAction)
		{
			LoadAudioClipAsync(assetName, embeddedAssetName, true, completedAction);
		}

		// 异步加载音频
		public void LoadAudioClipAsync(string assetName, string embeddedAssetName, bool autoUnload, System.Action<AudioClip> completedAction)
		{
			StartCoroutine(LoadObjectCoroutine(assetName, embeddedAssetName, autoUnload, prefab => 
			{
				// A loaded object that is not an AudioClip becomes null here.
				AudioClip audioClip = prefab as AudioClip;
				if (audioClip != null)
					audioClip.name = Utility.MD5Encrypt (assetName+"."+embeddedAssetName);
				completedAction (audioClip);
			}));	
		}

		// —————————————————————————————————————————————————————————————————进度表加载处理

		// 批量加载处理
		protected Dictionary<string, List<string>> m_BatchLoadingAssetNameDict = new Dictionary<string, List<string>>();

		/// <summary>
		/// Unique bundle names of the batch, dependencies included. m_BatchLoadingAssetBundleSize
		/// is the sum of their byte sizes and the divisor of bundle progress.
		/// </summary>
		protected List<string> m_BatchLoadingAssetBundleNameList = new List<string>();

		/// <summary>
		/// Every batch callback depends on this flag, which SetBatchLoadingAssetNameDict sets and
		/// ResetBatchLoadingSetUp clears.
		/// </summary>
		protected bool m_IsBatchLoadingSetted;
		protected long m_BatchLoadingAssetBundleSize;
		/// <summary>
		/// Embedded asset names the batch expects, taken from the dictionary values. It is compared
		/// against m_LoadedAssetBunldeEmbeddedAssetNameList.
		/// </summary>
		protected List<string> m_BatchLoadingEmbeddedAssetNameList = new List<string> ();


		/// <summary>
		/// Receives bundle progress and embedded asset progress, each between 0 and 1.
		/// </summary>
		protected System.Action<float, float> m_BatchLoadingProgressAction;
		protected System.Action<string, UnityEngine.Object> m_BatchLoadingStepFinishedAction;
		protected System.Action m_BatchLoadingEndAction;

	
		// 批量加载的初始化设置
		protected void InitializeBatchLoadingSetUp (Dictionary<string, List<string>> assetNameDict, System.Action<float, float> batchLoadingProgressAction, System.Action<string, UnityEngine.Object> batchLoadingStepFinishedAction, System.Action batchLoadingEndAction)
		{
			// 赋值提供的每次加载完成的回调方法
			m_BatchLoadingProgressAction = batchLoadingProgressAction;
			// Bundle names and sizes are added to those already recorded; ResetBatchLoadingSetUp
			// clears them.
			m_BatchLoadingStepFinishedAction = batchLoadingStepFinishedAction;
			m_BatchLoadingEndAction = batchLoadingEndAction;

			// 设置批量加载列表
			SetBatchLoadingAssetNameDict(assetNameDict);
		}

		// 调用批量加载进度回调
		protected void CallBatchLoadingProgressAction()
		{
			if (m_IsBatchLoadingSetted && m_BatchLoadingProgressAction != null)
			{
				m_BatchLoadingProgressAction (GetAssetBundleBatchLoadingProgress (), GetEmbeddedAssetBatchLoadingProgress ());
			}
		}

		// 调用批量加载单次完成回调
		protected void CallBatchLoadingStepFinishedAction(string embeddedAssetName, UnityEngine.Object prefab)
		{
			if (m_IsBatchLoadingSetted && m_BatchLoadingStepFinishedAction != null)
			{
				m_BatchLoadingStepFinishedAction (embeddedAssetName,prefab);
			}
		}

		// 调用批量加载完成回调
		protected void CallBatchLoadingEndAction()
		{
			// Fires when the number of finished embedded assets equals the batch count. Counts are
			// compared, not names, and an empty batch never fires.
			if ( m_IsBatchLoadingSetted && m_BatchLoadingEmbeddedAssetNameList.Count > 0 && m_BatchLoadingEmbeddedAssetNameList.Count == m_LoadedAssetBunldeEmbeddedAssetNameList.Count && m_BatchLoadingEndAction != null)
			{
				m_BatchLoadingEndAction ();
			}
		}

		// 重置批量加载，清除当前批量加载的数据
		protected void ResetBatchLoadingSetUp()
		{
			// New collections are assigned instead of clearing the old ones, so a list that was
			// passed to SetBatchLoadingEmbeddedAssetNameList is left as it was.
			m_BatchLoadingAssetNameDict = new Dictionary<string, List<string>>();
			m_BatchLoadingAssetBundleNameList = new List<string>();

			m_BatchLoadingEmbeddedAssetNameList = new List<string>();

			// The finished-bundle and finished-asset lists are reset as well, so earlier loads do
			// not count toward the next batch.
			m_LoadedAssetBunldeNameList = new List<string> (); // 当前包名
			m_LoadedAssetBunldeEmbeddedAssetNameList = new List<string> ();

			m_IsBatchLoadingSetted = false;

			m_BatchLoadingAssetBundleSize = 0;

			m_BatchLoadingProgressAction = null;
			m_BatchLoadingStepFinishedAction = null;
			m_BatchLoadingEndAction = null;
		}

		// 设置资源信息
		protected void SetBatchLoadingAssetNameDict(Dictionary<string, List<string>> assetNameDict)
		{
			// Keys are main asset names and values list the embedded asset names of each; the
			// values are flattened into one list.
			List<string> assetNameList = new List<string>(assetNameDict.Keys);
			SetBatchLoadingAssetNameList (assetNameList);

			List<string> embeddedAssetNameList = new List<string>();
			foreach (var item in assetNameDict)
			{
				embeddedAssetNameList.AddRange (item.Value);
			}
			SetBatchLoadingEmbeddedAssetNameList (embeddedAssetNameList);

			m_IsBatchLoadingSetted = true;
		}

		// 设置AB包信息
		protected void SetBatchLoadingAssetNameList( List<string> assetNameList )
		{
			for (int i = 0; i < assetNameList.Count; i++) 
			{
				// Example: asset A in bundle a and asset B in bundle b, both depending on c, give
				// the list a, c, b and the size a + c + b. c is counted once.
				string assetBundleName = GetMainAssetBundleName (assetNameList[i]);
				if (!m_BatchLoadingAssetBundleNameList.Contains (assetBundleName))
				{
					m_BatchLoadingAssetBundleNameList.Add( assetBundleName );
					m_BatchLoadingAssetBundleSize += GetAssetBundleByteSize( assetBundleName );

					string[] depAssetBundleNameList = GetAssetBundleAllDependencies( assetBundleName );
					for (int j = 0; j < depAssetBundleNameList.Length; j++) 
					{
						if (!m_BatchLoadingAssetBundleNameList.Contains (depAssetBundleNameList[j]))
						{
							m_BatchLoadingAssetBundleNameList.Add( depAssetBundleNameList[j] );
							m_BatchLoadingAssetBundleSize += GetAssetBundleByteSize( depAssetBundleNameList[j] );
						}
					}
				}
			}
		}

		// 获取目标资源依赖包名
		protected string[] GetAssetAllDependencies(string assetName)
		{
			// Indexes AssetMainAssetDic directly, so the name must be a main asset. Each
			// dependency bundle is mapped back to a name through GetAssetName.
			string assetBundleName = AssetMainAssetDic[assetName];
			string[] depAssetBundleNameList = m_AssetABManifest.GetAllDependencies( assetBundleName ); 

			string[] depAssetNameList = new string[depAssetBundleNameList.Length];
			for (int i = 0; i < depAssetNameList.Length; i++)
			{
				depAssetNameList[i] = GetAssetName(depAssetBundleNameList[i]);
			}
			return depAssetNameList;
		}

		// 获取AB包依赖包名
		protected string[] GetAssetBundleAllDependencies(string assetBundleName)
		{
			return m_AssetABManifest.GetAllDependencies( assetBundleName );
		}

		// 获取目前资源加载进度
		protected float GetAssetBundleBatchLoadingProgress()
		{
			float completedLoadingSize = 0.0f;
			for (int i = 0; i < m_BatchLoadingAssetBundleNameList.Count; i++) 
			{
	
				string assetBundleName = m_BatchLoadingAssetBundleNameList [i];

				// A bundle in flight counts its size times the request progress, a finished one
				// its full size, and a queued or unrequested one nothing. Example: sizes 100 and
				// 300, the first finished and the second at 0.5, give (100 + 150) / 400 = 0.625.
				if (m_DownloadingWWWs.ContainsKey (assetBundleName))
				{
					var www = m_DownloadingWWWs [assetBundleName];
					long assetBundleSize = GetAssetBundleByteSize (assetBundleName);
					completedLoadingSize += (assetBundleSize * www.progress);
				}
				else if (m_LoadedAssetBunldeNameList.Contains (assetBundleName))
				{
					completedLoadingSize += GetAssetBundleByteSize (assetBundleName);
				}
			}
			return Mathf.Clamp01( completedLoadingSize / m_BatchLoadingAssetBundleSize );
		}

		//__________________embeddedAsset

		// 设置批量的embeddedAssetName进度表
		protected void SetBatchLoadingEmbeddedAssetNameList(List<string> embededAssetNameList)
		{
			m_BatchLoadingEmbeddedAssetNameList = embededAssetNameList;
		}


		// 获取目前embeddedAsset加载进度
		protected float GetEmbeddedAssetBatchLoadingProgress()
		{
			float completedLoadingSize = 0.0f;
			for (int i = 0; i < m_BatchLoadingEmbeddedAssetNameList.Count; i++) 
			{
				string embeddedAssetName = m_BatchLoadingEmbeddedAssetNameList [i];
				// Example: 2 of 4 names finished gives 0.5.
				if (m_LoadedAssetBunldeEmbeddedAssetNameList.Contains (embeddedAssetName))
				{
					completedLoadingSize ++;
				}
			}
			return Mathf.Clamp01( completedLoadingSize / m_BatchLoadingEmbeddedAssetNameList.Count );
		}

		// ———————————————————————————————————————————————————————————————————同步AB包进行加载
		public T LoadMainAssetSync<T>(string assetName) where T : UnityEngine.Object
		{
			// 加载包的依赖项
			LoadAssetDependenciesSync(assetName);
			// Dependencies are loaded and recorded first, so UnloadAssetMainAssetBundle can
			// release them. Here autoUnload is true, so the main bundle and its dependencies are
			// released right after the asset is read.
			return LoadAssetSync<T>(assetName, true);
		}

		/// <summary>
		/// Same as above, for a named asset inside the main asset's bundle.
		/// </summary>
		public T LoadMainAssetSync<T>(string assetName, string embeddedAssetName) where T : UnityEngine.Object
		{
			// 加载包的依赖项
			LoadAssetDependenciesSync(assetName);
			return LoadAssetSync<T>(assetName, embeddedAssetName, true);
		}

		/// <summary>
		/// Passing autoUnload false keeps the bundle and its dependencies open until
		/// UnloadAssetMainAssetBundle is called.
		/// </summary>
		protected T LoadMainAssetSync<T>(string assetName, bool autoUnload) where T : UnityEngine.Object
		{
			// 加载包的依赖项
			LoadAssetDependenciesSync(assetName);

			// 加载资源
			return LoadAssetSync<T>(assetName, autoUnload);
		}

		protected T LoadMainAssetSync<T>(string assetName, string embeddedAssetName, bool autoUnload) where T : UnityEngine.Object
		{
			// 加载包的依赖项
			LoadAssetDependenciesSync(assetName);

			// 加载资源
			return LoadAssetSync<T>(assetName, embeddedAssetName, autoUnload);
		}

		protected T LoadAssetSync<T>(string assetName, bool autoUnload) where T : UnityEngine.Object
		{
			return LoadAssetSync<T>(assetName,assetName,autoUnload);
		}


		// 同步加载
		protected T LoadAssetSync<T>(string assetName, string embeddedAssetName, bool autoUnload) where T : UnityEngine.Object
		{
			// Reuses a loaded bundle or loads it from file, adds one reference, reads the asset,
			// then optionally releases the bundle. Dependencies are not loaded here.
			string assetBundleName = null;
			if(AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				// A bundle that is already loaded is used as it is; the engine loads no second copy of it.
				AssetBundle bundle = m_LoadedAssetBundles.ContainsKey(assetBundleName) ? m_LoadedAssetBundles[assetBundleName].m_AssetBundle : UnityEngine.AssetBundle.LoadFromFile(string.Format("{0}/{1}/{2}", m_BaseClientSyncLoadPath, AssetBundleConstant.AssetLocation.ToLower(), AssetBundleInfoDic [assetBundleName].path));
				// UnityEngine.Object's bool conversion treats a failed LoadFromFile result as
				// false.
				if (bundle)
				{
					// 将此bundle添加到保存加载资源的列表
					LoadedAssetBundle bundleData = null;
					m_LoadedAssetBundles.TryGetValue (assetBundleName, out bundleData);
					// The extra reference on a reused bundle is what a later release with
					// autoUnload takes back, so a bundle shared with other loads stays open.
					if (bundleData != null) {
						bundleData.m_ReferencedCount ++;
					} else {
						m_LoadedAssetBundles.Add (assetBundleName, new LoadedAssetBundle (bundle));
					}

					// LoadAsset reads the named asset of type T from the bundle, and a missing
					// name gives null.
					T prefab = bundle.LoadAsset<T>(embeddedAssetName);

					// 根据参数判断是否需要把AB包释放掉
					if(autoUnload) UnloadAssetMainAssetBundle(assetName);

					return prefab;
				}else{
					Debug.LogError("[ERROR] Load game asset manifest failure !");
					return null;
				}
			}
			else
			{
				Debug.LogErrorFormat("[ERROR] {0} -> {1} is not a main asset !", assetName, embeddedAssetName);
				return null;
			}
		}


		// 同步资源加载器-加载目标资源依赖文件
		protected void LoadAssetDependenciesSync(string assetName)
		{
			if (m_AssetABManifest == null)
			{
				Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
				return;
			}

			string assetBundleName = null;
			if(AssetMainAssetDic.TryGetValue( assetName, out assetBundleName ))
			{
				// 获取这个资源的所有依赖项
				string[] dependencies = m_AssetABManifest.GetAllDependencies (assetBundleName);
				// Without dependencies, no list is recorded and nothing is loaded.
				if (dependencies.Length == 0)
					return;

				// An entry left by an earlier load of the bundle is replaced. Unloading the main
				// asset removes the entry.
				m_Dependencies[assetBundleName] = dependencies;
				for (int i = 0; i < dependencies.Length; i++)
				{
					LoadedAssetBundle bundle = null;
					// A loaded dependency gets one more reference, and the others are loaded from
					// file. A file that fails to load is skipped without an error entry.
					m_LoadedAssetBundles.TryGetValue (dependencies[i], out bundle);
					if (bundle != null) {
						bundle.m_ReferencedCount ++;
						continue;
					}
					AssetBundle assetBundle = UnityEngine.AssetBundle.LoadFromFile(string.Format("{0}/{1}/{2}", m_BaseClientSyncLoadPath, AssetBundleConstant.AssetLocation.ToLower(), AssetBundleInfoDic [dependencies[i]].path));
					if (assetBundle) {
						m_LoadedAssetBundles.Add (dependencies[i], new LoadedAssetBundle (assetBundle));
					}
				}
			}
		}
	}
}
