/*
 * Describes one collision result as eleven optional scalar fields under tags 1 to 11: seat, bullet
 * and fish identifiers, betstep, fishrate, scores and counters. Every field has a zero default
 * that is not written, so a message with only a few nonzero values stays short. centerscore is the
 * only 64-bit field; all the others are 32-bit ints.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspBulletCollision")]
  public class SRspBulletCollision : global::ProtoBuf.IExtensible {

    private int _seatindex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seatindex
    {
      get { return _seatindex; }
      set { _seatindex = value; }
    }

    private int _bullettype;
    /// <summary>
    /// bullettype, bulletid, fishid and betstep sit here at tags 2 to 5, one above their tags in
    /// CReqBulletCollision, because seatindex takes tag 1. Copying values between the two types
    /// must therefore go field by field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bullettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bullettype
    {
      get { return _bullettype; }
      set { _bullettype = value; }
    }
    private int _bulletid;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bulletid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bulletid
    {
      get { return _bulletid; }
      set { _bulletid = value; }
    }
    private int _fishid;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fishid
    {
      get { return _fishid; }
      set { _fishid = value; }
    }
    private int _betstep;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"betstep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int betstep
    {
      get { return _betstep; }
      set { _betstep = value; }
    }
    private int _fishrate;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fishrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fishrate
    {
      get { return _fishrate; }
      set { _fishrate = value; }
    }
    private long _centerscore;

    /// <summary>
    /// centerscore is a long, so a value above int.MaxValue (2147483647) still round-trips. It is
    /// still a varint: 300 encodes in two bytes and any negative value in ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"centerscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long centerscore
    {
      get { return _centerscore; }
      set { _centerscore = value; }
    }
    private int _thisWinScore;

    /// <summary>
    /// Because thisWinScore is an int, it holds at most 2147483647, while centerscore beside it can
    /// go past that.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"thisWinScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int thisWinScore
    {
      get { return _thisWinScore; }
      set { _thisWinScore = value; }
    }
    private int _remainBulletNum;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remainBulletNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remainBulletNum
    {
      get { return _remainBulletNum; }
      set { _remainBulletNum = value; }
    }
    private int _winCountThisMatch;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"winCountThisMatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winCountThisMatch
    {
      get { return _winCountThisMatch; }
      set { _winCountThisMatch = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Fields with tags above 11, or any other unknown tag, are stored here by GetExtensionObject,
    /// which creates the store only when createIfMissing is true. These fields are written back
    /// when the message is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
