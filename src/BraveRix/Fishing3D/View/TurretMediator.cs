/*
 * Bridges PureMVC notifications and the turret view: HandleNotification routes frame updates,
 * server messages, skill, lock-target, catch and desk-seat events to TurretView, which owns the
 * turrets per seat. The view's panel is opened when the Fishing3D resources finish loading, and it
 * receives this mediator's SendNotification so turret code can post notifications back. Seat data
 * is read from the proxies registered as SelfDeskProxy and RoomProxy, looked up through the facade
 * on each access. Quitting the scene clears touch handlers and turrets and, in coin rooms, reports
 * the own coin total; removing the mediator destroys the panel.
 */
using System;
using UnityEngine;
using PureMVC.Interfaces;
using LuaFramework;
using HedgehogTeam.EasyTouch;
using LuaInterface;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;

namespace BraveRix.Fishing3D.View
{
    /// <summary>
    /// TurretMediator : PureMVC.Patterns.Mediator.Mediator
    /// </summary>
    public class TurretMediator : PureMVC.Patterns.Mediator.Mediator
    {
        new public const string NAME = "MatchMediator";

        public TurretMediator(string mediatorName, object viewComponent = null)
            : base(mediatorName, viewComponent)
        {
        }
        /// <summary>
        /// the notifications this mediator handles.
        /// </summary>
        public override string[] ListNotificationInterests()
        {
            // Must list every name handled in HandleNotification; a name missing here is never
            // delivered even though its case exists.
            return new string[] {
                "Update",
                "Fishing3D.ServerMessage",
                "Fishing3D.UseSkill",
                "Fishing3D.SearchCanLockedFishResult",
                "Fishing3D.CatchedFish",
                "Fishing3D.FindFishByFishIDResult",
                "LoadingFinished",
                "Fishing3D.QuitScene",
                "SelfDeskProxy.SelectDesk",
                "SelfDeskProxy.SitDown",
                "SelfDeskProxy.StandUp",
                "SelfDeskProxy.SyncMatchScore",
                "SelfDeskProxy.SyncRateScore",
                "SelfDeskProxy.SyncMatchRank",
            };
        }
        /// <summary>
        /// handles notifications.
        /// </summary>
        public override void HandleNotification(INotification notification)
        {
            // Bodies are cast without checks, so each sender must pass the type its case expects,
            // such as a float delta for Update and an int seat index for sit down and stand up; a
            // wrong type throws InvalidCastException.
            switch (notification.Name)
            {
                case "Update":
                    GetViewComponent().Update((float)notification.Body);
                    break;
                case "Fishing3D.ServerMessage":
                    OnServerMessage((NetCmdPack)notification.Body);
                    break;

                case "Fishing3D.UseSkill":
                    SkillStateChanged((UseSkillVO)notification.Body);
                    break;
                case "Fishing3D.SearchCanLockedFishResult":
                    // A null body means no lockable fish was found, and the previous LockedFish is
                    // then kept.
                    if (notification.Body != null)
                    {
                        GetViewComponent().CurSelfTurret.LockedFish = (Fish)notification.Body;
                    }
                    break;
                case "Fishing3D.FindFishByFishIDResult":
                    OnFindFishByFishIDResult((FindFishByFishIDResultVO)notification.Body);
                    break;
                case "LoadingFinished":
                    // Loading notifications for other scenes carry another name in the body and
                    // are ignored here.
                    if (notification.Body.Equals("Fishing3D"))
                    {
                        OnResLoadFinished();
                    }
                    break;
                case "Fishing3D.CatchedFish":
                    if (notification.Body != null)
                    {
                        OnCatchedFish((CatchedFishVO)notification.Body);
                    }
                    break;
                case "SelfDeskProxy.SelectDesk":
                    OnSelectDesk();
                    break;
                case "SelfDeskProxy.SitDown":
                    OnSitDown((int)notification.Body);
                    break;
                case "SelfDeskProxy.StandUp":
                    OnStandUp((int)notification.Body);
                    break;
                // Match and rate score updates share one handler; TurretView picks the payload
                // type by room type.
                case "SelfDeskProxy.SyncMatchScore":
                    SyncServerMathchScore(notification.Body);
                    break;
                case "SelfDeskProxy.SyncRateScore":
                    SyncServerMathchScore(notification.Body);
                    break;
                case "SelfDeskProxy.SyncMatchRank":
                    OnMatchRankChanged((SyncMatchRankVO)notification.Body);
                    break;
                case "Fishing3D.QuitScene":
                    OnQuitScene();
                    break;
            }
        }
        /// <summary>
        /// called by PureMVC framework when this mediator has been registered.
        /// </summary>
        public override void OnRegister()
        {
        }
        /// <summary>
        /// called by PureMVC framework when this mediator has been removed.
        /// </summary>
        public override void OnRemove()
        {
            // Tears down the panel created in OpenTurretPanel.
            GetViewComponent().Destroy();
        }
        /// <summary>
        /// retrieve the component of the mediator.
        /// </summary>
        public TurretView GetViewComponent()
        {
            return ViewComponent as TurretView;
        }

