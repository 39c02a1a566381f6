/*
 * Wires each configured skill to its button in the skill panel. Each click toggles that skill's
 * bit in a local state and sends the new state in a notification through the callback given to
 * Init. Init must run before any click can reach ClickSkill.
 */
using System;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 技能按钮(FSkillPanel的Skill_技能位): 点击切换该技能, 发出SkillView.ClickSkill
    /// </summary>
    public class SkillView
    {
        public const string NAME = "SkillView";

        private GameObject gameObject;
        private int skillState;
        private Action<string, object, string> sendNotification;

        public void Init(Action<string, object, string> sendNotification)
        {
            this.sendNotification = sendNotification;
            gameObject = Utility.CreateUIPanel("FSkillPanel");
            foreach (SkillInfo info in SceneRuntime.Instance.SkillInfoDict.Values)
            {
                // Copies the loop variable so that each click handler captures its own skill.
                SkillInfo skill = info;
                gameObject.transform.Find("Skill_" + skill.ID).GetComponent<UIButton>().onClick.Add(new EventDelegate(() => ClickSkill(skill)));
            }
        }

        private void ClickSkill(SkillInfo skill)
        {
            // XOR flips the clicked skill's bit. With state 0, clicking skill 1 sets it to 1 and
            // clicking again clears it; each skill ID works as the bit it toggles.
            skillState ^= skill.ID;
            UseSkillVO vo = new UseSkillVO();
            vo.skillID = skill.ID;
            vo.skillState = skillState;
            vo.fullScreeEffectName = skill.FullScreenEffect;
            vo.isPlayEffect = true;
            sendNotification("SkillView.ClickSkill", vo, null);
        }

        /// <summary>
        /// 退出场景时关闭所有技能
        /// </summary>
        public void QuikScene()
        {
            // Only resets the local bits; no notification is sent.
            skillState = 0;
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }
    }
}
