// Stand-in for UnityEngine.ParticleSystem: no particles are simulated, so Clear has nothing to remove.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public struct MainModule { }

        public MainModule main { get { return new MainModule(); } }
        public void Clear() { }
    }
}
