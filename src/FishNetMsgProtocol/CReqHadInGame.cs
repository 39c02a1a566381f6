/*
 * A contract with no members: it serializes to zero bytes, and any fields a sender adds are kept
 * only in the extension object.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqHadInGame")]
  public class CReqHadInGame : global::ProtoBuf.IExtensible {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
