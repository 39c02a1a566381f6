/*
 * Defines a protobuf-net message of five optional 32-bit integer fields numbered 1 to 5, with no
 * strings, lists or nested messages. When every value is 0, the whole message encodes to zero
 * bytes, the same as an instance nothing was assigned to.
 */
namespace FishNetMsgProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspSelfMatchInfo")]
    public class SRspSelfMatchInfo : global::ProtoBuf.IExtensible {
        public SRspSelfMatchInfo() {
        }

        /// <summary>
        /// Each field is a TwosComplement varint. A bulletnum of 25 is written as 0x08 0x19, and a
        /// negative value would take ten bytes after the key.
        /// </summary>
        private int _bulletnum = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bulletnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bulletnum
        {
            get { return _bulletnum; }
            set { _bulletnum = value; }
        }

        private int _countwin = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"countwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int countwin
        {
            get { return _countwin; }
            set { _countwin = value; }
        }

        private int _maxwin = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxwin
        {
            get { return _maxwin; }
            set { _maxwin = value; }
        }

        /// <summary>
        /// rank defaults to 0, so a rank of 0 is never written and cannot be told apart from an
        /// unset rank on the receiving side.
        /// </summary>
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        /// <summary>
        /// runtimes is field 5, so its key byte is 0x28; like the others, it is written only when
        /// non-zero.
        /// </summary>
        private int _runtimes = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"runtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int runtimes
        {
            get { return _runtimes; }
            set { _runtimes = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
