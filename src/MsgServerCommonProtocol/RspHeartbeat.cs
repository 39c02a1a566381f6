/*
 * Declares a field-less protobuf-net message. Bytes from a peer that do carry fields are kept in
 * the extension object rather than rejected.
 */
namespace MsgServerCommonProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspHeartbeat")]
  public class RspHeartbeat : global::ProtoBuf.IExtensible
  {
    public RspHeartbeat() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
