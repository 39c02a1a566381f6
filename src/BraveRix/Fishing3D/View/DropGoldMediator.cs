/*
 * Passes PureMVC notifications to a DropGoldView. A "LoadingFinished" notification whose body is
 * "Fishing3D" opens the view, and each caught fish creates both a drop text and a drop gold for
 * it. The local desk model is fetched from the facade the first time it is needed and then cached.
 */
using BraveRix.Fishing3D.Model;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using System;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropGoldMediator : PureMVC.Patterns.Mediator.Mediator
    {
        public new const string NAME = "DropGoldMediator";

        private SelfDeskModel selfDeskModel;

        public DropGoldMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
        {
        }

        public override void OnRegister()
        {
            
        }

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "Fishing3D.CatchedFish",
                "LoadingFinished"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            var body = notification.Body;
            switch (notification.Name)
            {
                case "Fishing3D.CatchedFish":
                    OnCatchedFish((CatchedFishVO)body);
                    break;
                case "LoadingFinished":
                    // A null body throws here, and loading notifications for any other resource
                    // name are ignored.
                    if (body.Equals("Fishing3D"))
                        OnResLoadFinished();
                    break;
            }
        }

        public override void OnRemove()
        {
            // The view is destroyed together with the mediator, so it has to be opened again if
            // the mediator is registered again.
            GetViewComponent().Destroy();
        }

        public DropGoldView GetViewComponent()
        {
            return ViewComponent as DropGoldView;
        }

        private SelfDeskModel SelfDeskModel
        {
            get
            {
                // The model is fetched lazily and kept, so "SelfDeskProxy" must be registered
                // before the first caught fish, and a model the proxy replaces later is not picked
                // up.
                if (selfDeskModel == null)
                {
                    SelfDeskProxy selfDeskProxy = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
                    selfDeskModel = selfDeskProxy.GetModel();
                }
                return selfDeskModel;
            }
        }

        private void OnCatchedFish(CatchedFishVO fishVo)
        {
            // Both calls get the local player's seat index from the cached model, not the seat in
            // the catch result.
            GetViewComponent().CreateDropText(fishVo,SelfDeskModel.seatindex);
            GetViewComponent().CreateDropGold(fishVo, SelfDeskModel.seatindex);
        }

        private void OnResLoadFinished()
        {
            GetViewComponent().OpenDropGoldView();
        }

    }
}