        #region C# and Lua communication

        /// <summary>
        /// Resolved through the facade on every access rather than cached.
        /// </summary>
        BraveRix.Fishing3D.Model.SelfDeskProxy m_SelfDeskProxy
        {
            get
            {
                return (BraveRix.Fishing3D.Model.SelfDeskProxy)Facade.RetrieveProxy("SelfDeskProxy");
            }
        }

        BraveRix.Fishing3D.Model.RoomProxy roomProxy
        {
            get
            {
                return (BraveRix.Fishing3D.Model.RoomProxy)Facade.RetrieveProxy("RoomProxy");
            }
        }

        #endregion

        void OnResLoadFinished()
        {
            // The view's gameObject is set once the panel exists, so a repeated loading
            // notification does not open a second panel.
            if (GetViewComponent().gameObject == null)
            {
                // Passing this mediator's SendNotification lets the view and its turrets post
                // notifications without a facade reference.
                GetViewComponent().OpenTurretPanel(SendNotification);
            }
        }

        void OnSelectDesk()
        {
            BraveRix.Fishing3D.Model.SelfDeskModel model = m_SelfDeskProxy.GetModel();
            // Builds a turret for every player at the desk; only the player whose seat matches the
            // model's own seat index is created as self, which also hooks up touch input in
            // TurretView.CreateTurret.
            foreach (FishNetMsgProtocol.SeatPlayer p in model.players)
            {
                if (p.seatindex == model.seatindex)
                {
                    GetViewComponent().CreateTurret(p, true);
                }
                else
                {
                    GetViewComponent().CreateTurret(p, false);
                }
            }
        }

        void OnSitDown(int seatIndex)
        {
            FishNetMsgProtocol.SeatPlayer model = m_SelfDeskProxy.FindPlayer(seatIndex);
            // The own seat is skipped here; the own turret is built by OnSelectDesk with isSelf
            // set.
            if (seatIndex != GetViewComponent().SelfSeatID)
            {
                GetViewComponent().CreateTurret(model, false);
            }
        }

        void OnStandUp(int seatIndex)
        {
            // RemoveTurret ignores an empty seat, so a stand up for a seat without a turret does
            // nothing.
            GetViewComponent().RemoveTurret(seatIndex);
        }
        void OnServerMessage(NetCmdPack cmdPack)
        {
            // Message IDs are compared as ushort; any message type not listed here is ignored.
            switch (cmdPack.msgID)
            {
                case (ushort)FishNetMsgProtocol.NetMsgType.CustomOperation:
                    CustomOperationMsgProtocol.CustomOperation copt = ((CustomOperationMsgProtocol.CustomOperation)cmdPack.msgPack);
                    // Each custom operation carries the acting seat in seatIndex, and each subtype
                    // fills its own nested payload such as turretFire, switchBetStep, matchScore,
                    // syncSkillState or syncBulletNum.
                    switch (copt.optType)
                    {
                        case CustomOperationMsgProtocol.CustomOperationType.TurretFire:
                            GetViewComponent().OtherPlayerFire(copt);
                            break;

                        case CustomOperationMsgProtocol.CustomOperationType.SwitchBetStep:
                            GetViewComponent().SwitchBetStep(copt.seatIndex, copt.switchBetStep.betStep);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SyncClientMatchSocre:
                            GetViewComponent().SyncClientScore(copt.seatIndex, copt.matchScore.score);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SyncSkillState:
                            SyncOtherSkillState(copt);
                            break;
                        case CustomOperationMsgProtocol.CustomOperationType.SyncBulletNum:
                            SyncOtherBulletNum(copt.seatIndex, copt.syncBulletNum.bulletNum);
                            break;
                    }
                    break;
                case (ushort)FishNetMsgProtocol.NetMsgType.SRspMatchInfo:
                    MatchStateChanged((FishNetMsgProtocol.SRspMatchInfo)cmdPack.msgPack);
                    break;
                case (ushort)FishNetMsgProtocol.NetMsgType.ID_GAME_MSG_RoomSetting:
                    // RoomType is later read by CreateTurret to pick turret data and by
                    // OnQuitScene, so its value at those calls decides their branch.
                    GetViewComponent().RoomType = ((FishNetMsgProtocol.SRspRoomSetting)cmdPack.msgPack).roomtype;
                    break;
            }
        }

