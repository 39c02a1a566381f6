/*
 * A time-driven wave object: time counts from Reset. Progress is 0 during the delay and then rises
 * linearly to 1 over the duration. Update places the object at that point of the wave path until
 * Finished, then hides it. ForceEnd jumps time to the end, so Finished and any FishOptTimer using
 * this wave see it as over.
 */
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 鱼潮浪: delay秒后在duration秒内沿PathManager.WavePath横扫场景
    /// </summary>
    public class ClearSceneWave
    {
        private GameObject gameObject;
        private float duration;
        private float delay;
        private float time;

        /// <summary>
        /// The delay is whole seconds, stored as a float.
        /// </summary>
        public ClearSceneWave(GameObject go, float duration, int delay)
        {
            this.gameObject = go;
            this.duration = duration;
            this.delay = delay;
        }

        public float Progress
        {
            // With delay 2 and duration 4, time 3 gives 0.25 and time 6 gives 1.
            get { return Mathf.Clamp01((time - delay) / duration); }
        }

        public bool Finished
        {
            get { return time >= delay + duration; }
        }

        public void Reset()
        {
            time = 0;
            gameObject.SetActive(true);
            // Starts at the beginning of the wave path, visible.
            gameObject.transform.position = Singleton<PathManager>.Instance.WavePath.GetPoint(0);
        }

        public void ForceEnd()
        {
            time = delay + duration;
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 返回false时鱼潮已结束
        /// </summary>
        public bool Update(float delta)
        {
            time += delta;
            // Checked after adding delta, so the last frame hides the object instead of moving it.
            if (Finished)
            {
                gameObject.SetActive(false);
                return false;
            }
            gameObject.transform.position = Singleton<PathManager>.Instance.WavePath.GetPoint(Progress);
            return true;
        }
    }
}
