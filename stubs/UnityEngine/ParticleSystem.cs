// Stand-in for UnityEngine.ParticleSystem: play state only, no particles are simulated, so Clear has nothing to remove.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_Playing, m_Paused;

        public struct MainModule { }

        public MainModule main { get { return new MainModule(); } }
        public void Clear() { }
        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public void Play() { m_Playing = true; m_Paused = false; }
        public void Pause() { m_Paused = true; }
        public void Stop() { m_Playing = false; m_Paused = false; }

        public void Emit(int count) { }
    }
}
