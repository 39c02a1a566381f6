/*
 * PureMVC mediator that drives a BubbleView. Each "Update" notification passes its float delta to
 * the view's Update, and a "LoadingFinished" notification whose body is "Fishing3D" opens the
 * bubble view once that resource set has loaded.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;

namespace BraveRix.Fishing3D.View
{
    public class BubbleMediator : Mediator
    {
        // Cannonical name of the Mediator
        public new const string NAME = "BubbleMediator";

        //Constructors
        public BubbleMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) { }

        public override string[] ListNotificationInterests()
        {
           return new string[] { "Update", // 每帧更新
                "LoadingFinished" };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;

            switch (notification.Name)
            {
                case "Update":
                    // The unboxing cast throws if the body is not a float. A view component that
                    // is not a BubbleView makes GetViewComponent return null, so this call fails.
                    GetViewComponent().Update((float)body);
                    break;
                case "LoadingFinished":
                    // Finished loads of other resource sets are ignored. A null body throws here.
                    if (body.Equals("Fishing3D"))
                        OnResLoadFinished();
                    break;
            }
        }

        public override void OnRegister(){}
        public override void OnRemove(){}

        public BubbleView GetViewComponent()
        {
            // Uses as, so this returns null instead of throwing when the component has another
            // type.
            return ViewComponent as BubbleView;
        }

        private void OnResLoadFinished()
        {
            // 打开鱼泡泡组件
            GetViewComponent().OpenBubbleView();
        }
    }
}
