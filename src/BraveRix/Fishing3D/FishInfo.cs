/*
 * Serializable per-type fish entry read from FishRes and stored in SceneRuntime.FishInfoDict under
 * its ID, so a duplicate ID replaces the earlier entry.
 */
using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 鱼配置, ID为鱼的类型
    /// </summary>
    [Serializable]
    public struct FishInfo
    {
        public ushort ID;
        public string ResName;
        public string BubbleText;
        public string BubbleSound;
        public string DeadBigCard;
        public string DeadBigCardEffect;
        public string DeadSmallCard;
        public string DeadEffect0;
        public string DeadEffect1;
    }
}