        void OnMatchRankChanged(SyncMatchRankVO rankVo)
        {
            GetViewComponent().RankChanged(rankVo);
        }

        void SkillStateChanged(UseSkillVO skillVo)
        {
            // Own skill changes are ignored until the own turret exists.
            if (GetViewComponent().CurSelfTurret != null)
            {
                GetViewComponent().CurSelfTurret.CheckSkillState(skillVo.skillState);
            }
        }

        void SyncOtherSkillState(CustomOperationMsgProtocol.CustomOperation copt)
        {
            // Applies the skill state reported for another seat to that seat's turret.
            GetViewComponent().GetTurret(copt.seatIndex).CheckSkillState(copt.syncSkillState.skillState);
        }

        void SyncOtherBulletNum(int seatIndex, int bulletNum)
        {
            GetViewComponent().SyncBulletNum(seatIndex, bulletNum);
        }

        void OnFindFishByFishIDResult(FindFishByFishIDResultVO vo)
        {
            // Completes the lookup requested in TurretView.OtherPlayerFire: the found fish becomes
            // the lock target of the seat that fired.
            GetViewComponent().GetTurret(vo.seatIndex).LockedFish = vo.fish;

        }
        void SyncServerMathchScore(object pack)
        {
            GetViewComponent().SyncServerScore(pack);
        }

        void OnCatchedFish(CatchedFishVO catchedFishVO)
        {
            // Any exception below, such as a fish type missing from FishInfoDict, is caught and
            // only logged, and no effect is shown.
            try
            {
                byte fishType = catchedFishVO.fish.FishType;
                int seatIndex = catchedFishVO.bulletCollisionResult.seatindex;
                string deadName;
                // The shooter's seat is compared with the own seat, so the own catches use
                // DeadEffect1 and others' catches DeadEffect0.
                if (GetViewComponent().SelfSeatID == seatIndex)
                {
                    deadName = SceneRuntime.Instance.FishInfoDict[fishType].DeadEffect1;
                }
                else
                {
                    deadName = SceneRuntime.Instance.FishInfoDict[fishType].DeadEffect0;
                }
                // An empty effect name means that fish type has no death effect for this shooter,
                // so nothing is sent.
                if (!string.IsNullOrEmpty(deadName))
                {
                    // The fish's screen position is turned into a world point through the UI
                    // camera so the effect appears where the fish died.
                    SendNotification("Fishing3D.DisplayEffect", new DisplayEffectVO(deadName, UICamera.currentCamera.ScreenToWorldPoint(catchedFishVO.fish.ScreenPos)));
                }
            }
            catch
            {
                Debug.Log("OnCatchdFish Error");
            }
        }

        void OnQuitScene()
        {
            // Touch handlers are removed first so no input reaches turrets while they are
            // destroyed.
            GetViewComponent().Unsubscribe();
            GetViewComponent().RemoveAll();
            // Only coin rooms report the own coin total on quit.
            if (GetViewComponent().RoomType == (int)FishNetMsgProtocol.GameCitySceneType.GameCitySceneType_PvECoin)
            {

                for (int i = 0; i < m_SelfDeskProxy.GetModel().players.Count; i++)
                {
                    // The notification is sent once per player entry whose seat matches the own
                    // seat.
                    if (GetViewComponent().SelfSeatID == m_SelfDeskProxy.GetModel().players[i].seatindex)
                    {
                        LuaTable table = LuaHelper.GetLuaManager().CreateLuaTable();
                        // RemoveAll nulls the seat array but not CurSelfTurret, so the own
                        // turret's coin is read through that reference.
                        table["tatolcoin"] = GetViewComponent().CurSelfTurret.CurrentCoin();
                        SendNotification("Fishing3D.UpdateSelfQuitSceneInfo", table);
                    }
                }
            }
        }

        void MatchStateChanged(FishNetMsgProtocol.SRspMatchInfo matchInfo)
        {
            // Match info that arrives before the own turret exists is dropped.
            if (GetViewComponent().CurSelfTurret != null)
            {
                GetViewComponent().CurSelfTurret.MatchState = matchInfo.inmatch;
            }
        }
    }
}
