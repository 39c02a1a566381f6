/*
 * Defines a protobuf-net message of six optional fields numbered 1 to 6: strings under 1, 4 and 6,
 * and 32-bit integers under 2, 3 and 5. Each field is written only when it differs from its
 * default, and undeclared field numbers are preserved in the extension object.
 */
namespace MsgServerCommonProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RspBroadcast")]
    public class RspBroadcast : global::ProtoBuf.IExtensible {
        public RspBroadcast() {
        }

        private string _sender = @"";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }

        /// <summary>
        /// level and range are independent 32-bit varints with no allowed range in the contract, so
        /// any int passes through, including negatives at ten bytes each.
        /// </summary>
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _range = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"range", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int range
        {
            get { return _range; }
            set { _range = value; }
        }

        private string _gamepid = @"";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string gamepid
        {
            get { return _gamepid; }
            set { _gamepid = value; }
        }

        /// <summary>
        /// roomid is a 32-bit int here but a 64-bit long in CReqLogin. Both are varints, so a value
        /// within the int range encodes to identical bytes either way.
        /// </summary>
        private int _roomid = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomid
        {
            get { return _roomid; }
            set { _roomid = value; }
        }

        /// <summary>
        /// msg is length-prefixed UTF-8, so its byte length, not its character count, sets the
        /// size. 200 ASCII characters cost key 0x32, the length bytes 0xC8 0x01, then 200 bytes.
        /// </summary>
        private string _msg = @"";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
