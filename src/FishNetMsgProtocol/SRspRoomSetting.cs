/*
 * Defines a protobuf-net message of ten scalar and string fields numbered 1 to 10, plus one nested
 * SMatchSetting under number 20, leaving 11 to 19 unassigned. Scalars are varints and strings are
 * length-prefixed. The nested message is written as its own length-delimited block only when it is
 * not null.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspRoomSetting")]
    public class SRspRoomSetting : global::ProtoBuf.IExtensible {
        public SRspRoomSetting() {
        }

        private string _roomname = @"";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roomname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string roomname
        {
            get { return _roomname; }
            set { _roomname = value; }
        }

        /// <summary>
        /// roomtype, roomsmalltype and roomrate are independent 32-bit fields, and the contract
        /// places no relation or range on them.
        /// </summary>
        private int _roomtype = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roomtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomtype
        {
            get { return _roomtype; }
            set { _roomtype = value; }
        }

        private int _roomsmalltype = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roomsmalltype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomsmalltype
        {
            get { return _roomsmalltype; }
            set { _roomsmalltype = value; }
        }

        private int _roomrate = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomrate
        {
            get { return _roomrate; }
            set { _roomrate = value; }
        }

        private int _requestvip = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"requestvip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int requestvip
        {
            get { return _requestvip; }
            set { _requestvip = value; }
        }

        /// <summary>
        /// requestmin and requestmax are 64-bit, while the other numeric fields here are 32-bit. No
        /// ordering between the two is enforced, and a 0 in either is omitted and reads back as 0.
        /// </summary>
        private long _requestmin = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"requestmin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long requestmin
        {
            get { return _requestmin; }
            set { _requestmin = value; }
        }

        private long _requestmax = default(long);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"requestmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long requestmax
        {
            get { return _requestmax; }
            set { _requestmax = value; }
        }

        /// <summary>
        /// isusefishingprop is declared as a string, not a number or bool, so it is sent as
        /// length-prefixed text and defaults to the empty string.
        /// </summary>
        private string _isusefishingprop = @"";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"isusefishingprop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string isusefishingprop
        {
            get { return _isusefishingprop; }
            set { _isusefishingprop = value; }
        }

        /// <summary>
        /// shoottimestep and bulletspeed are plain 32-bit varints with no unit recorded in the
        /// contract. A value of 200 costs the key plus two bytes, 0xC8 0x01.
        /// </summary>
        private int _shoottimestep = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shoottimestep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shoottimestep
        {
            get { return _shoottimestep; }
            set { _shoottimestep = value; }
        }

        private int _bulletspeed = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bulletspeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bulletspeed
        {
            get { return _bulletspeed; }
            set { _bulletspeed = value; }
        }

        /// <summary>
        /// matchseting defaults to null, so it is omitted unless assigned. A reader that gets no
        /// field 20 leaves it null, so callers must check before reading its members.
        /// </summary>
        private SMatchSetting _matchseting = null;
        /// <summary>
        /// Field number 20 needs a two-byte key, 0xA2 0x01, because keys for numbers above 15 no
        /// longer fit one varint byte. The body is the full encoding of SMatchSetting.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"matchseting", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SMatchSetting matchseting
        {
            get { return _matchseting; }
            set { _matchseting = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
