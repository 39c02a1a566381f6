/*
 * Defines a protobuf-net message of nine optional fields. It has a 32-bit state and a statemsg
 * string under numbers 1 and 2, three strings under 3 to 5, 32-bit integers under 6 and 9, and
 * 64-bit integers under 7 and 8. A state of 0 cannot be told apart from an absent one, since
 * values equal to their defaults are omitted on write.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspLogin")]
    public class SRspLogin : global::ProtoBuf.IExtensible {
        public SRspLogin() {
        }

        private int _state = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// statemsg and the numeric state are separate optional fields, so either can arrive
        /// without the other.
        /// </summary>
        private string _statemsg = @"";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string statemsg
        {
            get { return _statemsg; }
            set { _statemsg = value; }
        }

        /// <summary>
        /// usercode is field number 3 here but number 1 in CReqLogin. Numbers are scoped to each
        /// message, so the two do not conflict.
        /// </summary>
        private string _usercode = @"";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string usercode
        {
            get { return _usercode; }
            set { _usercode = value; }
        }

        private string _playernick = @"";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playernick", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string playernick
        {
            get { return _playernick; }
            set { _playernick = value; }
        }

        private string _headphoto = @"";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headphoto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string headphoto
        {
            get { return _headphoto; }
            set { _headphoto = value; }
        }

        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }

        /// <summary>
        /// score and diamondsnum are 64-bit, so values beyond the int range survive the trip. A
        /// score of 5,000,000,000 encodes as a five-byte varint after the key, while a negative one
        /// takes ten.
        /// </summary>
        private long _score = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long score
        {
            get { return _score; }
            set { _score = value; }
        }

        private long _diamondsnum = default(long);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"diamondsnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long diamondsnum
        {
            get { return _diamondsnum; }
            set { _diamondsnum = value; }
        }

        /// <summary>
        /// currpaostep is a TwosComplement int, so a value of 1 costs two bytes in all (key 0x48
        /// and 0x01), while 0 costs none.
        /// </summary>
        private int _currpaostep = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"currpaostep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currpaostep
        {
            get { return _currpaostep; }
            set { _currpaostep = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
