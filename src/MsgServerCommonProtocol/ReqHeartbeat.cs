/*
 * Declares a protobuf-net message with no fields. An instance with no extension data encodes to
 * zero bytes, which any protobuf reader parses as a valid, empty instance.
 */
namespace MsgServerCommonProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqHeartbeat")]
  public class ReqHeartbeat : global::ProtoBuf.IExtensible
  {
    public ReqHeartbeat() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
