// Stand-in for the RhythmTool asset (the project's modified copy): plays a clip on a lead ("fake") and an audible
// ("real") AudioSource and raises the beats and onsets of the analysis handed to PreLoadRthm as the lead passes them.
// Analysis: JSON {"beats":[{"time":0.5,"bpm":120}],"onsets":[{"type":0,"time":0.5,"strength":8,"rank":4}]}.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DG.Tweening;
using UnityEngine;

public enum OnsetType { Low, Mid, High, All }

[Serializable]
public class Beat
{
    public float time;
    public float bpm;
}

[Serializable]
public class Onset
{
    public OnsetType type;
    public float time;
    public float strength;
    public int rank;
}

public class RhythmEventProvider : MonoBehaviour
{
    public Action SongLoaded;
    public Action SongEnded;
    public Action<Beat> OnBeat;
    public Action<OnsetType, Onset> OnSet;
}

public class RhythmTool : MonoBehaviour
{
    [Serializable]
    class Analysis
    {
        public List<Beat> beats = new List<Beat>();
        public List<Onset> onsets = new List<Onset>();
    }

    public AudioSource audioSourceReal;
    public AudioSource audioSourceFake;
    public bool songLoaded { get; set; }

    readonly Dictionary<string, Analysis> m_Cache = new Dictionary<string, Analysis>();
    Analysis m_Analysis = new Analysis();
    RhythmEventProvider m_Events;
    float m_LastTime;
    float m_RealDelay = -1f;
    float m_RealStart;
    bool m_Playing;

    void Awake()
    {
        audioSourceReal = gameObject.AddComponent<AudioSource>();
        audioSourceFake = gameObject.AddComponent<AudioSource>();
        m_Events = GetComponent<RhythmEventProvider>();
    }

    public void PreLoadRthm(string clipName, byte[] analysisData)
    {
        m_Cache[clipName] = JsonUtility.FromJson<Analysis>(Encoding.UTF8.GetString(analysisData));
    }

    // No sound to analyse: the analysis is the preloaded one, else empty.
    public void Init(AudioClip clip, float fadeTime, bool lead, bool preAnalyze, bool cacheAnalysis)
    {
        audioSourceReal.Stop();
        audioSourceFake.Stop();
        audioSourceReal.clip = clip;
        audioSourceFake.clip = clip;
        m_Playing = false;
        m_Analysis = m_Cache.TryGetValue(clip.name, out Analysis a) ? a : new Analysis();
        songLoaded = true;
        if (m_Events != null && m_Events.SongLoaded != null) m_Events.SongLoaded();
    }

    public void Play(Action<float> onPlaying, bool loop, float startTime, float volume, float fadeTime, float delayRealAudio)
    {
        StopAllCoroutines();
        audioSourceFake.loop = audioSourceReal.loop = loop;
        audioSourceFake.volume = 0f;
        audioSourceReal.volume = volume;
        audioSourceReal.pitch = audioSourceFake.pitch = 1f;
        audioSourceFake.Play();
        audioSourceFake.time = startTime;
        audioSourceReal.Stop();
        m_RealDelay = delayRealAudio;
        m_RealStart = startTime;
        m_LastTime = startTime;
        m_Playing = true;
        if (m_RealDelay <= 0f) StartReal();
        if (onPlaying != null) onPlaying(startTime);
    }

    void StartReal()
    {
        m_RealDelay = -1f;
        audioSourceReal.Play();
        audioSourceReal.time = m_RealStart;
    }

    void Update()
    {
        if (!m_Playing) return;
        if (m_RealDelay > 0f && (m_RealDelay -= Time.deltaTime) <= 0f) StartReal();
        float t = audioSourceFake.time;
        foreach (Beat b in m_Analysis.beats)
            if (b.time > m_LastTime && b.time <= t && m_Events != null && m_Events.OnBeat != null) m_Events.OnBeat(b);
        foreach (Onset o in m_Analysis.onsets)
            if (o.time > m_LastTime && o.time <= t && m_Events != null && m_Events.OnSet != null) m_Events.OnSet(o.type, o);
        m_LastTime = t;
        if (m_RealDelay < 0f && !audioSourceReal.isPlaying && !audioSourceFake.isPlaying && audioSourceFake.time > 0f)
        {
            m_Playing = false;
            if (m_Events != null && m_Events.SongEnded != null) m_Events.SongEnded();
        }
    }

    public void Stop(Action onDone, bool pitch, float fadeTime)
    {
        StopAllCoroutines();
        StartCoroutine(FadeOut(onDone, pitch, fadeTime));
    }

    IEnumerator FadeOut(Action onDone, bool pitch, float fadeTime)
    {
        float volume = audioSourceReal.volume;
        for (float t = 0f; t < fadeTime; t += Time.deltaTime)
        {
            audioSourceReal.volume = volume * (1f - t / fadeTime);
            if (pitch) audioSourceReal.pitch = audioSourceFake.pitch = 1f - 0.5f * t / fadeTime;
            yield return null;
        }
        m_Playing = false;
        audioSourceReal.Stop();
        audioSourceFake.Stop();
        audioSourceReal.pitch = audioSourceFake.pitch = 1f;
        audioSourceReal.volume = volume;
        if (onDone != null) onDone();
    }

    public void Pause()
    {
        audioSourceReal.Pause();
        audioSourceFake.Pause();
    }

    public void UnPause()
    {
        audioSourceReal.UnPause();
        audioSourceFake.UnPause();
    }

    public void SetPitch(float pitch, float time, TweenCallback<float> onUpdate)
    {
        StartCoroutine(PitchTo(pitch, time, onUpdate));
    }

    IEnumerator PitchTo(float pitch, float time, TweenCallback<float> onUpdate)
    {
        float from = audioSourceReal.pitch;
        for (float t = 0f; t < time; t += Time.deltaTime)
        {
            audioSourceReal.pitch = audioSourceFake.pitch = Mathf.Lerp(from, pitch, t / time);
            if (onUpdate != null) onUpdate(audioSourceReal.pitch);
            yield return null;
        }
        audioSourceReal.pitch = audioSourceFake.pitch = pitch;
        if (onUpdate != null) onUpdate(pitch);
    }
}
