/*
 * Connects the skill view to the notification system. After "Fishing3D" resources load, the view
 * is initialised with a callback that sends notifications through this mediator. A skill click is
 * forwarded as a use-skill notification and may also request a full-screen effect, while quitting
 * the scene and removing the mediator are passed on to the view.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// 技能Mediator
    /// </summary>
    public class SkillMediator : Mediator
    {
        new public const string NAME = "SkillMediator";

        public SkillMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "Update",
                "Fishing3D.ServerMessage",
                "LoadingFinished",
                "Fishing3D.QuitScene",
                "SkillView.ClickSkill"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;

            if (name != null)
            {
                if (name == "LoadingFinished")
                {
                    if (body.Equals("Fishing3D"))
                    {
                        // The view receives only this delegate, so anything it announces goes out
                        // as this mediator's notification.
                        this.GetViewComponent().Init(
                            (string notificationName, object notificationBody, string type) =>
                            {
                                this.SendNotification(notificationName, notificationBody, type);
                            });
                    }
                    return;
                }
                if (name == "SkillView.ClickSkill")
                {
                    this.SkillStateChanged((UseSkillVO)body);
                    return;
                }
                if (name == "Fishing3D.QuitScene")
                {
                    this.OnQuitScene();
                    return;
                }
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
			// The view is torn down when the mediator is removed.
			this.GetViewComponent().Destroy();
        }
        
        private SkillView GetViewComponent()
        {
            return this.ViewComponent as SkillView;
        }

		private void SkillStateChanged(UseSkillVO data)
		{
			this.SendNotification("Fishing3D.UseSkill", data);
			// The effect plays only when every bit of skillID is set in skillState, an effect name
			// is given and isPlayEffect is true. Example: id 4 with state 6 gives 4 & 6 = 4, so it
			// plays; state 2 gives 0, so it does not.
			if ((data.skillID & data.skillState) == data.skillID && !string.IsNullOrEmpty(data.fullScreeEffectName) && data.isPlayEffect)
			{
				// Goes to the effect mediator's display path, placed at the origin.
				this.SendNotification("Fishing3D.DisplayEffect", new DisplayEffectVO(data.fullScreeEffectName, UnityEngine.Vector3.zero), null);
			}
		}

		private void OnQuitScene()
        {
            this.GetViewComponent().QuikScene();
        }
    }
}
