/*
 * PureMVC mediator that registers interest only in "Fishing3D.StartUp" and reacts by logging its
 * own type, the notification name and the body's runtime type. It does nothing when it is
 * registered or removed.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class Fishing3DMediator : Mediator
    {
        // Cannonical name of the Mediator
        public new const string NAME = "Fishing3DMediator";

        // Constructors
        public Fishing3DMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent) { }

        public override string[] ListNotificationInterests()
        {
            return new string[] {
                "Fishing3D.StartUp"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            switch (notification.Name)
            {
                case "Fishing3D.StartUp":
                    // Calling GetType on the body throws if the startup notification is sent with
                    // a null body.
                    Debug.LogFormat("[DEBUG] Mediator: {0}. Notification Name: {1}, Body Type: {2}.", 
                        typeof(Fishing3DMediator), notification.Name, notification.Body.GetType());
                    break;
            }
        }

        public override void OnRegister() { }
        public override void OnRemove() { }
    }
}
