/*
 * A scene fish advanced by Update each frame, which its caller removes once Update returns false.
 * A caught fish only counts down its dying time. Otherwise, while wave operations are attached,
 * they alone move it and its path time stops. With none attached, path time advances, the object
 * stays hidden while that time is negative, then it follows its path at progress PathTime /
 * Duration. ScreenPos is refreshed from the main camera after each move, for bullet hit tests.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 场景中的一条鱼: 沿路径游动(时间为负时还在等待出发), 有操作(如鱼潮)时由操作驱动
    /// </summary>
    public class Fish
    {
        // 被捕获后的死亡时间, 之后移除
        public const float DyingTime = 1f;

        public ushort ID;
        public byte FishType;
        public GameObject gameObject;
        public FishPath Path;
        public float PathTime;
        public bool Catched;
        public Vector3 ScreenPos;

        /// <summary>
        /// Seconds since the fish was caught.
        /// </summary>
        private float dyingTime;
        private List<FishOptTimer> optList = new List<FishOptTimer>();

        public bool Delay
        {
            get { return PathTime < 0; }
        }

        public Vector3 Position
        {
            get { return gameObject.transform.position; }
        }

        public void ClearOpt()
        {
            optList.Clear();
        }

        public void AddOpt(FishOptTimer opt)
        {
            optList.Add(opt);
        }

        /// <summary>
        /// 返回false时鱼已离开场景(游完路径, 被鱼潮带走或死亡结束)
        /// </summary>
        public bool Update(float delta)
        {
            if (Catched)
            {
                dyingTime += delta;
                // With DyingTime 1, the fish stays for one second after being caught.
                return dyingTime < DyingTime;
            }
            if (optList.Count > 0)
            {
                // Any operation returning false, because its wave ended, makes the fish leave at
                // once. An operation whose wave front has not reached the fish leaves it where it
                // is.
                for (int i = optList.Count - 1; i >= 0; i--)
                {
                    if (!optList[i].Update(this, delta))
                    {
                        return false;
                    }
                }
            }
            else
            {
                PathTime += delta;
                if (PathTime >= Path.Duration)
                {
                    return false;
                }
                // Hidden while PathTime is below 0: starting at -0.5, it appears after half a
                // second.
                gameObject.SetActive(!Delay);
                if (Delay)
                {
                    return true;
                }
                gameObject.transform.position = Path.GetPoint(PathTime / Path.Duration);
            }
            // Not reached while waiting to start, so ScreenPos keeps its old value then.
            ScreenPos = Camera.main.WorldToScreenPoint(Position);
            return true;
        }
    }
}
