/*
 * Plays background music and sound effects on pooled AudioSource children of this GameObject. It
 * caches clips by asset name and loads missing ones through the ResourceManager given to
 * Initialize, either synchronously or through a callback, depending on the loading mode. Each play
 * returns an int id that maps through audioSourceIdDic to its AudioSourceInfo, and the pause, stop
 * and fade calls find sources by that id. Every 31st frame, Update returns finished, unpaused
 * sources to the unused pool, and musicID tracks at most one source as music. On/off switches and
 * volumes are static, saved in PlayerPrefs and copied into NGUITools.soundVolume, and the static
 * on/off calls reach every instance listed in audioMgrList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// 音效管理类.
    /// </summary>
    public class AudioManager : MonoBehaviour
    {
        /// <summary>
        /// 音频源对象包装.
        /// </summary>
        private class AudioSourceInfo
        {
            /// <summary>
            /// 标识.
            /// </summary>
            public int id;

            /// <summary>
            /// 名字.
            /// </summary>
            public string name;

            /// <summary>
            /// 是否播放中.
            /// </summary>
            public bool isPlaying
            {
                get
                {
                    // Unity's overloaded bool test treats a missing or destroyed AudioSource as
                    // false, so such an entry reports not playing instead of reading a dead
                    // component.
                    if (!source)
                    {
                        return false;
                    }
                    return source.isPlaying;
                }
            }

            /// <summary>
            /// 是否暂停中.
            /// </summary>
            public bool isPuased = false;

            /// <summary>
            /// UnityEngine.GameObject.
            /// </summary>
            public GameObject gameObject;

            /// <summary>
            /// 音频源.
            /// </summary>
            public AudioSource source;

            /// <summary>
            /// Every entry starts unpaused. A pooled entry keeps its id until it is reused under a
            /// new one.
            /// </summary>
            public AudioSourceInfo(int id, string name, GameObject go, AudioSource source)
            {
                this.id = id;
                this.name = name;
                this.gameObject = go;
                this.source = source;

                isPuased = false;
            }
        }

        /// <summary>
        /// Per-instance flag, so Launch runs in every instance's Awake and reloads the shared
        /// static settings from PlayerPrefs each time.
        /// </summary>
        bool isLaunched = false;
        /// <summary>
        /// Static and shared by every AudioManager; when false, PlayMusic still starts the music
        /// but at volume 0.
        /// </summary>
        static bool canPlayMusic = false; //背景音乐开关切换标志
        /// <summary>
        /// When false, PlaySound returns INVALID_ID without playing anything, and
        /// NGUITools.soundVolume is forced to 0.
        /// </summary>
        static bool canPlaySound = false; //音效开关切换标志
        /// <summary>
        /// SetMusicVolume keeps this in 0..1 and saves it; the play methods use their own volume
        /// argument instead of reading it.
        /// </summary>
        static float musicVolume; //背景音乐大小
        /// <summary>
        /// Copied to NGUITools.soundVolume only while canPlaySound is true.
        /// </summary>
        static float soundVolume; //音效大小

        /// <summary>
        /// Holds each instance between its Awake and OnDestroy; MusicOnOff and SoundOnOff walk this
        /// list to apply a volume to all of them.
        /// </summary>
        static List<AudioManager> audioMgrList = new List<AudioManager>();

        /// <summary>
        /// Set by Initialize; until then both play methods log an error and return INVALID_ID.
        /// </summary>
        bool isInitialize = false;

        ResourceManager resourceManager;
        /// <summary>
        /// Entries handed out to a play call: playing, paused, or finished but waiting for the next
        /// sweep in Update.
        /// </summary>
        List<AudioSourceInfo> usedAudioSourceList = new List<AudioSourceInfo>();
        /// <summary>
        /// Deactivated entries reclaimed by Update; GetAudioSourceInfo reuses them from index 0
        /// before it creates any new GameObject.
        /// </summary>
        List<AudioSourceInfo> unusedAudioSourceList = new List<AudioSourceInfo>();
        /// <summary>
        /// Holds every source ever created, pooled ones too, under its current id.
        /// </summary>
        Dictionary<int, AudioSourceInfo> audioSourceIdDic = new Dictionary<int, AudioSourceInfo>();
        /// <summary>
        /// Keyed by asset name only, not by package name, so the same asset name in two packages
        /// shares one cached clip.
        /// </summary>
        Dictionary<string, AudioClip> audioClipDic = new Dictionary<string, AudioClip>();
        /// <summary>
        /// Asset names with an async load in progress; a second request for a listed name starts no
        /// load, and its callback is not run.
        /// </summary>
        List<string> audioLoadingList = new List<string>();
        /// <summary>
        /// Id of the source treated as music, or INVALID_ID; Update resets it when that source
        /// finishes.
        /// </summary>
        int musicID = INVALID_ID;
        /// <summary>
        /// Source behind musicID; while music is set, PlayMusic loads the new clip into this source
        /// instead of taking another one.
        /// </summary>
        AudioSource musicAudioSource;

        /// <summary>
        /// True sends uncached clips down the callback path; Launch sets it to true.
        /// </summary>
        bool asyncFlag;
        bool zipFlag;

        /// <summary>
        /// Cached in Awake and used as the parent of every source GameObject created.
        /// </summary>
        Transform audioManagerTransform;

        /// <summary>
        /// Returned on failure and stored in musicID when no music is tracked; real ids count up
        /// from 1.
        /// </summary>
        const int INVALID_ID = -1;

        /// <summary>
        /// Last id handed out by this instance; separate AudioManagers count independently, so
        /// their ids can coincide.
        /// </summary>
        int audioSourceCounter = 0;
        /// <summary>
        /// Frames since the last sweep; it never goes above 30, so a byte is enough.
        /// </summary>
        byte curCheckFrames = 0;

        /// <summary>
        /// 音乐开关配置key.
        /// </summary>
        const string musicOnOffKey = "Lobby_Music_OnOff";

        /// <summary>
        /// 音效开关配置key.
        /// </summary>
        const string soundOnOffKey = "Lobby_Sound_OnOff";

        /// <summary>
        /// 音乐音量配置key.
        /// </summary>
        const string musicVolumeKey = "Lobby_Music_Volume";

        /// <summary>
        /// 音效音量配置key.
        /// </summary>
        const string soundVolumeKey = "Lobby_Sound_Volume";

        void Awake()
        {
            if (!isLaunched)
            {
                // Launch must run before any play call so that the switch and volume statics hold
                // the values saved in PlayerPrefs.
                Launch();
                isLaunched = true;
            }

            audioManagerTransform = transform;

            // Registration lets the static MusicOnOff and SoundOnOff reach this instance;
            // OnDestroy removes it.
            audioMgrList.Add(this);
        }

        void Update()
        {
            // The sweep runs on every 31st call: 30 calls step the counter from 0 to 30, and the
            // next call sweeps and resets it.
            if (curCheckFrames >= 30)
            {
                curCheckFrames = 0;

                // The index moves on only when nothing was removed, because RemoveAt shifts the
                // next entry into slot i.
                for (int i = 0; i < usedAudioSourceList.Count;)
                {
                    // A paused source also reports isPlaying false, so the isPuased flag is what
                    // keeps a paused sound from being reclaimed.
                    if (!usedAudioSourceList[i].isPlaying && !usedAudioSourceList[i].isPuased)
                    {
                        //stop the audio
                        usedAudioSourceList[i].source.clip = null;
                        // Resetting volume, pitch and loop keeps a reused entry from taking on the
                        // previous sound's settings.
                        usedAudioSourceList[i].source.volume = 1.0f;
                        usedAudioSourceList[i].source.pitch = 1.0f;
                        usedAudioSourceList[i].source.loop = false;

                        // If the finished source was the music, musicID is cleared so the next
                        // PlayMusic takes the new-source path.
                        if (usedAudioSourceList[i].id == musicID && musicID != INVALID_ID)
                        {
                            musicID = INVALID_ID;
                            musicAudioSource = null;
                        }

                        //move it
                        usedAudioSourceList[i].source.gameObject.SetActive(false);
                        unusedAudioSourceList.Add(usedAudioSourceList[i]);
                        usedAudioSourceList.RemoveAt(i);
                    }
                    else
                    {
                        ++i;
                    }
                }
            }
            else
            {
                ++curCheckFrames;
            }
        }

        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                // Restarting the counter puts the next sweep a full 31 frames after the pause.
                curCheckFrames = 0;
            }
        }

        void OnApplicationFocus(bool focus)
        {
            if (!focus)
            {
                // Same delay as on pause, applied when the application loses focus.
                curCheckFrames = 0;
            }
        }

        void OnDestroy()
        {
            // Unregisters this instance so the static on/off calls stop walking over its sources.
            audioMgrList.Remove(this);
        }

        /// <summary>
        /// 加载一些配置.
        /// </summary>
        void Launch()
        {
            // Async loading is the default; calling SetAudioLoadingMode(false) afterwards switches
            // to synchronous loads.
            SetAudioLoadingMode(true);

            // Each getter also stores what it reads into the shared statics, so these calls load
            // the state; their return values are ignored.
            GetMusicSwitchState();
            // The sound getters also copy their result into NGUITools.soundVolume.
            GetSoundSwitchState();

            GetMusicVolume();
            GetSoundVolume();
        }

        /// <summary>
        /// 背景音乐音量设置.
        /// </summary>
        /// <param name="onOff">音乐音量（0-1af）.</param>
        public static void MusicOnOff(int onOff)
        {
            Debug.LogFormat("[INFO] Music on off: {0}", onOff);

            // Any nonzero value turns music on, and the same int, clamped to 0..1, becomes the
            // saved volume: 5 stores 1.0 and 0 stores 0.
            SetMusicSwitchState(onOff == 0 ? false : true);
            SetMusicVolume(onOff);

            // Each instance has only its current music source changed, and the raw int is assigned
            // as that source's volume.
            for (int i = 0; i < audioMgrList.Count; ++i)
            {
                SetAudioVolume(audioMgrList[i], onOff, true);
            }
        }

        /// <summary>
        /// 音效音量设置.
        /// </summary>
        /// <param name="onOff">音效音量（0-1af）.</param>
        public static void SoundOnOff(int onOff)
        {
            Debug.LogFormat("[INFO] Sound on off: {0}", onOff);

            // Same mapping as MusicOnOff: nonzero turns sounds on, the clamped value becomes the
            // saved sound volume, and every non-music source in use gets the raw int.
            SetSoundSwitchState(onOff == 0 ? false : true);
            SetSoundVolume(onOff);
            for (int i = 0; i < audioMgrList.Count; ++i)
            {
                SetAudioVolume(audioMgrList[i], onOff, false);
            }
        }

        /// <summary>
        /// 音频音量设置.
        /// </summary>
        /// <param name="audioMgr">音频管理对象.</param>
        /// <param name="volume">音量（0-1af）.</param>
        /// <param name="isMusic">是否背景音乐标志.</param>
        static void SetAudioVolume(AudioManager audioMgr, int volume, bool isMusic)
        {
            // Only sources in use are touched; Update resets pooled sources to volume 1 when it
            // reclaims them.
            for (int i = 0; i < audioMgr.usedAudioSourceList.Count; ++i)
            {
                if (isMusic)
                {
                    if (audioMgr.usedAudioSourceList[i].id == audioMgr.musicID && audioMgr.musicID != INVALID_ID)
                    {
                        audioMgr.usedAudioSourceList[i].source.volume = volume;
                    }
                }
                else
                {
                    // Every source in use except the music one counts as a sound effect; when
                    // musicID is INVALID_ID, all of them do.
                    if (audioMgr.usedAudioSourceList[i].id != audioMgr.musicID)
                    {
                        audioMgr.usedAudioSourceList[i].source.volume = volume;
                    }
                }
            }
        }

        /// <summary>
        /// 设置音频资源加载方式.
        /// </summary>
        /// <param name="asyncFlag">是否异步.</param>
        public void SetAudioLoadingMode(bool asyncFlag)
        {
            this.asyncFlag = asyncFlag;
        }

        /// <summary>
        /// 获取背景音乐开关状态.
        /// </summary>
        /// <returns>背景音乐开关状态（true-开；false-关）.</returns>
        public static bool GetMusicSwitchState()
        {
            // A missing key defaults to 1, so music starts enabled; any saved value other than 1
            // reads as off.
            canPlayMusic = (PlayerPrefs.GetInt(musicOnOffKey, 1) == 1 ? true : false);

            return canPlayMusic;
        }

        /// <summary>
        /// 设置背景音乐开关状态.
        /// </summary>
        /// <param name="onOff">背景音乐开关状态（true-开；false-关）.</param>
        public static void SetMusicSwitchState(bool onOff)
        {
            canPlayMusic = onOff;
            // Saved as 1 or 0, the values GetMusicSwitchState reads back.
            int val = onOff ? 1 : 0;

            PlayerPrefs.SetInt(musicOnOffKey, val);
        }

        /// <summary>
        /// 获取音效开关状态.
        /// </summary>
        /// <returns>音效开关状态（true-开；false-关）.</returns>
        public static bool GetSoundSwitchState()
        {
            // Same defaulting as the music switch: no saved key means sounds are on.
            canPlaySound = (PlayerPrefs.GetInt(soundOnOffKey, 1) == 1 ? true : false);
            // Refreshed here so NGUI's global sound volume follows the switch read from
            // PlayerPrefs.
            SetNGUISoundVolume();
            return canPlaySound;
        }

        /// <summary>
        /// 设置音效开关状态.
        /// </summary>
        /// <param name="onOff">音效开关状态.</param>
        public static void SetSoundSwitchState(bool onOff)
        {
            canPlaySound = onOff;
            int val = onOff ? 1 : 0;

            PlayerPrefs.SetInt(soundOnOffKey, val);

            // Applies the switch to NGUI at once; the saved volume stays, so turning sounds back
            // on restores it.
            SetNGUISoundVolume();
        }

        /// <summary>
        /// 获取音乐音量.
        /// </summary>
        /// <returns>音乐音量（0-1af）.</returns>
        public static float GetMusicVolume()
        {
            // Defaults to full volume 1.0 when nothing was saved; the read value is not clamped.
            musicVolume = PlayerPrefs.GetFloat(musicVolumeKey, 1.0f);
            return musicVolume;
        }

        /// <summary>
        /// 设置音乐音量.
        /// </summary>
        /// <param name="volume">音乐音量（0-1af）.</param>
        public static void SetMusicVolume(float volume)
        {
            // Out-of-range input is clamped before the static and PlayerPrefs get it, e.g. 1.7
            // becomes 1 and -0.2 becomes 0.
            volume = Mathf.Clamp01(volume);
            musicVolume = volume;
            PlayerPrefs.SetFloat(musicVolumeKey, volume);
        }

        /// <summary>
        /// 获取音效音量.
        /// </summary>
        /// <returns>音效音量（0-1af）.</returns>
        public static float GetSoundVolume()
        {
            soundVolume = PlayerPrefs.GetFloat(soundVolumeKey, 1.0f);

            SetNGUISoundVolume();

            return soundVolume;
        }

        /// <summary>
        /// 设置音效音量.
        /// </summary>
        /// <param name="volume">音效音量（0-1af）.</param>
        public static void SetSoundVolume(float volume)
        {
            volume = Mathf.Clamp01(volume);
            soundVolume = volume;

            // NGUI receives the new volume only while sounds are on; otherwise it stays 0.
            SetNGUISoundVolume();

            PlayerPrefs.SetFloat(soundVolumeKey, volume);
        }

        /// <summary>
        /// 设置NGUI音效音量.
        /// </summary>
        static void SetNGUISoundVolume()
        {
            // Muting through the switch sets NGUI to 0 but leaves soundVolume alone, so the volume
            // comes back when the switch is turned on.
            if (canPlaySound)
            {
                NGUITools.soundVolume = soundVolume;
            }
            else
            {
                NGUITools.soundVolume = 0.0f;
            }
        }

        /// <summary>
        /// 添加一个音频资源对象到缓存中.
        /// </summary>
        /// <param name="key">音频资源对象名字.</param>
        /// <param name="value">音频资源对象.</param>
        void Add(string key, AudioClip value)
        {
            AudioClip cachedClip;
            // The first clip stored under a name stays; later adds with the same key are ignored
            // rather than throwing as Dictionary.Add would.
            if (!audioClipDic.TryGetValue(key, out cachedClip))
            {
                audioClipDic.Add(key, value);
            }
        }

        /// <summary>
        /// 获得缓存的音频资源对象，没有则返回null.
        /// </summary>
        /// <param name="key">音频资源对象名字.</param>
        /// <returns>音频资源.</returns>
        AudioClip Get(string key)
        {
            AudioClip clip;
            // On a miss, TryGetValue leaves clip null, which is what callers test before loading.
            audioClipDic.TryGetValue(key, out clip);
            return clip;
        }

        /// <summary>
        /// 同步加载音频资源.
        /// </summary>
        /// <param name="audioClipAssetName">音频资源.</param>
        /// <returns>音频资源对象.</returns>
        AudioClip LoadAudioClip(string audioClipAssetName)
        {
            // This overload uses the asset name as the package name too.
            return LoadAudioClip(audioClipAssetName, audioClipAssetName);
        }

        /// <summary>
        /// 同步加载音频资源.
        /// </summary>
        /// <param name="zipName">所在资源包.</param>
        /// <param name="audioClipAssetName">音频资源.</param>
        /// <returns>音频资源对象.</returns>
        AudioClip LoadAudioClip(string zipName, string audioClipAssetName)
        {
            var clip = Get(audioClipAssetName);
            if (clip == null)
            {
                // Only a cache miss reaches the ResourceManager; the loaded clip is cached under
                // the asset name alone.
                clip = resourceManager.LoadAudioClip(zipName, audioClipAssetName);
                Add(audioClipAssetName, clip);
            }
            return clip;
        }

        /// <summary>
        /// 异步加载音频资源.
        /// </summary>
        /// <param name="audioClipAssetName">音频资源.</param>
        /// <param name="completedAction">回调方法.</param>
        void LoadAudioClipAsync(string audioClipAssetName, Action<AudioClip> completedAction)
        {
            // This overload uses the asset name as the package name too.
            LoadAudioClipAsync(audioClipAssetName, audioClipAssetName, completedAction);
        }

        /// <summary>
        /// 异步加载音频资源.
        /// </summary>
        /// <param name="zipName">所在资源包.</param>
        /// <param name="audioClipAssetName">音频资源.</param>
        /// <param name="completedAction">回调方法.</param>
        [LuaInterface.NoToLua]
        public void LoadAudioClipAsync(string zipName, string audioClipAssetName, Action<AudioClip> completedAction)
        {
            var clip = Get(audioClipAssetName);
            if (clip)
            {
                // A cached clip is handed to the callback synchronously, before this method
                // returns.
                completedAction(clip);
                return;
            }

            // Only the first request for a name starts a load; requests for the same name made
            // before it completes are not queued.
            if (!audioLoadingList.Contains(audioClipAssetName))
            {
                audioLoadingList.Add(audioClipAssetName);
                resourceManager.LoadAudioClipAsync(zipName, audioClipAssetName, false, (AudioClip audioClip) =>
                {
                    // Cached before the callback runs, so the callback and any later Get see the
                    // clip.
                    Add(audioClipAssetName, audioClip);
                    completedAction(audioClip);

                    // The PlayMusic and PlaySound callbacks also remove the name; removing a name
                    // that is no longer listed does nothing.
                    audioLoadingList.Remove(audioClipAssetName);
                });
            }
        }

        /// <summary>
        /// 分配一个唯一的标识.
        /// </summary>
        /// <returns>唯一的标识.</returns>
        int GenerateAudioID()
        {
            // Pre-increment makes the first id 1, so ids stay apart from INVALID_ID.
            ++audioSourceCounter;
            return audioSourceCounter;
        }

        /// <summary>
        /// 获取音频源对象包装.
        /// </summary>
        /// <param name="name">名字.</param>
        /// <param name="manualID">标识.</param>
        /// <returns>音频源对象包装.</returns>
        AudioSourceInfo GetAudioSourceInfo(string name, int manualID = Int32.MinValue)
        {
            // Reuse takes the oldest pooled entry under a new id: a reserved manualID, so the id
            // handed out before the load finished finds this source, or else a fresh one, so an
            // id of the sound that played here before no longer reaches it.
            if (unusedAudioSourceList.Count > 0)
            {
                var info = unusedAudioSourceList[0];
                unusedAudioSourceList.RemoveAt(0);
                usedAudioSourceList.Add(info);

                info.name = name;
                info.isPuased = false;
                if (manualID == Int32.MinValue)
                {
                    manualID = GenerateAudioID();
                }
                // The old id's slot is removed before the new one is added; Dictionary.Add would
                // throw if manualID were already a key.
                audioSourceIdDic.Remove(info.id);
                info.id = manualID;
                audioSourceIdDic.Add(manualID, info);

                //set active
                info.gameObject.SetActive(true);
                return info;
            }

            // No pooled entry is free, so a child GameObject named after the new id is created
            // under this manager.
            if (manualID == Int32.MinValue)
            {
                manualID = GenerateAudioID();
            }
            var go = new GameObject(manualID.ToString());
            // Zero local position and unit scale put the new source on the manager's own
            // transform.
            go.transform.parent = audioManagerTransform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            // A fresh AudioSource with Unity defaults; the play methods set clip, volume, pitch
            // and loop right after.
            var source = go.AddComponent<AudioSource>();

            var newInfo = new AudioSourceInfo(manualID, name, go, source);
            // New entries go straight to the used list and reach the pool only through the sweep
            // in Update.
            usedAudioSourceList.Add(newInfo);

            audioSourceIdDic.Add(manualID, newInfo);

            return newInfo;
        }

        /// <summary>
        /// 通过标识尝试获取音频源对象包装（存在则返回 否则返回null）.
        /// </summary>
        /// <param name="id">标识.</param>
        /// <returns>音频源对象包装.</returns>
        AudioSourceInfo TryGetAudioSourceInfo(int id)
        {
            AudioSourceInfo info;
            // Returning null for unknown ids lets FadeIn and FadeOut ignore them.
            if (audioSourceIdDic.TryGetValue(id, out info))
            {
                return info;
            }
            return null;
        }

        /// <summary>
        /// 初始化.
        /// </summary>
        /// <param name="rm">资源管理对象.</param>
        public void Initialize(ResourceManager rm)
        {
            // The play methods check only this flag; every clip not yet cached is loaded through
            // rm.
            isInitialize = true;
            resourceManager = rm;
        }

        /// <summary>
        /// 获取当前播放的背景音乐ID.
        /// </summary>
        /// <returns>当前播放的背景音乐ID.</returns>
        public int GetMusicID()
        {
            // Stays INVALID_ID during the first async PlayMusic of an uncached clip, until its
            // load completes.
            return musicID;
        }

        /// <summary>
        /// 播放背景音乐.
        /// </summary>
        /// <param name="clipName">音频资源.</param>
        /// <returns>播放的背景音乐ID.</returns>
        public int PlayMusic(string clipName)
        {
            // Defaults: origin position, volume 1, pitch 1, looping.
            return PlayMusic(clipName, Vector3.zero, 1.0f, 1.0f, true);
        }

        /// <summary>
        /// 播放背景音乐（可指定压缩包）.
        /// </summary>
        /// <param name="zipName">压缩包.</param>
        /// <param name="clipName">音频资源.</param>
        /// <returns>播放的背景音乐ID.</returns>
        public int PlayMusic(string zipName, string clipName)
        {
            // Same defaults as the single-name overload, with an explicit package.
            return PlayMusic(zipName, clipName, Vector3.zero, 1.0f, 1.0f, true);
        }

        /// <summary>
        /// 播放背景音乐（可指定循环性）.
        /// </summary>
        /// <param name="clipName">音频资源.</param>
        /// <param name="loop">是否循环.</param>
        /// <returns>播放的背景音乐ID.</returns>
        public int PlayMusic(string clipName, bool loop)
        {
            // Same defaults, with the caller choosing whether to loop.
            return PlayMusic(clipName, Vector3.zero, 1.0f, 1.0f, loop);
        }

        /// <summary>
        /// 播放背景音乐（可指定压缩包）.
        /// </summary>
        /// <param name="zipName">压缩包.</param>
        /// <param name="clipName">音频资源.</param>
        /// <param name="loop">是否循环.</param>
        /// <returns>播放的背景音乐ID.</returns>
        public int PlayMusic(string zipName, string clipName, bool loop)
        {
            return PlayMusic(zipName, clipName, Vector3.zero, 1.0f, 1.0f, loop);
        }

        /// <summary>
        /// 播放背景音乐（可指定位置、音量、音调、循环性）.
        /// </summary>
        /// <param name="clipName">音频资源.</param>
        /// <param name="position">位置.</param>
        /// <param name="volume">音量.</param>
        /// <param name="pitch">音调.</param>
        /// <param name="loop">是否循环.</param>
        /// <returns>播放的背景音乐ID.</returns>
        public int PlayMusic(string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            // The clip name is also used as the package name.
            return PlayMusic(clipName, clipName, position, volume, pitch, loop);
        }

        /// <summary>
        /// 播放背景音乐（可指定压缩包、位置、音量、音调、循环性）.
        /// </summary>
        /// <param name="zipName">压缩包.</param>
        /// <param name="clipName">音频资源.</param>
        /// <param name="position">位置.</param>
        /// <param name="volume">音量.</param>
        /// <param name="pitch">音调.</param>
        /// <param name="loop">是否循环.</param>
        /// <returns>播放的背景音乐ID.</returns>
        public int PlayMusic(string zipName, string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            if (!isInitialize)
            {
                Debug.LogErrorFormat("[ERROR] Play music error! please initialize first! instance id: {0}", GetInstanceID());
                return INVALID_ID;
            }

            //不允许播放音乐时，设置音量为0
            if (!canPlayMusic)
            {
                // The source still becomes the tracked music, so MusicOnOff can raise its volume
                // later.
                volume = 0.0f;
            }

            // With no music tracked, a pooled or new source is taken; otherwise the existing music
            // source gets the new clip.
            if (musicID == INVALID_ID)
            {
                if (asyncFlag)
                {
                    var clip = Get(clipName);
                    if (clip == null)
                    {
                        // The id is reserved and returned at once, but Stop, Pause or a fade with
                        // it finds nothing until the callback binds a source to it through
                        // manualID.
                        int manualID = GenerateAudioID();

                        LoadAudioClipAsync(zipName, clipName, (AudioClip audioClip) =>
                        {
                            // An earlier PlayMusic whose load finished first holds the music by
                            // now; it stops, so only this music plays.
                            if (musicID != INVALID_ID)
                                Stop(musicID);

                            // volume, pitch and loop are the values captured when PlayMusic was
                            // called, including the 0 forced when music was off.
                            var source = GetAudioSourceInfo(clipName, manualID).source;
                            source.clip = audioClip;
                            source.volume = volume;
                            source.pitch = pitch;
                            source.loop = loop;
                            source.Play();

                            // musicID takes the reserved id only here, once the clip is playing.
                            musicID = manualID;
                            musicAudioSource = source;

                            audioLoadingList.Remove(clipName);
                        });

                        return manualID;
                    }

                    // A cached clip plays at once on a pooled or new source under a fresh id.
                    var info = GetAudioSourceInfo(clipName);
                    var _source = info.source;

                    _source.clip = clip;
                    _source.volume = volume;
                    _source.pitch = pitch;
                    _source.loop = loop;
                    _source.Play();

                    musicID = info.id;
                    musicAudioSource = _source;

                    return info.id;
                }
                else
                {
                    // In synchronous mode the clip is loaded, or taken from the cache, before a
                    // source is chosen.
                    var clip = LoadAudioClip(zipName, clipName);
                    var info = GetAudioSourceInfo(clipName);
                    var _source = info.source;

                    _source.clip = clip;
                    _source.volume = volume;
                    _source.pitch = pitch;
                    _source.loop = loop;
                    _source.Play();

                    musicID = info.id;
                    musicAudioSource = _source;

                    return info.id;
                }
            }
            else
            {
                // Music is already set, so the same source and id are kept and the returned id is
                // the current musicID whatever clip is asked for.
                if (asyncFlag)
                {
                    var clip = Get(clipName);
                    if (clip == null)
                    {
                        // The callback uses musicAudioSource as it is when the load completes, not
                        // as it was when PlayMusic was called.
                        LoadAudioClipAsync(zipName, clipName, (AudioClip audioClip) =>
                        {
                            musicAudioSource.clip = audioClip;
                            musicAudioSource.volume = volume;
                            musicAudioSource.pitch = pitch;
                            musicAudioSource.loop = loop;
                            musicAudioSource.Play();

                            audioLoadingList.Remove(clipName);
                        });

                        // Returns right away while the old clip keeps playing until the new one
                        // has loaded.
                        return musicID;
                    }

                    musicAudioSource.clip = clip;
                    musicAudioSource.volume = volume;
                    musicAudioSource.pitch = pitch;
                    musicAudioSource.loop = loop;
                    // Play on a source that is already playing restarts it from the start with the
                    // new clip.
                    musicAudioSource.Play();

                    return musicID;
                }
                else
                {
                    var clip = LoadAudioClip(zipName, clipName);
                    musicAudioSource.clip = clip;
                    musicAudioSource.volume = volume;
                    musicAudioSource.pitch = pitch;
                    musicAudioSource.loop = loop;
                    musicAudioSource.Play();

                    return musicID;
                }
            }
        }

        /// <summary>
        /// 播放音效（可指定压缩包）.
        /// </summary>
        /// <param name="zipName">压缩包.</param>
        /// <param name="clipName">音效.</param>
        /// <returns>播放的音效ID.</returns>
        public int PlaySound(string zipName, string clipName)
        {
            return PlaySound(zipName, clipName, Vector3.zero, 1.0f, 1.0f, false);
        }

        /// <summary>
        /// 播放音效（可指定压缩包）.
        /// </summary>
        /// <param name="zipName">压缩包.</param>
        /// <param name="clipName">音效.</param>
        /// <param name="position">位置.</param>
        /// <returns>播放的音效ID.</returns>
        public int PlaySound(string zipName, string clipName, Vector3 position)
        {
            return PlaySound(zipName, clipName, position, 1.0f, 1.0f, false);
        }

        /// <summary>
        /// 播放音效（可指定位置、音量、音调、循环性）.
        /// </summary>
        /// <param name="clipName">音效.</param>
        /// <param name="position">位置.</param>
        /// <param name="volume">音量.</param>
        /// <param name="pitch">音调.</param>
        /// <param name="loop">是否循环.</param>
        /// <returns>播放的音效ID.</returns>
        public int PlaySound(string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            // The clip name is also used as the package name.
            return PlaySound(clipName, clipName, position, volume, pitch, loop);
        }

        /// <summary>
        /// 播放音效（可指定压缩包、位置、音量、音调、循环性）.
        /// </summary>
        /// <param name="zipName">压缩包.</param>
        /// <param name="clipName">音效.</param>
        /// <param name="position">位置.</param>
        /// <param name="volume">音量.</param>
        /// <param name="pitch">音调.</param>
        /// <param name="loop">是否循环.</param>
        /// <returns>播放的音效ID.</returns>
        public int PlaySound(string zipName, string clipName, Vector3 position, float volume, float pitch, bool loop)
        {
            if (!isInitialize)
            {
                Debug.LogErrorFormat("[ERROR] Play music error! please initialize first! instance id: {0}", GetInstanceID());
                return INVALID_ID;
            }

            //不允许播放音效时
            if (!canPlaySound)
            {
                // When switched off, sounds are skipped entirely, unlike music, which plays at
                // volume 0.
                return INVALID_ID;
            }

            if (asyncFlag)
            {
                var clip = Get(clipName);
                if (clip == null)
                {
                    // The id is reserved before the load, as in PlayMusic, and maps to no source
                    // until the callback runs.
                    int manualID = GenerateAudioID();


                    LoadAudioClipAsync(zipName, clipName, (AudioClip audioClip) =>
                    {
                        // Passing manualID registers the reserved id in audioSourceIdDic here.
                        var source = GetAudioSourceInfo(clipName, manualID).source;
                        source.clip = audioClip;
                        source.volume = volume;
                        source.pitch = pitch;
                        source.loop = loop;
                        source.Play();

                        audioLoadingList.Remove(clipName);
                    });
                    return manualID;
                }

                // A cached clip gets a fresh id and plays at once.
                var info = GetAudioSourceInfo(clipName);
                var _source = info.source;
                _source.clip = clip;
                _source.volume = volume;
                _source.pitch = pitch;
                _source.loop = loop;
                _source.Play();

                return info.id;
            }
            else
            {
                var clip = LoadAudioClip(zipName, clipName);
                var info = GetAudioSourceInfo(clipName);
                var _source = info.source;
                _source.clip = clip;
                _source.volume = volume;
                _source.pitch = pitch;
                _source.loop = loop;
                _source.Play();

                return info.id;
            }
        }

        /// <summary>
        /// 声音淡出.
        /// </summary>
        /// <param name="id">声音标识.</param>
        /// <param name="toVolume">目标音量.</param>
        /// <param name="second">渐变时间.</param>
        public void FadeOut(int id, float toVolume, float second)
        {
            // Unknown ids, including ones reserved for loads still in progress, are ignored.
            var info = TryGetAudioSourceInfo(id);
            if (info != null)
            {
                // The coroutine runs on this MonoBehaviour, so it stops if this GameObject is
                // deactivated or destroyed.
                StartCoroutine(CoFadeOut(info, toVolume, second));
            }
        }

        /// <summary>
        /// 声音淡入.
        /// </summary>
        /// <param name="id">声音标识.</param>
        /// <param name="fromVolume">起始音量.</param>
        /// <param name="toVolume">目标音量.</param>
        /// <param name="second">渐变时间.</param>
        public void FadeIn(int id, float fromVolume, float toVolume, float second)
        {
            var info = TryGetAudioSourceInfo(id);
            if (info != null)
            {
                StartCoroutine(CoFadeIn(info, fromVolume, toVolume, second));
            }
        }

        /// <summary>
        /// 声音慢慢淡出.
        /// </summary>
        /// <param name="info">声音包装类.</param>
        /// <param name="toVolume">缩小到音量.</param>
        /// <param name="second">渐变时间.</param>
        /// <returns></returns>
        IEnumerator CoFadeOut(AudioSourceInfo info, float toVolume, float second)
        {
            var source = info.source;
            if (source)
            {
                // Rate per second, e.g. going from 1.0 to 0.2 over 2 s gives 0.4 per second,
                // scaled by each frame's deltaTime.
                float deltaVolume = (source.volume - toVolume) / second;
                // The loop ends when the time runs out or the clip is cleared, as Update does when
                // it reclaims a source; the final volume is not set to toVolume exactly.
                while (0.0f <= second && source.clip)
                {
                    source.volume -= deltaVolume * Time.deltaTime;
                    second -= Time.deltaTime;

                    yield return null;
                }
            }
        }

        /// <summary>
        /// 声音慢慢淡入.
        /// </summary>
        /// <param name="info">声音包装类.</param>
        /// <param name="fromVolume">增加的原始音量.</param>
        /// <param name="toVolume">增加到音量.</param>
        /// <param name="second">渐变时间.</param>
        /// <returns></returns>
        IEnumerator CoFadeIn(AudioSourceInfo info, float fromVolume, float toVolume, float second)
        {
            var source = info.source;
            if (source)
            {
                // fromVolume only sets the rate; the ramp starts from the source's current volume,
                // e.g. 0 to 1 over 0.5 s adds 2 per second.
                float deltaVolume = (toVolume - fromVolume) / second;
                while (0.0f <= second && source.clip)
                {
                    source.volume += deltaVolume * Time.deltaTime;
                    second -= Time.deltaTime;

                    yield return null;
                }
                // Sets the exact target at the end, absorbing per-frame drift; this also runs if
                // the clip was cleared during the fade.
                source.volume = toVolume;
            }
        }

        /// <summary>
        /// 暂停声音.
        /// </summary>
        /// <param name="id">声音标识.</param>
        public void Pause(int id)
        {
            AudioSourceInfo info;
            if (audioSourceIdDic.TryGetValue(id, out info))
            {
                info.source.Pause();
                // Without this flag, the next sweep in Update would reclaim the paused source.
                info.isPuased = true;
            }
        }

        /// <summary>
        /// 暂停所有声音.
        /// </summary>
        public void PauseAll()
        {
            // Walks the dictionary, so pooled entries are paused and flagged too;
            // GetAudioSourceInfo clears the flag when it reuses one.
            foreach (var kv in audioSourceIdDic)
            {
                var info = kv.Value;
                info.source.Pause();
                info.isPuased = true;
            }
        }

        /// <summary>
        /// 继续声音（暂停后使用）.
        /// </summary>
        /// <param name="id">声音标识.</param>
        public void UnPause(int id)
        {
            AudioSourceInfo info;
            if (audioSourceIdDic.TryGetValue(id, out info))
            {
                info.source.UnPause();
                // Clearing the flag lets Update reclaim the source once it finishes.
                info.isPuased = false;
            }
        }

        /// <summary>
        /// 继续所有声音（暂停后使用）.
        /// </summary>
        public void UnPauseAll()
        {
            foreach (var kv in audioSourceIdDic)
            {
                var info = kv.Value;
                info.source.UnPause();
                // Also clears the flag on pooled entries.
                info.isPuased = false;
            }
        }

        /// <summary>
        /// 停止声音.
        /// </summary>
        /// <param name="id">声音标识.</param>
        public void Stop(int id)
        {
            AudioSourceInfo info;
            if (audioSourceIdDic.TryGetValue(id, out info))
            {
                // The source is reclaimed, and musicID released, on the next sweep in Update, not
                // here.
                info.source.Stop();
                // The conditional flip always leaves isPuased false.
                if (info.isPuased == true)
                {
                    info.isPuased = !info.isPuased;
                }
            }
        }

        /// <summary>
        /// 停止声音.
        /// </summary>
        /// <param name="clipName">声音名.</param>
        public void Stop(string clipName)
        {
            for (int i = 0; i < usedAudioSourceList.Count; ++i)
            {
                var info = usedAudioSourceList[i];
                // Matches the exact name given at play time, so every source in use with that clip
                // name stops.
                if (info.name.Equals(clipName))
                {
                    // Stop leaves usedAudioSourceList unchanged, so this index loop is not
                    // disturbed.
                    Stop(info.id);
                }
            }
        }

        /// <summary>
        /// 停止声音.
        /// </summary>
        /// <param name="clipNamePrefix">声音名前缀.</param>
        public void StopByPrefix(string clipNamePrefix)
        {
            for (int i = 0; i < usedAudioSourceList.Count; ++i)
            {
                var info = usedAudioSourceList[i];
                // An empty prefix matches every source in use.
                if (info.name.StartsWith(clipNamePrefix))
                {
                    Stop(info.id);
                }
            }
        }

        /// <summary>
        /// 停止所有声音.
        /// </summary>
        public void StopAll()
        {
            // Covers pooled entries too; stopped sources in use are reclaimed, and musicID
            // cleared, on the next sweep.
            foreach (var kv in audioSourceIdDic)
            {
                var info = kv.Value;
                info.source.Stop();
                if (info.isPuased == true)
                {
                    info.isPuased = !info.isPuased;
                }
            }
        }
    }
}
