/*
 * Carries one repeated field, number 1, which holds OnePositionPlayer entries in list order.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneDeskState")]
    public class OneDeskState : global::ProtoBuf.IExtensible {
        public OneDeskState() {
        }

        /// <summary>
        /// The list is created here and has no setter, so it is never null; the deserializer and
        /// callers add to it. Each entry, even an all-default one, is written under its own key
        /// 0x0A plus a length prefix.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OnePositionPlayer> _deskplayers = new global::System.Collections.Generic.List<OnePositionPlayer>();
        [global::ProtoBuf.ProtoMember(1, Name=@"deskplayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OnePositionPlayer> deskplayers {
            get { return _deskplayers; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
