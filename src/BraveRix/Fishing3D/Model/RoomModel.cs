/*
 * Holds the room setting reply and the state list of desks.
 */
namespace BraveRix.Fishing3D.Model
{
    public class RoomModel
    {

        public FishNetMsgProtocol.SRspRoomSetting roomsetting;

        public System.Collections.Generic.List<FishNetMsgProtocol.OneDeskState> desks;
    }
}
