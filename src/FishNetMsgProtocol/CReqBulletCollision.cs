/*
 * Defines the protobuf-net contract for a message of four ints: bullettype, bulletid, fishid and
 * betstep under tags 1 to 4. Each is written as a plain varint and left off the wire when zero.
 * Unknown tags are held in the extension object, so they survive a read and a rewrite.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CReqBulletCollision")]
  public class CReqBulletCollision : global::ProtoBuf.IExtensible {

    private int _bulletid;
    /// <summary>
    /// Tag numbers, not declaration order, identify fields on the wire. SRspBulletCollision carries
    /// the same four names one tag higher, so bytes of one type cannot be read as the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bullettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bullettype
    {
      get { return _bullettype; }
      set { _bullettype = value; }
    }
    private int _bullettype;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bulletid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bulletid
    {
      get { return _bulletid; }
      set { _bulletid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fishid
    {
      get { return _fishid; }
      set { _fishid = value; }
    }
    private int _fishid;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"betstep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int betstep
    {
      get { return _betstep; }
      set { _betstep = value; }
    }
    private int _betstep;
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
