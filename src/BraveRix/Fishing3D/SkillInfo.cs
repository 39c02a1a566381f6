/*
 * Holds one skill's settings; the Serializable mark lets Unity serializers such as JsonUtility
 * fill its public fields.
 */
using System;

namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 技能配置, ID为技能位
    /// </summary>
    [Serializable]
    public class SkillInfo
    {
        public int ID;
        public string FullScreenEffect;
    }
}
