/*
 * Wraps the RhythmTool and RhythmEventProvider on the same GameObject behind static calls that
 * route through one instance set in Awake. Rhythm events are relayed outward: beats go straight to
 * OnBeatHandle, onsets pass a rank and strength filter before reaching OnSetHandle, and song load
 * and end invoke stored callbacks. Init hands a clip to RhythmTool and, once it reports the song
 * loaded, can start playback. Clip loading runs one at a time: the audio is fetched, then its
 * rhythm data, which is preloaded into RhythmTool before the caller is called back. Requests made
 * during a load keep only the latest one, and it replaces the finished result.
 */
using UnityEngine;
using System;
using DG.Tweening;
using LuaFramework;

namespace BraveRix.Electric
{
    public class MusicController : MonoBehaviour
    {
        /// <summary>
        /// Last polled states, rewritten each time IsRealPlaying or IsFakePlaying is read.
        /// </summary>
        private static bool isRealPlaying = false;
        private static bool isFakePlaying = false;

        /// <summary>
        /// Looked up afresh through LuaHelper on every access; an exception from the lookup is
        /// turned into a warning and a null result.
        /// </summary>
        private static AudioManager audioManager
        {
            get
            {
                try
                {
                    return LuaHelper.GetAudioManager("Electric");
                }
                catch
                {
                    Debug.LogWarning("AudioManager is null!");
                    return null;
                }
            }
        }

        private static ResourceManager resourceManager
        {
            get
            {
                try
                {
                    return LuaHelper.GetResourceManager("Electric");
                }
                catch
                {
                    Debug.LogWarning("ResourceManager is null!");
                    return null;
                }
            }
        }

        private RhythmTool rhythmTool;
        private RhythmEventProvider rhythmEvent;
        /// <summary>
        /// True from the start of a LoadAudioClip until its rhythm data has been preloaded; while
        /// set, new requests are parked instead of started.
        /// </summary>
        private bool isLoadingClip = false;
        /// <summary>
        /// Holds at most one request that arrived during a load; each newer request overwrites it,
        /// so only the latest survives.
        /// </summary>
        private WaitingClipInfo lastWaitingClipInfo = null;

        private AudioClip audioClip;
        /// <summary>
        /// Stored by Init and run from SongLoaded when RhythmEventProvider raises its SongLoaded
        /// event.
        /// </summary>
        private Action onSongLoaded;
        public Action onSongEnd;

        /// <summary>
        /// Seconds that Play waits after RhythmTool's play callback before running actionOnLatency;
        /// being static, it applies to every Play call.
        /// </summary>
        public static float latency = 0.125f;

        public static bool IsRealPlaying
        {
            get
            {
                if (instance != null && instance.rhythmTool != null)
                {
                    isRealPlaying = instance.rhythmTool.audioSourceReal.isPlaying;
                    return isRealPlaying;
                }

                return false;
            }
        }
        public static bool IsFakePlaying
        {
            get
            {
                if (instance != null && instance.rhythmTool != null)
                {
                    isFakePlaying = instance.rhythmTool.audioSourceFake.isPlaying;
                    return isFakePlaying;
                }

                return false;
            }
        }
        /// <summary>
        /// Returns -1 when there is no instance or RhythmTool, whereas TimeReal returns 0 for the
        /// same case.
        /// </summary>
        public float TimeFake
        {
            get
            {
                if (instance != null && instance.rhythmTool != null)
                {
                    return instance.rhythmTool.audioSourceFake.time;
                }

                return -1;
            }
        }

        /// <summary>
        /// Passes straight through to RhythmTool's flag; without an instance the getter reads false
        /// and the setter does nothing.
        /// </summary>
        public bool SongIsLoaded
        {
            get
            {
                if (instance != null && instance.rhythmTool != null)
                {
                    return instance.rhythmTool.songLoaded;
                }

                return false;
            }
            set
            {
                if (instance != null && instance.rhythmTool != null)
                {
                    instance.rhythmTool.songLoaded = value;
                }
            }
        }

        public static float TimeReal
        {
            get
            {
                if (instance != null && instance.rhythmTool != null)
                {
                    return instance.rhythmTool.audioSourceReal.time;
                }

                return 0f;
            }
        }

