/*
 * Lookup request: a seat index and the fish id to find.
 */
namespace BraveRix.Fishing3D
{
    public class FindFishByFishIDVO
    {
        public int seatIndex;
        public int fishID;
    }
}
