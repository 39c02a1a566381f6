/*
 * Holds seatindex, nick, tatolcoin, tatoldiamonds, viplevel, experiencelevel, sex and headurl
 * under tags 1 to 8, plus a nested SRspSelfMatchInfo under tag 10. SRspBroadInOrOutDesk embeds it
 * as a single submessage and SRspSelectDesk as list entries. Strings default to empty and the
 * nested object to null, so readers must null-check playermatchinfo.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeatPlayer")]
  public class SeatPlayer : global::ProtoBuf.IExtensible {

    private string _nick = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"seatindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int seatindex
    {
      get { return _seatindex; }
      set { _seatindex = value; }
    }
    private int _seatindex;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }

    /// <summary>
    /// tatolcoin and tatoldiamonds are longs with long defaults, so counts above 2147483647
    /// round-trip. A value of 0 is omitted and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tatolcoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tatolcoin
    {
      get { return _tatolcoin; }
      set { _tatolcoin = value; }
    }
    private long _tatolcoin;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tatoldiamonds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long tatoldiamonds
    {
      get { return _tatoldiamonds; }
      set { _tatoldiamonds = value; }
    }
    private long _tatoldiamonds;

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int viplevel
    {
      get { return _viplevel; }
      set { _viplevel = value; }
    }
    private int _viplevel;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"experiencelevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int experiencelevel
    {
      get { return _experiencelevel; }
      set { _experiencelevel = value; }
    }
    private int _experiencelevel;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private int _sex;

    private string _headurl = "";
    /// <summary>
    /// headurl is a plain string field. As with nick, an empty value writes nothing, and a missing
    /// tag 8 leaves the empty initial value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"headurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string headurl
    {
      get { return _headurl; }
      set { _headurl = value; }
    }

    private FishNetMsgProtocol.SRspSelfMatchInfo _playermatchinfo = null;
    /// <summary>
    /// No member uses tag 9, so a tag-9 field on the wire is kept in the extension object.
    /// playermatchinfo goes to tag 10, and a null value is skipped on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"playermatchinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FishNetMsgProtocol.SRspSelfMatchInfo playermatchinfo
    {
      get { return _playermatchinfo; }
      set { _playermatchinfo = value; }
    }
    /// <summary>
    /// GetExtensionObject creates the store only when createIfMissing is true, so a message with no
    /// unknown tags keeps this field null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