        /// <summary>
        /// Unlike the properties above there is no null check, so these need Awake to have run and
        /// RhythmTool to be present.
        /// </summary>
        public AudioSource AudioSourceReal
        {
            get
            {
                return instance.rhythmTool.audioSourceReal;
            }
        }
        public AudioSource AudioSourceFake
        {
            get
            {
                return instance.rhythmTool.audioSourceFake;
            }
        }

        /* Static Singleton Instance */
        private static MusicController instance { get; set; }

        public static event Action<Beat> OnBeatHandle;
        public static event Action<OnsetType, Onset> OnSetHandle;

        [Header("OnSet Config")]
        [SerializeField][Range(1f, 5f)] private float onSetMinRank = 3;
        [SerializeField][Range(0f, 10f)] private float onSetMinStrength = 5;
        [SerializeField][Range(5f, 20f)] private float onSetMaxStrength = 20;

        /// <summary>
        /// One parked load request, in local form (zip plus file name) or remote form (audio URL);
        /// both forms carry the rhythm data URL and the callback, and IsSame ignores the callback.
        /// </summary>
        private class WaitingClipInfo
        {
            public string zipName;
            public string fileName;
            public string urlAudio;
            public string urlRthm;
            public Action<AudioClip> actionOnLoad;

            private bool isRemoteClip;

            public WaitingClipInfo(string zipName, string fileName, string urlRthm, Action<AudioClip> actionOnLoad)
            {
                this.zipName = zipName;
                this.fileName = fileName;
                this.urlAudio = null;
                this.urlRthm = urlRthm;
                this.actionOnLoad = actionOnLoad;
                this.isRemoteClip = false;
            }

            public WaitingClipInfo(string urlAudio, string urlRthm, Action<AudioClip> actionOnLoad)
            {
                this.zipName = null;
                this.fileName = null;
                this.urlAudio = urlAudio;
                this.urlRthm = urlRthm;
                this.actionOnLoad = actionOnLoad;
                this.isRemoteClip = true;
            }

            public bool IsRemote()
            {
                return this.isRemoteClip;
            }

