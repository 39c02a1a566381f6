/*
 * Data sent with the SkillView.ClickSkill notification when a skill button is pressed.
 */
namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 使用技能: skillState为各技能位的开关状态
    /// </summary>
    public class UseSkillVO
    {
        public int skillID;
        public int skillState;
        public string fullScreeEffectName;
        public bool isPlayEffect;
    }
}
