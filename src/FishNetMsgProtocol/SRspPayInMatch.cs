/*
 * Holds fourteen optional fields under tags 1 to 14: state and statemsg, then nwhere, zoneid,
 * deskid and seatindex, then centerscore, bulletnum, countwin, maxwin, rank, runtimes, viplevel
 * and level. Each backing field sits next to its property except _statemsg, which is at the top;
 * placement has no effect on the wire. centerscore is the only long and statemsg the only string;
 * every other field is an int.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspPayInMatch")]
  public class SRspPayInMatch : global::ProtoBuf.IExtensible {

    private string _statemsg = "";
    /// <summary>
    /// Tags 1 and 2 match state and statemsg in SRspSelectDesk. Tag 3 here is nwhere, while
    /// SRspSelectDesk uses it for deskid, so reading one type's bytes as the other puts a deskid
    /// into nwhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _state;

    /// <summary>
    /// statemsg is a length-prefixed UTF-8 string. An empty value is skipped, and a missing tag 2
    /// leaves the initial empty string in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statemsg
    {
      get { return _statemsg; }
      set { _statemsg = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nwhere", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nwhere
    {
      get { return _nwhere; }
      set { _nwhere = value; }
    }
    private int _nwhere;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"zoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int zoneid
    {
      get { return _zoneid; }
      set { _zoneid = value; }
    }
    private int _zoneid;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"deskid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int deskid
    {
      get { return _deskid; }
      set { _deskid = value; }
    }
    private int _deskid;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seatindex
    {
      get { return _seatindex; }
      set { _seatindex = value; }
    }
    private int _seatindex;

    /// <summary>
    /// centerscore is a long with a long default, so values past int.MaxValue survive. Its tag 7,
    /// and rank at tag 11, match the same names in SRspBulletCollision, but the other tags differ.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"centerscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long centerscore
    {
      get { return _centerscore; }
      set { _centerscore = value; }
    }
    private long _centerscore;

    /// <summary>
    /// bulletnum, countwin, maxwin, rank, runtimes, viplevel and level at tags 8 to 14 are all
    /// optional ints with zero defaults, so zero values add no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bulletnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bulletnum
    {
      get { return _bulletnum; }
      set { _bulletnum = value; }
    }
    private int _bulletnum;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"countwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int countwin
    {
      get { return _countwin; }
      set { _countwin = value; }
    }
    private int _countwin;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"maxwin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int maxwin
    {
      get { return _maxwin; }
      set { _maxwin = value; }
    }
    private int _maxwin;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _rank;

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"runtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int runtimes
    {
      get { return _runtimes; }
      set { _runtimes = value; }
    }
    private int _runtimes;

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viplevel
    {
      get { return _viplevel; }
      set { _viplevel = value; }
    }
    private int _viplevel;

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _level;
    /// <summary>
    /// Tags outside 1 to 14 land in the extension object and are written back out when the message
    /// is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
