// Stand-in for UnityEngine.AudioSource and AudioType: no sound; a source plays for its clip's length
// (scaled by pitch) in game time, or until stopped when looping.
namespace UnityEngine
{
    public enum AudioType { UNKNOWN = 0, OGGVORBIS = 14, WAV = 20 }

    public sealed class AudioSource : Behaviour
    {
        float m_Played;
        float m_Started = -1f;
        bool m_Paused;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }

        float Played { get { return m_Started < 0f ? m_Played : m_Played + (Time.time - m_Started) * pitch; } }

        public bool isPlaying { get { return m_Started >= 0f && clip != null && (loop || Played < clip.length); } }

        public void Play() { m_Played = 0f; m_Started = Time.time; m_Paused = false; }

        public void Pause()
        {
            if (m_Started < 0f) return;
            m_Played = Played;
            m_Started = -1f;
            m_Paused = true;
        }

        public void UnPause()
        {
            if (!m_Paused) return;
            m_Started = Time.time;
            m_Paused = false;
        }

        public void Stop() { m_Played = 0f; m_Started = -1f; m_Paused = false; }
    }
}
