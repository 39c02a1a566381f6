/*
 * Passes PureMVC notifications to a DropScoreCardView. When "Fishing3D" finishes loading the view
 * is opened, and each caught fish plays a score card. A catch counts as the local player's when
 * its seat index matches the local desk model. Only local catches pass a callback, which sends a
 * "Fishing3D.DisplayEffect" notification for the big card's effect.
 */
using BraveRix.Fishing3D.Model;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using System;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    public class DropScoreCardMediator : PureMVC.Patterns.Mediator.Mediator
    {
        public new const string NAME = "DropScoreCardMediator";

        public DropScoreCardMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent)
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
            object body = notification.Body;
            switch (notification.Name)
            {
                case "Fishing3D.CatchedFish":
                    OnCatchedFish((CatchedFishVO)body);
                    break;
                case "LoadingFinished":
                    // Calling Equals on the body throws if the body is null; other resource names
                    // are ignored.
                    if (body.Equals("Fishing3D"))
                        OnResLoadFinished();
                    break;
            }
        }

        public override void OnRemove()
        {
            GetViewComponent().Destroy();
        }

        public DropScoreCardView GetViewComponent()
        {
            return ViewComponent as DropScoreCardView;
        }

        private SelfDeskModel GetSelfDeskModel()
        {
            // Unlike DropGoldMediator, this looks up the proxy on every call and keeps no cached
            // model.
            SelfDeskProxy proxy = (SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
            return proxy.GetModel();
        }

        private void OnResLoadFinished()
        {
            GetViewComponent().OpenScoreCardView();
        }

        private void OnCatchedFish(CatchedFishVO fishVo)
        {
            bool isSelf = false;
            if (fishVo.bulletCollisionResult.seatindex == GetSelfDeskModel().seatindex)
            {
                isSelf = true;
            }
            if (isSelf)
            {
                // The view calls this callback with the big card's effect name; an empty name
                // sends no notification, and the effect is always placed at Vector3.zero.
                GetViewComponent().PlayDropScoreCard(fishVo, isSelf, (bigScoreCardName) =>
                {
                    if (!string.IsNullOrEmpty(bigScoreCardName))
                    {
                        SendNotification("Fishing3D.DisplayEffect", new DisplayEffectVO(bigScoreCardName, Vector3.zero));
                    }
                });
            }
            else
            {
                // With no callback, other players' catches never trigger an effect, and the view
                // also plays no big card for them.
                GetViewComponent().PlayDropScoreCard(fishVo, isSelf);
            }
        }
    }
}
