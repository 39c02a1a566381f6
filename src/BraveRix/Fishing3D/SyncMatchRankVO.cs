/*
 * Carries one seat's match rank, which Turret shows as "No." followed by the rank.
 */
namespace BraveRix.Fishing3D
{
    public class SyncMatchRankVO
    {
        public int seatIndex;
        public int rank;

        public SyncMatchRankVO(int seatIndex, int rank)
        {
            this.seatIndex = seatIndex;
            this.rank = rank;
        }
    }
}
