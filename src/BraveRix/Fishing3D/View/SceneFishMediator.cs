/*
 * Tracks when the fish scene is ready and passes fish events between the notification system and a
 * SceneFishView. Three flags gate it: scene setup finished, "Fishing3D" resources loaded, and the
 * server's desk-selection reply. Frame updates reach the view only once the first two are set, and
 * the in-game report goes out once all three are. Server messages launch, sync or hit fish, and
 * lookup requests are answered with result notifications that carry what the view returned.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns.Mediator;
using UnityEngine;
using FishNetMsgProtocol;
using LuaFramework;
using FishLogicSystem;
using DG.Tweening;

namespace BraveRix.Fishing3D.View
{
    public class SceneFishMediator : Mediator
    {
        new public const string NAME = "SceneFishMediator";

        /// <summary>
        /// Set by the scene-init notification; together with resourceLoadFinished it opens the
        /// per-frame update.
        /// </summary>
        private bool sceneInitFinished;
        private bool resourceLoadFinished;
        /// <summary>
        /// Set by the desk-selection reply; it is the third condition HadInGame checks.
        /// </summary>
        private bool isSelectDesk;

        public SceneFishMediator(string mediatorName, object viewComponent = null) : base(mediatorName, viewComponent){}

        public override string[] ListNotificationInterests()
        {
            return new string[]
            {
                "Update",
                "Fishing3D.SceneInitFinished",
                "LoadingFinished",
                "Fishing3D.ServerMessage",
                "Fishing3D.SearchCanLockedFish",
                "Fishing3D.FindFishByFishID",
                "Fishing3D.QuitScene"
            };
        }

        public override void HandleNotification(INotification notification)
        {
            object body = notification.Body;
            switch (notification.Name)
            {
                case "Update":
                    // Frames that arrive before both scene setup and resource loading are done are
                    // dropped, not queued.
                    if (this.isInitFinished)
                    {
                        this.GetViewComponent().Update((float)body);
                    }
                    break;
                case "Fishing3D.SceneInitFinished":
                    this.OnSceneInitFinished();
                    break;
                case "LoadingFinished":
                    if (body.Equals("Fishing3D"))
                    {
                        this.OnResourceLoadFinished();
                    }
                    break;
                case "Fishing3D.ServerMessage":
                    this.OnServerMessage((NetCmdPack)body);
                    break;
                case "Fishing3D.SearchCanLockedFish":
                    this.OnSearchCanLockedFish(body);
                    break;
                case "Fishing3D.FindFishByFishID":
                    this.OnFindFishByFishID((FindFishByFishIDVO)body);
                    break;
                case "Fishing3D.QuitScene":
                    this.OnQuitScene();
                    break;
            }
        }

        public override void OnRegister()
        {
        }

        public override void OnRemove()
        {
        }

        public SceneFishView GetViewComponent()
        {
            return this.ViewComponent as SceneFishView;
        }

        public SceneFishView View
        {
            get
            {
                return this.ViewComponent as SceneFishView;
            }
        }

        /// <summary>
        /// Covers scene setup and resources only; desk selection is checked separately in
        /// HadInGame.
        /// </summary>
        private bool isInitFinished
        {
            get
            {
                return this.sceneInitFinished && this.resourceLoadFinished;
            }
        }

        /// <summary>
        /// The three flag setters can arrive in any order; each calls HadInGame, and whichever
        /// comes last finds all flags set.
        /// </summary>
        private void OnSceneInitFinished()
        {
            this.sceneInitFinished = true;
            this.HadInGame();
        }

        private void OnResourceLoadFinished()
        {
            this.resourceLoadFinished = true;
            this.HadInGame();
        }

        private void OnSearchCanLockedFish(object data)
        {
            Fish fish;
            // A null body asks the view for a candidate with no reference point; any other body
            // must be a Vector3 position.
            if (data == null)
            {
                fish = this.GetViewComponent().SearchCanLockedFish();
            }
            else
            {
                fish = this.GetViewComponent().SearchCanLockedFish((Vector3)data);
            }
            this.SendNotification("Fishing3D.SearchCanLockedFishResult", fish, null);
        }

        private void OnFindFishByFishID(FindFishByFishIDVO vo)
        {
            // The id is narrowed to ushort to match the view's lookup key.
            Fish fish = this.GetViewComponent().FindFishByID((ushort)vo.fishID);
            FindFishByFishIDResultVO resultVo = new FindFishByFishIDResultVO();
            // The seat index is copied back so the receiver can tell which seat's request this
            // answers.
            resultVo.seatIndex = vo.seatIndex;
            resultVo.fish = fish;
            this.SendNotification("Fishing3D.FindFishByFishIDResult", resultVo, null);
        }

        private void OnQuitScene()
        {
            this.View.ClearAllFish();
        }

        private void OnServerMessage(NetCmdPack cmdPack)
        {
            switch (cmdPack.msgID)
            {
                case (ushort)NetMsgType.ID_GAME_MSG_SelectDesk_Rst:
                    this.OnSelectDesk();
                    break;
                case (ushort)NetMsgType.ID_GAME_MSG_LaunchFish_Rst:
                    this.GetViewComponent().LaunchFish(cmdPack);
                    break;
                case (ushort)NetMsgType.ID_GAME_MSG_BulletCollision_Rst:
                    this.OnBulletCollision(cmdPack);
                    break;
                case (ushort)NetMsgType.ID_GAME_MSG_SyncFishes_Rst:
                    this.OnSyncFishes(cmdPack);
                    break;
            }
        }

        private void OnSelectDesk()
        {
            this.isSelectDesk = true;
            this.HadInGame();
        }

        private void OnBulletCollision(NetCmdPack cmdPack)
        {
            SRspBulletCollision data = (SRspBulletCollision)cmdPack.msgPack;
            // A positive win score counts as a catch; zero or less is played only as a hit on the
            // fish.
            if (data.thisWinScore > 0)
            {
                this.GetViewComponent().CatchFish((ushort)data.fishid, FishCatchEventType.CATCH_EVENT_CATCHED);
                // The lookup runs after the catch call, so the notification carries whatever the
                // view still returns for that id.
                this.SendNotification("Fishing3D.CatchedFish", new CatchedFishVO(this.GetViewComponent().FindFishByID((ushort)data.fishid), data), null);
            }
            else
            {
                this.GetViewComponent().CatchFish((ushort)data.fishid, FishCatchEventType.CATCH_EVENT_ATTACK);
            }
        }

        private void OnSyncFishes(NetCmdPack cmdPack)
        {
            this.GetViewComponent().LaunchAllFishByAsycScene(cmdPack);
        }

        private void HadInGame()
        {
            if (isInitFinished && isSelectDesk)
            {
                // Tells the server the client is in the game, then announces locally that game
                // init has finished.
                NetworkDataSender.HadInGame();
                this.SendNotification("Fishing3D.GameInitFinished", null, null);
            }
        }
    }
}
