/*
 * Lookup result for a fish by id: a seat index and the fish.
 */
namespace BraveRix.Fishing3D
{
    /// <summary>
    /// fish为null时没找到
    /// </summary>
    public class FindFishByFishIDResultVO
    {
        public int seatIndex;
        public Fish fish;
    }
}
