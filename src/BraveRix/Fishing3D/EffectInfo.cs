/*
 * Serializable effect entry from FishRes, stored in SceneRuntime by Name.
 */
using System;

namespace BraveRix.Fishing3D
{
    [Serializable]
    public class EffectInfo
    {
        public string Name;
        public int SortingOrder;
        public float Duration;
    }
}
