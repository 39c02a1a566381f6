/*
 * Sends three ints, groupid, pathid and fishstartid, under tags 1 to 3, each omitted when zero.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspServerFish")]
  public class SRspServerFish : global::ProtoBuf.IExtensible {

    private int _groupid;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int groupid
    {
      get { return _groupid; }
      set { _groupid = value; }
    }
    /// <summary>
    /// A message with all three fields at zero serializes to zero bytes, the same as CReqHadInGame.
    /// The protobuf payload carries no type name, so the type must be known from outside it.
    /// </summary>
    private int _pathid;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pathid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pathid
    {
      get { return _pathid; }
      set { _pathid = value; }
    }
    /// <summary>
    /// The encoder writes members in ascending tag order, 1 then 2 then 3, whatever order they are
    /// declared in above.
    /// </summary>
    private int _fishstartid;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fishstartid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fishstartid
    {
      get { return _fishstartid; }
      set { _fishstartid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
