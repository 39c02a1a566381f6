/*
 * A PureMVC proxy over a SelfDeskModel, which holds the local desk id, seat index and seated
 * players. The On* methods only raise notifications, passing a seat index or a VO as the body. The
 * player methods edit the model's players list, keyed by seat index. Callers change the data first
 * and then call the matching On* method.
 */
using System.Collections.Generic;
using PureMVC.Patterns.Proxy;

namespace BraveRix.Fishing3D.Model
{
    /// <summary>
    /// 玩家座位数据
    /// </summary>
    public class SelfDeskProxy : Proxy
    {
        /// <summary>
        /// new hides the base Proxy.NAME. The notification names below are built from it, so
        /// SitDown is "SelfDeskProxy.SitDown".
        /// </summary>
        public new const string NAME = "SelfDeskProxy";
        public const string SelectDesk = NAME + ".SelectDesk";
        public const string SitDown = NAME + ".SitDown";
        public const string StandUp = NAME + ".StandUp";
        public const string SyncScore = NAME + ".SyncScore";
        public const string SyncMatchScore = NAME + ".SyncMatchScore";
        public const string SyncMatchRank = NAME + ".SyncMatchRank";
        public const string SyncRateScore = NAME + ".SyncRateScore";

        public SelfDeskProxy(string proxyName = NAME, object data = null) : base(proxyName, data)
        {
        }

        public SelfDeskModel GetModel()
        {
            // The as-cast gives null when Data is unset or of another type, and every method that
            // reads players would then throw.
            return this.Data as SelfDeskModel;
        }

        public void OnSelectDesk()
        {
            SendNotification(SelectDesk);
        }

        public void OnSitDown(int seatIndex)
        {
            SendNotification(SitDown, seatIndex);
        }

        public void OnStandUp(int seatIndex)
        {
            SendNotification(StandUp, seatIndex);
        }

        public void OnSyncScore()
        {
            SendNotification(SyncScore);
        }

        public void OnSycnMatchScore(SyncMatchScoreVO vo)
        {
            SendNotification(SyncMatchScore, vo);
        }

        public void OnSycnMatchRank(SyncMatchRankVO vo)
        {
            SendNotification(SyncMatchRank, vo);
        }

        public void OnSycnRateScore(SyncRateScoreVO vo)
        {
            SendNotification(SyncRateScore, vo);
        }

        public FishNetMsgProtocol.SeatPlayer FindPlayer(int seatIndex)
        {
            // Find returns the first player with that seatindex, or null if there is none.
            return GetModel().players.Find((FishNetMsgProtocol.SeatPlayer player) => { return player.seatindex == seatIndex; });
        }

        //移除玩家
        public bool RemovePlayer(int seatIndex)
        {
            // Returns false when no player has the seat. Otherwise it returns List.Remove's result
            // for the first player found.
            var player = FindPlayer(seatIndex);
            if (player == null) return false;
            return GetModel().players.Remove(player);
        }

        //追加玩家
        public void AddPlayer(FishNetMsgProtocol.SeatPlayer player)
        {
            // An existing player at that seat is removed first, so adding seat 2 twice leaves one
            // entry, the newest, at the end of the list.
            if (FindPlayer(player.seatindex) != null)
            {
                RemovePlayer(player.seatindex);
            }
            GetModel().players.Add(player);
        }
    }
}
