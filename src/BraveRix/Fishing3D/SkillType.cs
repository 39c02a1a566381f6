namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 技能位, 与技能状态按位与
    /// </summary>
    public enum SkillType
    {
        Lock = 1
    }
}
