/*
 * Defines a protobuf-net message of five optional fields: a string under number 1 and four 32-bit
 * integers under 2 to 5. It is the element type of SRspFishRate's fishs list. An element whose
 * fields are all default still takes up a slot, encoded as an empty body.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneFishRateInfo")]
    public class OneFishRateInfo : global::ProtoBuf.IExtensible {
        public OneFishRateInfo() {
        }

        private string _fishname = @"";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fishname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(@"")]
        public string fishname
        {
            get { return _fishname; }
            set { _fishname = value; }
        }

        /// <summary>
        /// An int marked TwosComplement is sent as a plain varint, so a small non-negative value
        /// takes one byte after the key, while any negative value widens to ten.
        /// </summary>
        private int _specialtype = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"specialtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int specialtype
        {
            get { return _specialtype; }
            set { _specialtype = value; }
        }

        private int _ratetype = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ratetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ratetype
        {
            get { return _ratetype; }
            set { _ratetype = value; }
        }

        /// <summary>
        /// ratemin and ratemax are encoded independently, with no ordering between them. A value of
        /// 0 is omitted and reads back as 0, just like a field that was never set.
        /// </summary>
        private int _ratemin = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ratemin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ratemin
        {
            get { return _ratemin; }
            set { _ratemin = value; }
        }

        private int _ratemax = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ratemax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ratemax
        {
            get { return _ratemax; }
            set { _ratemax = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
