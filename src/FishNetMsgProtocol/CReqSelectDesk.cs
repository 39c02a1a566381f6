/*
 * Carries deskid, seatindex and pwd under tags 1 to 3, the same layout as the first three fields
 * of CReqPayInMatch.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqSelectDesk")]
  public class CReqSelectDesk : global::ProtoBuf.IExtensible {

    private string _pwd = "";
    /// <summary>
    /// Under TwosComplement a negative int is sign-extended to ten bytes on the wire, so a deskid
    /// of -1 costs ten bytes where 5 costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deskid
    {
      get { return _deskid; }
      set { _deskid = value; }
    }
    private int _deskid;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seatindex
    {
      get { return _seatindex; }
      set { _seatindex = value; }
    }
    private int _seatindex;

    /// <summary>
    /// A null pwd is skipped when writing, so the receiver sees the empty-string default, not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pwd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pwd
    {
      get { return _pwd; }
      set { _pwd = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
