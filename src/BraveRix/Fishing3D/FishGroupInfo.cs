/*
 * Serializable group entry from FishRes, kept in FishResManager.Groups.
 */
using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 鱼群: Count条FishType的鱼, 沿同一路径每隔Interval秒出发一条
    /// </summary>
    [Serializable]
    public class FishGroupInfo
    {
        public byte FishType;
        public int Count;
        public float Interval;
    }
}
