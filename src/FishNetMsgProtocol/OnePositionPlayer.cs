/*
 * Defines a protobuf-net message for one entry of OneDeskState's deskplayers list. It has two
 * 32-bit integers under field numbers 1 and 3 and two strings under 2 and 4, so the numbers are
 * interleaved by type rather than grouped.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OnePositionPlayer")]
    public class OnePositionPlayer : global::ProtoBuf.IExtensible {
        public OnePositionPlayer() {
        }

        /// <summary>
        /// An entry whose fields all hold their defaults (0 and empty strings) serializes to a
        /// zero-length body, yet still occupies its own position in the enclosing list.
        /// </summary>
        private int _haveplayer = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"haveplayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int haveplayer
        {
            get { return _haveplayer; }
            set { _haveplayer = value; }
        }

        /// <summary>
        /// Strings default to the empty string rather than null, so a new or freshly read instance
        /// never returns null here unless a caller assigns it.
        /// </summary>
        private string _playernick = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playernick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string playernick
        {
            get { return _playernick; }
            set { _playernick = value; }
        }

        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        private string _headurl = @"";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"headurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string headurl
        {
            get { return _headurl; }
            set { _headurl = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
