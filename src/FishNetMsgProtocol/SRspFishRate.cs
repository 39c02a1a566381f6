/*
 * Defines a protobuf-net message whose only field, number 1, is a repeated list of OneFishRateInfo
 * entries.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspFishRate")]
    public class SRspFishRate : global::ProtoBuf.IExtensible {
        public SRspFishRate() {
        }

        /// <summary>
        /// The list is readonly and getter-only, so it is never replaced. An empty list writes no
        /// bytes at all, and reading appends entries into this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OneFishRateInfo> _fishs = new global::System.Collections.Generic.List<OneFishRateInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"fishs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneFishRateInfo> fishs {
            get { return _fishs; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
