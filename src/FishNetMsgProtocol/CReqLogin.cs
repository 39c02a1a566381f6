/*
 * Defines the protobuf-net contract for a message with four optional fields: strings under field
 * numbers 1 and 2, and 64-bit integers under 3 and 4. A field equal to its default is left out
 * when written. Field numbers the class does not declare are kept in the extension object, so they
 * survive a read and re-write.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqLogin")]
    public class CReqLogin : global::ProtoBuf.IExtensible {
        public CReqLogin() {
        }

        private string _usercode = @"";
        /// <summary>
        /// The number 1 is the field's wire identity. The property name can change freely, but
        /// renumbering breaks exchange with peers that use the old contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string usercode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }

        private string _token = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        private long _shopid = default(long);
        /// <summary>
        /// Written as a varint: a shopid of 300 becomes key byte 0x18 followed by 0xAC 0x02, and
        /// any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long shopid
        {
            get { return _shopid; }
            set { _shopid = value; }
        }

        private long _roomid = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long roomid
        {
            get { return _roomid; }
            set { _roomid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
