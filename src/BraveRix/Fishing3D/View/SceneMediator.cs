/*
 * Handles two scene-level events for the fishing scene view. A screen-switch notification with a
 * true body refits the scene, and the "Fishing3D" loading-finished signal binds the UI camera for
 * touch input.
 */
using UnityEngine;
using PureMVC.Patterns.Mediator;
using PureMVC.Interfaces;
using FishNetMsgProtocol;
using LuaFramework;
using FishLogicSystem;

namespace BraveRix.Fishing3D.View
{
	/// <summary>
	/// 场景基础逻辑 仅包括屏幕适配与UI相机绑定
	/// </summary>
	public class SceneMediator : Mediator
    {
        new public const string NAME = "Fishing3D.SceneMediator";
        public SceneMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "SwitchScreen",
                "LoadingFinished"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            string name = notification.Name;

            if (name != null)
            {
                if (name == "SwitchScreen")
                {
                    // A false body means no refit is done.
                    if((bool)notification.Body)
                    {
                        this.View.Fit();
                    }
                    return;
                }
                if (name == "LoadingFinished")
                {
                    // Other modules send loading-finished signals under the same name, so only the
                    // "Fishing3D" body triggers the binding.
                    if (body.Equals("Fishing3D"))
                    {
                        this.View.BindUiCameraToEasytouch();
                    }
                    return;
                }
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        public SceneView View
        {
            get
            {
                return this.ViewComponent as SceneView;
            }
        }
    }
}
