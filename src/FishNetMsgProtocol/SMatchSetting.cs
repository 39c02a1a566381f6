/*
 * Defines a protobuf-net message of fourteen optional fields numbered 1 to 14 without gaps: six
 * 32-bit integers, seven strings, and one FeeType value under number 7. SRspRoomSetting nests it
 * under field number 20, where it is written as a length-delimited sub-message. A field equal to
 * its default is not written, and undeclared field numbers are kept in the extension object.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SMatchSetting")]
    public class SMatchSetting : global::ProtoBuf.IExtensible {
        public SMatchSetting() {
        }

        /// <summary>
        /// Numbers 1 through 15 fit their key in a single byte, so zonenum's key is 0x08 and a
        /// value of 3 is sent as 0x08 0x03.
        /// </summary>
        private int _zonenum = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"zonenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int zonenum
        {
            get { return _zonenum; }
            set { _zonenum = value; }
        }

        private int _desknum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desknum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int desknum
        {
            get { return _desknum; }
            set { _desknum = value; }
        }

        /// <summary>
        /// DataFormat.Default writes a string as UTF-8 bytes after a length prefix. A
        /// five-character ASCII rewarddescribe costs key 0x1A, length 0x05 and five bytes.
        /// </summary>
        private string _rewarddescribe = @"";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewarddescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string rewarddescribe
        {
            get { return _rewarddescribe; }
            set { _rewarddescribe = value; }
        }

        private string _matchtimedescribe = @"";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matchtimedescribe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string matchtimedescribe
        {
            get { return _matchtimedescribe; }
            set { _matchtimedescribe = value; }
        }

        private int _maxmatchtimes = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxmatchtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxmatchtimes
        {
            get { return _maxmatchtimes; }
            set { _maxmatchtimes = value; }
        }

        private int _maxbulletnum = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxbulletnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxbulletnum
        {
            get { return _maxbulletnum; }
            set { _maxbulletnum = value; }
        }

        /// <summary>
        /// The initializer and the DefaultValue attribute both name FeeType.FeeType_NLL, and they
        /// must stay equal. A value matching the attribute is skipped on write, while a reader that
        /// sees nothing keeps the initializer.
        /// </summary>
        private FeeType _feetype = FeeType.FeeType_NLL;
        /// <summary>
        /// The enum is sent as its underlying integer in varint form, so changing the numeric
        /// values of FeeType members changes what peers read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"feetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FeeType.FeeType_NLL)]
        public FeeType feetype
        {
            get { return _feetype; }
            set { _feetype = value; }
        }

        /// <summary>
        /// firstpaynum and rematchpaynum are separate 32-bit fields, and no relation between them
        /// is enforced. A 0 in either is skipped on write and reads back as 0.
        /// </summary>
        private int _firstpaynum = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"firstpaynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int firstpaynum
        {
            get { return _firstpaynum; }
            set { _firstpaynum = value; }
        }

        private int _rematchpaynum = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rematchpaynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rematchpaynum
        {
            get { return _rematchpaynum; }
            set { _rematchpaynum = value; }
        }

        /// <summary>
        /// matchname and the string fields after it (numbers 10 to 14) all default to the empty
        /// string. A reader therefore cannot tell an unset text from one deliberately set to empty.
        /// </summary>
        private string _matchname = @"";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"matchname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string matchname
        {
            get { return _matchname; }
            set { _matchname = value; }
        }

        private string _shopheadurl = @"";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shopheadurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string shopheadurl
        {
            get { return _shopheadurl; }
            set { _shopheadurl = value; }
        }

        private string _businessname = @"";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"businessname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string businessname
        {
            get { return _businessname; }
            set { _businessname = value; }
        }

        private string _shopname = @"";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"shopname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string shopname
        {
            get { return _shopname; }
            set { _shopname = value; }
        }

        private string _matchpic = @"";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"matchpic", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string matchpic
        {
            get { return _matchpic; }
            set { _matchpic = value; }
        }

        /// <summary>
        /// Holds field numbers this class does not declare, such as ones sent by a newer peer.
        /// protobuf-net creates it on demand, and re-serializing writes those fields back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
