/*
 * Plain per-seat data for a match-room score update; Turret.SyncMatchRoomScore takes the same
 * three values.
 */
namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 比赛场分数同步: 剩余子弹, 本场总赢分, 本次赢分
    /// </summary>
    public class SyncMatchScoreVO
    {
        public int seatIndex;
        public int bulletNum;
        public int winScore;
        public int thisWinScore;

        public SyncMatchScoreVO(int seatIndex, int bulletNum, int winScore, int thisWinScore)
        {
            this.seatIndex = seatIndex;
            this.bulletNum = bulletNum;
            this.winScore = winScore;
            this.thisWinScore = thisWinScore;
        }
    }
}
