/*
 * Relays the per-frame "Update" notification to a ClearSceneView and passes its float body as the
 * frame delta. It listens for no other notification, and its register and remove hooks do nothing,
 * so the view's own Update is the only work it triggers.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;

namespace BraveRix.Fishing3D.View
{
    //Note: 用于场景资源的卸载
    public class ClearSceneMediator : Mediator
    {
        public new const string NAME = "Fishing3D.ClearSceneMediator";

        public ClearSceneMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "Update"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;

            if (name != null)
            {
                if (name == "Update")
                {
                    // The body is unboxed straight to float, so an "Update" sent with any other
                    // body type throws here.
                    this.View.Update((float)body);
                }
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        public ClearSceneView View
        {
            get
            {
                return this.ViewComponent as ClearSceneView;
            }
        }
    }
}
