/*
 * Own desk state: desk id, seated players and own seat index, 1 by default.
 */
using System.Collections.Generic;


namespace BraveRix.Fishing3D.Model
{
    public class SelfDeskModel
    {
        public int seatindex = 1;
        public int deskid;

        public List<FishNetMsgProtocol.SeatPlayer> players;
    }
}
