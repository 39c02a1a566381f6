/*
 * Drives the app-update prompt. The constructor hooks the OK button, so the view component must be
 * an UpdateAppView whose widgets are already found, and registering opens the panel. It listens to
 * no notifications. Its only action is the OK click, which closes the panel and acts on the code
 * last passed to the view's Refresh.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;

namespace BraveRix.View
{
    public class UpdateAppMediator : Mediator
    {
        public new const string NAME = "UpdateAppMediator";

        public UpdateAppView View
        {
            get { return ViewComponent as UpdateAppView; }
        }

        public UpdateAppMediator(object viewComponent = null)
            : this(NAME, viewComponent)
        {
        }

        public UpdateAppMediator(string mediatorName, object viewComponent = null)
            : base(mediatorName, viewComponent)
        {
            // With the default null view component, View is null and this line throws.
            this.View.okButton.onClick.Add(new EventDelegate(OnClickOkButton));
        }

        public override string[] ListNotificationInterests()
        {
            return new string[] { };
        }

        public override void HandleNotification(INotification notification)
        {
            var body = notification.Body;
            switch (notification.Name)
            {
                default:
                    break;
            }
        }

        public override void OnRegister()
        {
            View.Open();
        }

        public override void OnRemove()
        {
            View.Close();
            View.Destroy();
        }

        private void OnClickOkButton()
        {
            View.Close();

            // Code 1 starts the SDK's update, 2 quits the app, and any other code only closes the
            // panel; the mediator stays registered either way.
            switch (View.refreshCode)
            {
                case 1:
                    GameCenterSDK.MCallSDKFunction.getInstance().Call_ExecuteUpdate();
                    break;
                case 2:
                    Application.Quit();
                    break;
                default:
                    break;
            }
        }
    }
}
