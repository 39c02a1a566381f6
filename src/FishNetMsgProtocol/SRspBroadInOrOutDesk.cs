/*
 * Carries inorout and deskid as varints under tags 1 and 2, and a SeatPlayer under tag 3 encoded
 * as a length-delimited submessage.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspBroadInOrOutDesk")]
  public class SRspBroadInOrOutDesk : global::ProtoBuf.IExtensible {

    private int _deskid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inorout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inorout
    {
      get { return _inorout; }
      set { _inorout = value; }
    }
    private int _inorout;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deskid
    {
      get { return _deskid; }
      set { _deskid = value; }
    }

    /// <summary>
    /// seatplayer starts null and a null value writes nothing, so readers must check for null
    /// before using it. If tag 3 arrives more than once, protobuf-net merges the later copy into
    /// the earlier instance.
    /// </summary>
    private FishNetMsgProtocol.SeatPlayer _seatplayer = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seatplayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FishNetMsgProtocol.SeatPlayer seatplayer
    {
      get { return _seatplayer; }
      set { _seatplayer = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
