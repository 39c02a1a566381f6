/*
 * A reply with state, statemsg, deskid and seatindex under tags 1 to 4, and a repeated SeatPlayer
 * list under tag 5. The list follows the same rules as the one in SRspRank: readonly, appended to
 * on read, and empty when none arrive.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspSelectDesk")]
  public class SRspSelectDesk : global::ProtoBuf.IExtensible {

    private string _statemsg = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _state;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statemsg
    {
      get { return _statemsg; }
      set { _statemsg = value; }
    }

    /// <summary>
    /// deskid is at tag 3 here, while SRspPayInMatch uses tag 3 for nwhere and tag 5 for deskid, so
    /// the two replies share only state and statemsg.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deskid
    {
      get { return _deskid; }
      set { _deskid = value; }
    }
    private int _deskid;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seatindex
    {
      get { return _seatindex; }
      set { _seatindex = value; }
    }
    private int _seatindex;

    /// <summary>
    /// Each SeatPlayer is encoded as its own submessage, and repeated tag-5 entries are appended in
    /// wire order. List position therefore follows the sender's order, not seatindex.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FishNetMsgProtocol.SeatPlayer> _players = new global::System.Collections.Generic.List<FishNetMsgProtocol.SeatPlayer>();
    [global::ProtoBuf.ProtoMember(5, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishNetMsgProtocol.SeatPlayer> players
    {
      get { return _players; }
    }
			  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
