/*
 * Defines a protobuf-net message with a repeated list of OneDeskState entries under field number 1
 * and a 32-bit integer under number 2. Together these give a three-level nesting: this message,
 * its desks, and their player entries.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspBroadCast_Desk")]
    public class SRspBroadCast_Desk : global::ProtoBuf.IExtensible {
        public SRspBroadCast_Desk() {
        }

        private readonly global::System.Collections.Generic.List<OneDeskState> _desks = new global::System.Collections.Generic.List<OneDeskState>();
        [global::ProtoBuf.ProtoMember(1, Name=@"desks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneDeskState> desks {
            get { return _desks; }
        }

        /// <summary>
        /// playercount is its own field, and the code does not tie it to the number of entries in
        /// desks or their player lists.
        /// </summary>
        private int _playercount = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playercount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int playercount
        {
            get { return _playercount; }
            set { _playercount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
