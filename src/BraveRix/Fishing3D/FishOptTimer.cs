/*
 * Attached to a fish through Fish.AddOpt, one per wave. Each Update reads the wave front, the
 * point of the wave path at the wave's current progress. Once the front has passed the fish in the
 * wave's direction, it records the fish's offset from the front and then keeps the fish at that
 * offset. Returning false once the wave is finished tells Fish.Update the fish is gone.
 */
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 鱼潮操作: 浪头经过鱼时, 鱼随鱼潮路径被带走, 鱼潮结束时移除
    /// </summary>
    public class FishOptTimer
    {
        private ClearSceneWave wave;
        private FishPath wavePath;
        private bool leftToRight;
        private bool carried;
        private Vector3 offset;

        public FishOptTimer(ClearSceneWave wave, FishPath wavePath, bool leftToRight)
        {
            this.wave = wave;
            this.wavePath = wavePath;
            this.leftToRight = leftToRight;
        }

        public bool Update(Fish fish, float delta)
        {
            if (wave.Finished)
            {
                return false;
            }
            Vector3 front = wavePath.GetPoint(wave.Progress);
            // Moving left to right, the front reaches a fish at x 3 when front.x is 3 or more.
            if (!carried && (leftToRight ? front.x >= fish.Position.x : front.x <= fish.Position.x))
            {
                carried = true;
                // Fixed once, so the fish keeps its place relative to the front instead of
                // snapping onto it.
                offset = fish.Position - front;
            }
            if (carried)
            {
                fish.gameObject.transform.position = front + offset;
            }
            return true;
        }
    }
}
