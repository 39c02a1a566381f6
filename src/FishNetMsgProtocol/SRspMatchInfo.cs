/*
 * Reports inmatch, remaintime_sec, pool and playernum under tags 1 to 4. remaintime_sec is the
 * only long and the others are ints; each is omitted when zero.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspMatchInfo")]
  public class SRspMatchInfo : global::ProtoBuf.IExtensible {

    /// <summary>
    /// An inmatch of 0 is not sent, so receivers see 0 both when it was set to 0 and when the
    /// sender left it unset.
    /// </summary>
    private int _inmatch;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inmatch", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int inmatch
    {
      get { return _inmatch; }
      set { _inmatch = value; }
    }

    /// <summary>
    /// As a long, remaintime_sec can hold values beyond int range. A varint of 3600 takes two
    /// bytes, since each byte carries seven bits and 3600 needs twelve.
    /// </summary>
    private long _remaintime_sec;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remaintime_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long remaintime_sec
    {
      get { return _remaintime_sec; }
      set { _remaintime_sec = value; }
    }
    /// <summary>
    /// pool is an int, capped at 2147483647, unlike the long remaintime_sec before it.
    /// </summary>
    private int _pool;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pool", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pool
    {
      get { return _pool; }
      set { _pool = value; }
    }
    private int _playernum;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playernum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int playernum
    {
      get { return _playernum; }
      set { _playernum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
