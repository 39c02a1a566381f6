/*
 * Runs one pooled particle effect for a fixed lifetime. Awake runs once per pooled object and
 * caches the particle system, the child renderers and the effect's settings. Reset restarts
 * playback and clears the timer each time the effect is reused. Update is then called every frame
 * until the effect returns itself to ObjectPool once its configured Duration is reached.
 */
using UnityEngine;

namespace BraveRix.Fishing3D
{
    public class Effect : IPoolObject
    {
        public GameObject PoolObject { get; set; }
        public ObjectPoolEx ObjectPool { get; set; }
        private ParticleSystem main;
        private Renderer[] rendererArray;
        private EffectInfo effectInfo;
        private string name;
        private float aliveTime;
        private bool isDespawn;

        public Effect()
        {
        }

        ~Effect()
        {
        }

        public void Awake()
        {
            main = PoolObject.GetComponent<ParticleSystem>();
            rendererArray = PoolObject.GetComponentsInChildren<Renderer>(true);
            // Pool instances carry Unity's "(Clone)" suffix, so it is stripped to match the key
            // used in EffectInfoDict.
            this.name = PoolObject.name.Replace("(Clone)", "");
            if (Singleton<SceneRuntime>.Instance.EffectInfoDict.TryGetValue(this.name, out effectInfo) == false)
            {
                Debug.LogErrorFormat("[Error] Don't find effect info {0}.", this.name);
            }
            if (effectInfo != null)
            {
                for (int i = 0; i < rendererArray.Length; i++)
                {
                    // Adds the configured offset to each renderer's existing order rather than
                    // replacing it, which keeps the relative layering inside the prefab.
                    rendererArray[i].sortingOrder += effectInfo.SortingOrder;
                }
            }
        }

        public void Reset()
        {
            aliveTime = 0;
            isDespawn = false;
            // Play only starts a system that is not already playing, so stopping first makes reuse
            // restart the particles from the beginning.
            this.Stop();
            this.Play();
        }

        public bool Update(float delta)
        {
            // Returns true on the frame the effect despawns and false on every later call. For
            // example, with Duration 2 and delta 0.5 the fourth call brings aliveTime to 2.0,
            // despawns and returns true.
            if (isDespawn)
            {
                return false;
            }

            aliveTime += delta;
            if (aliveTime >= effectInfo.Duration)
            {
                ObjectPool.Despawn(this);
                this.Stop();
                isDespawn = true;
            }
            return true;
        }

        private void Play()
        {
            if (main && !main.isPlaying)
            {
                main.Play();
            }
        }

        private void Pause()
        {
            if (main)
            {
                main.Pause();
            }
        }

        private void Stop()
        {
            if (main)
            {
                main.Stop();
            }
        }
    }
}
