/*
 * Builds one persistent parent GameObject that holds the single Lua, head and network components,
 * and creates resource and audio components per game name as children of it. The Add methods
 * return the existing component for a known name; otherwise they create a named child object,
 * register its component and return it. Adding an audio manager also adds or reuses the resource
 * manager with the same name and hands it to the audio manager. Remove methods destroy one child
 * object and drop its entry, while Dispose clears both dictionaries and destroys the parent along
 * with every child.
 */
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
   public class Managers
    {
        /// <summary>
        /// Parent of every manager object, so destroying it in Dispose removes the whole hierarchy.
        /// </summary>
        private GameObject managersParentGameObject;

        private LuaManager luaManager;
        private HeadManager headManager;
        private NetworkManager networkManager;

        /// <summary>
        /// Keyed by game name; because the Add methods check for the key first, each name maps to
        /// at most one component.
        /// </summary>
        private Dictionary<string, ResourceManager> resourceManagerDict = new Dictionary<string, ResourceManager>();
        private Dictionary<string, AudioManager> audioManagerDict = new Dictionary<string, AudioManager>();

        public Managers()
        {
            // Construction builds the GameObject hierarchy right away, so the Get methods return
            // live components as soon as the constructor returns.
            Initialize();
        }
        ~Managers()
        {

        }

        private void Initialize()
        {
            this.managersParentGameObject = new GameObject("Managers");

            // Marked to survive scene loads, so the managers live until Dispose destroys them.
            GameObject.DontDestroyOnLoad(managersParentGameObject);
            this.luaManager = managersParentGameObject.AddComponent<LuaManager>();
            this.headManager=managersParentGameObject.AddComponent<HeadManager>();
            this.networkManager = managersParentGameObject.AddComponent<NetworkManager>();
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        public void Dispose()
        {
            // Only the references are dropped here; the child components go away when Unity
            // destroys their parent.
            resourceManagerDict.Clear();
            audioManagerDict.Clear();
            GameObject.Destroy(managersParentGameObject);
        }

        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private GameObject AddChild(string name)
        {
            GameObject go = new GameObject(name);
            // Parenting under the shared object is what lets Dispose remove per-game managers
            // along with the parent.
            go.transform.parent = managersParentGameObject.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            return go;
        }

        #region

        public LuaManager GetLuaManager()
        {
            return luaManager;
        }

        public HeadManager GetHeadManager()
        {
            return headManager;
        }

        public NetworkManager GetNetworkManager()
        {
            return networkManager;
        }
        #endregion


        #region ResourceManager

        /// <summary>
        /// 获取资源加载器
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public ResourceManager GetResourceManager(string gameName)
        {
            ResourceManager resourceManager;
            // For an unknown name, TryGetValue leaves the out value null, so callers get null
            // instead of an exception.
            resourceManagerDict.TryGetValue(gameName, out resourceManager);
            return resourceManager;
        }

        /// <summary>
        /// 添加资源加载器
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public ResourceManager AddResourceManager(string gameName)
        {
            // Repeated calls are idempotent. For example, "X" yields a child named
            // "ResourceManager(X)" the first time, and later calls return that same component.
            if (resourceManagerDict.ContainsKey(gameName))
            {
                return resourceManagerDict[gameName];
            }

            ResourceManager resourceManager = AddChild(string.Format("ResourceManager({0})", gameName)).AddComponent<ResourceManager>();
            resourceManagerDict.Add(gameName, resourceManager);

            return resourceManager;
        }

        /// <summary>
        /// 移除资源加载器
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public bool RemoveResourceManager(string gameName)
        {
            ResourceManager resourceManager = GetResourceManager(gameName);
            // Unity's bool conversion is false for a missing or already destroyed component, so
            // Destroy is skipped. The entry is still removed, and the result is true only if the
            // name was registered.
            if (resourceManager)
            {
                GameObject.Destroy(resourceManager.gameObject);
            }
            return resourceManagerDict.Remove(gameName);
        }

        #endregion


        #region AudioManager

        /// <summary>
        /// 获取音频管理器
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public AudioManager GetAudioManager(string gameName)
        {
            AudioManager audioManager;
            audioManagerDict.TryGetValue(gameName, out audioManager);
            return audioManager;
        }

        /// <summary>
        /// 添加音频管理器
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public AudioManager AddAudioManager(string gameName)
        {
            if (audioManagerDict.ContainsKey(gameName))
            {
                return audioManagerDict[gameName];
            }

            AudioManager audioManager = AddChild(string.Format("AudioManager({0})", gameName)).AddComponent<AudioManager>();
            audioManagerDict.Add(gameName, audioManager);

            // The audio manager receives the same-named resource manager, creating it if needed.
            // RemoveAudioManager leaves that resource manager registered.
            audioManager.Initialize(AddResourceManager(gameName));

            return audioManager;
        }

        /// <summary>
        /// 移除音频管理器
        /// </summary>
        /// <param name="gameName"></param>
        /// <returns></returns>
        public bool RemoveAudioManager(string gameName)
        {
            AudioManager audioManager = GetAudioManager(gameName);
            // As with resource managers, Destroy is skipped when the component is missing or
            // already destroyed.
            if (audioManager)
            {
                GameObject.Destroy(audioManager.gameObject);
            }
            return audioManagerDict.Remove(gameName);
        }

        #endregion
    }
}
