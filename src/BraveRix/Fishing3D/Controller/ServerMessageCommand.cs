/*
 * Handles server responses wrapped in a NetCmdPack by switching on the message id and casting
 * msgPack to the matching protobuf type. Desk, seat and score responses update the SelfDeskModel
 * or a SeatPlayer held by SelfDeskProxy. The proxy's On* method is called only after the data has
 * changed, so listeners read the new state. A clear-scene game step is forwarded as the
 * "Fishing3D.ClearScene" notification.
 */
using ProtoBuf;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns.Command;
using BraveRix.Fishing3D.Model;
using FishNetMsgProtocol;

namespace BraveRix.Fishing3D.Controller
{
    public class ServerMessageCommand : SimpleCommand
    {
        public override void Execute(INotification notification)
        {
            // The as-cast yields null for any other body type, and the msgID read then throws. Ids
            // with no case fall through the switch and are ignored.
            var sendBody = notification.Body as NetCmdPack;
            switch (sendBody.msgID)
            {
                case (ushort)NetMsgType.SRspSelectDesk://玩家选择一个桌子坐下 
                    var rspSelectDesk  =  (FishNetMsgProtocol.SRspSelectDesk) sendBody.msgPack;
                    var proxySelfDesk = (SelfDeskProxy)Facade.RetrieveProxy(SelfDeskProxy.NAME);
                    var selfDeskModel = proxySelfDesk.GetModel();
                    // The desk data is copied only when state is 1. Any other state leaves the
                    // model unchanged and sends no notification.
                    if (rspSelectDesk.state == 1)
                    {
                        selfDeskModel.deskid = rspSelectDesk.deskid;
                        selfDeskModel.seatindex = rspSelectDesk.seatindex;
                        selfDeskModel.players = rspSelectDesk.players;
                        proxySelfDesk.OnSelectDesk();
                    }
                    break;
                case (ushort)NetMsgType.SRspPayInMatch://rsp 玩家比赛是否支付成功
                    var rspPayInMatch = (SRspPayInMatch) sendBody.msgPack;
                    // A failed payment only logs an error and leaves the player's match info
                    // unchanged.
                    if (rspPayInMatch.state == 1)
                    {
                        var proxySelfDeskMatch = (SelfDeskProxy) Facade.RetrieveProxy(SelfDeskProxy.NAME);
                        var seatPlayer = proxySelfDeskMatch.FindPlayer(rspPayInMatch.seatindex);
                        // When the seat is not in the players list, break leaves the switch and no
                        // score is synced.
                        if (seatPlayer == null) break;
                        seatPlayer.playermatchinfo.bulletnum = rspPayInMatch.bulletnum;
                        seatPlayer.playermatchinfo.countwin = rspPayInMatch.countwin;
                        // The fourth argument is 0 here, while the hit case passes thisWinScore in
                        // that position.
                        proxySelfDeskMatch.OnSycnMatchScore(new SyncMatchScoreVO(rspPayInMatch.seatindex, rspPayInMatch.bulletnum, rspPayInMatch.countwin, 0));
                    }
                    else
                    {
                        Debug.LogError("C#  Pay In Match Error!");
                    }
                    break;
                case (ushort)NetMsgType.SRspBroadInOrOutDesk://玩家进入或离开桌子
                    var rspInOrOutDesk = (SRspBroadInOrOutDesk)sendBody.msgPack;
                    var proxyInOrOutSelfDesk = (SelfDeskProxy)Facade.RetrieveProxy(SelfDeskProxy.NAME);
                    var selfDeskModelInOrOut = proxyInOrOutSelfDesk.GetModel();
                    // inorout 0 means a player left and 1 means a player entered. Other values,
                    // and events for any desk other than the local one, are ignored.
                    if (rspInOrOutDesk.inorout == 0)
                    {
                        if (selfDeskModelInOrOut.deskid == rspInOrOutDesk.deskid)
                        {
                            // The player is removed before StandUp is sent, so listeners no longer
                            // find that seat in the list.
                            proxyInOrOutSelfDesk.RemovePlayer(rspInOrOutDesk.seatplayer.seatindex);
                            proxyInOrOutSelfDesk.OnStandUp(rspInOrOutDesk.seatplayer.seatindex);
                        }
                    }
                    else if (rspInOrOutDesk.inorout == 1)
                    {
                        if (selfDeskModelInOrOut.deskid == rspInOrOutDesk.deskid)
                        {
                            // AddPlayer first drops any player already at that seat, so a repeated
                            // entry leaves a single record.
                            proxyInOrOutSelfDesk.AddPlayer(rspInOrOutDesk.seatplayer);
                            proxyInOrOutSelfDesk.OnSitDown(rspInOrOutDesk.seatplayer.seatindex);
                        }
                    }
                    break;
                case (ushort)NetMsgType.SRspBulletCollision://击中鱼--比赛,积分场
                    var rspFishHit = (SRspBulletCollision)sendBody.msgPack;
                    var proxyFishHit = (SelfDeskProxy)Facade.RetrieveProxy(SelfDeskProxy.NAME);
                    // The shooter's seat is looked up and passed on as the seat in the VOs below.
                    var seatPlayerMatch = proxyFishHit.FindPlayer(rspFishHit.seatindex);
                    if (seatPlayerMatch == null) break;
                    // Ground-fish rooms update match bullets and wins and then send a score sync
                    // followed by a rank sync. PvE coin rooms overwrite tatolcoin with
                    // centerscore. Any other room type makes no change.
                    if (Utility.GetRoomType() == (int)GameCitySceneType.GameCitySceneType_GroundFish)
                    {
                        seatPlayerMatch.playermatchinfo.bulletnum = rspFishHit.remainBulletNum;
                        seatPlayerMatch.playermatchinfo.countwin = rspFishHit.winCountThisMatch;
                        proxyFishHit.OnSycnMatchScore(new SyncMatchScoreVO(rspFishHit.seatindex, rspFishHit.remainBulletNum, rspFishHit.winCountThisMatch, rspFishHit.thisWinScore));
                        proxyFishHit.OnSycnMatchRank(new SyncMatchRankVO(rspFishHit.seatindex, rspFishHit.rank));
                    }
                    else if(Utility.GetRoomType() == (int)GameCitySceneType.GameCitySceneType_PvECoin)
                    {
                        seatPlayerMatch.tatolcoin = rspFishHit.centerscore;
                        proxyFishHit.OnSycnRateScore(new SyncRateScoreVO(rspFishHit.seatindex, rspFishHit.centerscore, rspFishHit.thisWinScore));
                    }
                    break;

                case (ushort)NetMsgType.SRspGameStep://游戏阶段
                    var rspGameStep = (SRspGameStep)sendBody.msgPack;
                    // Only the clear-scene step is forwarded. Its body is the same SRspGameStep
                    // object, which is the type ClearSceneCommand casts its body to.
                    if (rspGameStep.gamestep1 == (int)Common.Define.GameStep.GAME_STEP_CLEAR_SCENE)
                    {
                        SendNotification("Fishing3D.ClearScene", sendBody.msgPack);
                    }
                    break;
            }
        }
    }
}
