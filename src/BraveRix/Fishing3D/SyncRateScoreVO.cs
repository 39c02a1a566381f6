/*
 * Per-seat data for a rate-room coin update; totalScore is a long, like the coin count Turret
 * keeps.
 */
namespace BraveRix.Fishing3D
{
    /// <summary>
    /// 积分场金币同步: 金币总数, 本次赢分
    /// </summary>
    public class SyncRateScoreVO
    {
        public int seatIndex;
        public long totalScore;
        public int thisWinScore;

        public SyncRateScoreVO(int seatIndex, long totalScore, int thisWinScore)
        {
            this.seatIndex = seatIndex;
            this.totalScore = totalScore;
            this.thisWinScore = thisWinScore;
        }
    }
}
