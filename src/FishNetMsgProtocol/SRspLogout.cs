/*
 * Defines a protobuf-net message with a 32-bit state under field number 1 and a statemsg string
 * under number 2. These are the same numbers and types SRspLogin uses for its first two fields.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspLogout")]
    public class SRspLogout : global::ProtoBuf.IExtensible {
        public SRspLogout() {
        }

        /// <summary>
        /// Because the numbers and types match, SRspLogin bytes read as this message yield the same
        /// state and statemsg. SRspLogin's remaining fields go into the extension object.
        /// </summary>
        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private string _statemsg = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string statemsg
        {
            get { return _statemsg; }
            set { _statemsg = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
