/*
 * A one-field request with fishid under tag 1. A fishid of 0 produces an empty payload, because
 * default values are omitted, and the receiver reads it back as 0.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqServerFish")]
  public class CReqServerFish : global::ProtoBuf.IExtensible {

    private int _fishid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fishid
    {
      get { return _fishid; }
      set { _fishid = value; }
    }
	  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