            /// <summary>
            /// Requests of different kinds never match; within a kind, every identifying string
            /// must be equal, including the rhythm URL.
            /// </summary>
            public bool IsSame(WaitingClipInfo waiting)
            {
                if (this.isRemoteClip == waiting.isRemoteClip)
                {
                    if (this.isRemoteClip)
                    {
                        return this.urlAudio.Equals(waiting.urlAudio) && this.urlRthm.Equals(waiting.urlRthm);
                    }
                    else
                    {
                        return this.zipName.Equals(waiting.zipName) && this.fileName.Equals(waiting.fileName) && this.urlRthm.Equals(waiting.urlRthm);
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        void Awake()
        {
            // Each Awake replaces the static instance, so the most recently awakened controller
            // serves all static calls.
            instance = this;

            if (rhythmTool == null)
            {
                rhythmTool = this.GetComponent<RhythmTool>();
            }
            if (rhythmEvent == null)
            {
                rhythmEvent = this.GetComponent<RhythmEventProvider>();
            }

            // RhythmEventProvider is expected on the same GameObject; these subscriptions drive
            // the loaded, ended, beat and onset relays below.
            rhythmEvent.SongLoaded += SongLoaded;
            rhythmEvent.SongEnded += SongEnded;
            rhythmEvent.OnBeat += OnBeat;
            rhythmEvent.OnSet += OnSet;
        }

        private void OnSet(OnsetType type, Onset onset)
        {
            // An onset is dropped only when its rank is low and its strength is also outside the
            // allowed band. With defaults 3, 5 and 20: rank 2 and strength 25 is dropped, rank 2
            // and strength 10 passes, and rank 4 and strength 25 passes.
            if (onset.rank < onSetMinRank && (onset.strength > onSetMaxStrength || onset.strength < onSetMinStrength))
            {
                return;
            }

            if (OnSetHandle != null)
            {
                OnSetHandle(type, onset);
            }
        }

        void OnBeat(Beat beat)
        {
            if (OnBeatHandle != null)
            {
                OnBeatHandle(beat);
            }
        }

        /// <summary>
        /// Writes straight into the thresholds OnSet reads; the inspector Range limits do not apply
        /// to values set this way.
        /// </summary>
        public static void RankChanged(float value)
        {
            instance.onSetMinRank = value;
        }

        public static void MinStrengthChanged(float value)
        {
            instance.onSetMinStrength = value;
        }

        public static void MaxStrengthChanged(float value)
        {
            instance.onSetMaxStrength = value;
        }

        public static void Init(Action actionOnDone, AudioClip clip, bool autoPlay = true, bool loop = true, bool preAnalyze = true, bool cacheAnalysis = true)
        {
            // Wraps the caller's callback so that, once the song is loaded, playback optionally
            // starts from time 0 with the requested looping before actionOnDone runs; the fade
            // time is fixed at 0.25 seconds here.
            instance.Init(() =>
               {
                   if (autoPlay)
                   {
                       Play(0f, loop);
                   }

                   if (null != actionOnDone)
                   {
                       actionOnDone();
                   }
               }, clip, 0.25f, preAnalyze, cacheAnalysis);
        }

        void Init(Action actionOnDone, AudioClip clip, float fadeTime = 0.25f, bool preAnalyze = true, bool cacheAnalysis = true)
        {
            // An empty clip name is only logged; loading still proceeds.
            if (string.IsNullOrEmpty(clip.name))
            {
                Debug.LogError("[ERROR] Audio clip name is null or empty!!!");
            }
            audioClip = clip;
            // Cleared before handing the clip to RhythmTool, so it reads false from here on unless
            // RhythmTool sets it.
            SongIsLoaded = false;

            onSongLoaded = actionOnDone;
            rhythmTool.Init(audioClip, fadeTime, true, preAnalyze, cacheAnalysis);
        }

        void SongLoaded()
        {
            if (null != this.onSongLoaded)
            {
                this.onSongLoaded();
            }
        }

        void SongEnded()
        {
            if (null != this.onSongEnd)
            {
                this.onSongEnd();
            }
        }

        public static void Play(float time = 0f, bool loop = false, float fadeTime = 0.5f, float delayRealAudio = 0f, TweenCallback actionOnLatency = null)
        {
            // RhythmTool receives a callback that schedules actionOnLatency latency seconds later,
            // with DOTween's ignoreTimeScale set to true, so time scaling does not stretch the
            // wait. The music switch state becomes 1 or 0 for RhythmTool's volume-position
            // argument.
            instance.rhythmTool.Play((_) =>
            {
                DOVirtual.DelayedCall(MusicController.latency, () =>
                {
                    if (actionOnLatency != null)
                    {
                        actionOnLatency();
                    }
                }, true);
            }, loop, time, AudioManager.GetMusicSwitchState() ? 1 : 0, fadeTime, delayRealAudio);
        }

        public static void Stop(Action actionOnDone, bool pitch = true, float fadeTime = 1.5f)
        {
            // Forwards to RhythmTool; LoadAudioClip calls this with a near-zero fade and pitch set
            // to false to cut audio before a new clip loads.
            instance.rhythmTool.Stop(actionOnDone, pitch, fadeTime);
        }

        public static void Pause(bool pause)
        {
            // True pauses and false resumes, both through RhythmTool.
            if (pause)
            {
                instance.rhythmTool.Pause();
            }
            else
            {
                instance.rhythmTool.UnPause();
            }
        }

        public static void SetPitch(float pitch, float timeAnim = 0f, TweenCallback<float> onUpdate = null)
        {
            instance.rhythmTool.SetPitch(pitch, timeAnim, onUpdate);
        }

        public static bool IsLoadingAudioClip()
        {
            // True while a load is between its start and the preloading of its rhythm data.
            return instance.isLoadingClip;
        }

        public static void LoadAudioClip(Action<AudioClip> actionOnLoad, string zipName, string fileName, string urlRthm)
        {
            // Only one load runs at a time; otherwise the request is parked in
            // lastWaitingClipInfo.
            if (!instance.isLoadingClip)
            {
                instance.isLoadingClip = true;
                // Any real or fake playback is stopped almost instantly before the new clip is
                // fetched.
                if (IsRealPlaying || IsFakePlaying)
                {
                    MusicController.Stop(null, false, 0.001f);
                }
                audioManager.LoadAudioClipAsync(zipName, fileName, ((AudioClip audioClip) =>
                {
                    // If the parked request is this very load, it is discarded so the same clip is
                    // not loaded twice.
                    if (instance.lastWaitingClipInfo != null && instance.lastWaitingClipInfo.IsSame(new WaitingClipInfo(zipName, fileName, urlRthm, null)))
                    {
                        instance.lastWaitingClipInfo = null;
                    }
                    resourceManager.LoadTextAssetResource(urlRthm
                    , new Action<TextAssetBuffer>(
                        (TextAssetBuffer textAssetBuffer) =>
                        {
                            // Rhythm data is keyed by the clip's name, and the flag is cleared
                            // only after preloading.
                            instance.rhythmTool.PreLoadRthm(audioClip.name, textAssetBuffer.bytes);
                            // Cleared before a parked request is dispatched, so that request's
                            // LoadAudioClip call starts a real load instead of parking itself
                            // again.
                            instance.isLoadingClip = false;

                            // A newer request arrived during this load, so this result's callback
                            // is skipped and the parked request starts in its place.
                            if (instance.lastWaitingClipInfo != null)
                            {
                                Debug.Log("<color=red>skip zip: " + zipName + ", file: " + fileName + "</color>");
                                var waiting = instance.lastWaitingClipInfo;
                                instance.lastWaitingClipInfo = null;
                                LoadLastWaitingAudioClip(waiting);
                            }
                            else
                            {
                                actionOnLoad(audioClip);
                            }
                        }), null);
                }));
            }
            else
            {
                Debug.Log("<color=red>LoadAudioClip Local ING !!!</color>");
                // Overwrites any earlier parked request; the overwritten request's callback never
                // runs.
                instance.lastWaitingClipInfo = new WaitingClipInfo(zipName, fileName, urlRthm, actionOnLoad);
            }
        }

        /// <summary>
        /// Same flow as the zip overload, except the audio comes from a URL through ResourceManager
        /// and a parked request is matched by both URLs.
        /// </summary>
        public static void LoadAudioClip(Action<AudioClip> actionOnLoad, string urlAudio, string urlRthm)
        {
            if (!instance.isLoadingClip)
            {
                instance.isLoadingClip = true;

                if (IsRealPlaying || IsFakePlaying)
                {
                    MusicController.Stop(null, false, 0.001f);
                }

                resourceManager.LoadAudioClipResource(urlAudio
                    , new Action<AudioClip>((AudioClip audioClip) =>
                    {
                        // Drops a parked duplicate of this same URL pair so it is not fetched
                        // again after this load finishes.
                        if (instance.lastWaitingClipInfo != null && instance.lastWaitingClipInfo.IsSame(new WaitingClipInfo(urlAudio, urlRthm, null)))
                        {
                            instance.lastWaitingClipInfo = null;
                        }
                        resourceManager.LoadTextAssetResource(urlRthm
                        , new Action<TextAssetBuffer>(
                            (TextAssetBuffer textAssetBuffer) =>
                            {
                                instance.rhythmTool.PreLoadRthm(audioClip.name, textAssetBuffer.bytes);
                                instance.isLoadingClip = false;
                                // As in the zip overload, a parked newer request replaces this
                                // result and actionOnLoad is not called for it.
                                if (instance.lastWaitingClipInfo != null)
                                {
                                    Debug.Log("<color=red>skip url: " + urlAudio + " </color>");
                                    var waiting = instance.lastWaitingClipInfo;
                                    instance.lastWaitingClipInfo = null;
                                    LoadLastWaitingAudioClip(waiting);
                                }
                                else
                                {
                                    actionOnLoad(audioClip);
                                }
                            }), null);
                    })
                    , null);
            }
            else
            {
                Debug.Log("<color=red>LoadAudioClip Remote ING !!!</color>");
                instance.lastWaitingClipInfo = new WaitingClipInfo(urlAudio, urlRthm, actionOnLoad);
            }
        }

        private static void LoadLastWaitingAudioClip(WaitingClipInfo info)
        {
            // Picks the overload by request kind; isLoadingClip is already false here, so the
            // chosen overload starts loading at once.
            if (info.IsRemote())
            {
                Debug.Log("<color=red>load url: " + info.urlAudio + " </color>");
                LoadAudioClip(info.actionOnLoad, info.urlAudio, info.urlRthm);
            }
            else
            {
                Debug.Log("<color=red>load zip: " + info.zipName + ", file: " + info.fileName + "</color>");
                LoadAudioClip(info.actionOnLoad, info.zipName, info.fileName, info.urlRthm);
            }
        }
    }
}
