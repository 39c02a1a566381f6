// Stand-in for UnityEngine.ParticleSystem: play state only, no particles.
namespace UnityEngine
{
    public partial class ParticleSystem : Component
    {
        bool m_Playing, m_Paused;

        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public void Play() { m_Playing = true; m_Paused = false; }
        public void Pause() { m_Paused = true; }
        public void Stop() { m_Playing = false; m_Paused = false; }
    }
}
