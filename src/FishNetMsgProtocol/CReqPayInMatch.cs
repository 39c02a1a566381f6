/*
 * Holds deskid, seatindex, pwd and nwhere under tags 1 to 4. Tags 1 to 3 match CReqSelectDesk, so
 * bytes of that type read here leave nwhere at 0.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqPayInMatch")]
  public class CReqPayInMatch : global::ProtoBuf.IExtensible {

    private string _pwd = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deskid
    {
      get { return _deskid; }
      set { _deskid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seatindex
    {
      get { return _seatindex; }
      set { _seatindex = value; }
    }

    private int _seatindex;

    /// <summary>
    /// pwd starts as the empty string, and an empty value is not written, so a receiver that finds
    /// no tag 3 gets the empty string back rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pwd
    {
      get { return _pwd; }
      set { _pwd = value; }
    }
    private int _deskid;

    /// <summary>
    /// Zero is the default and is omitted, so a receiver cannot tell an explicit nwhere of 0 from a
    /// message that lacks it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nwhere", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nwhere
    {
      get { return _nwhere; }
      set { _nwhere = value; }
    }
    private int _nwhere;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
