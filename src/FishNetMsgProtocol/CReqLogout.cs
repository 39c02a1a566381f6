/*
 * Declares a protobuf-net message with no fields. With no extension data it encodes to zero bytes,
 * so the bytes themselves carry no type information.
 */
namespace FishNetMsgProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqLogout")]
  public class CReqLogout : global::ProtoBuf.IExtensible
  {
    public CReqLogout() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
