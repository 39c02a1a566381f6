/*
 * Defines RankPlayer, an entry of rankno, rankscore and playernick under tags 1 to 3, and
 * SRspRank, which carries a repeated list of those entries under tag 1. Each entry is written as
 * its own length-delimited submessage in list order, and on reading, entries are appended in the
 * order received.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankPlayer")]
  public class RankPlayer : global::ProtoBuf.IExtensible {

    private string _playernick = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankno", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankno
    {
      get { return _rankno; }
      set { _rankno = value; }
    }
    private int _rankno;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankscore
    {
      get { return _rankscore; }
      set { _rankscore = value; }
    }
    private int _rankscore;

    /// <summary>
    /// playernick defaults to the empty string, so an entry without tag 3 reads back with an empty
    /// nick rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playernick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string playernick
    {
      get { return _playernick; }
      set { _playernick = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspRank")]
  public class SRspRank : global::ProtoBuf.IExtensible {

    /// <summary>
    /// The list is readonly and has only a getter, so protobuf-net fills it by adding to the
    /// existing instance. Deserializing into a non-empty SRspRank appends rather than replaces, and
    /// an empty list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FishNetMsgProtocol.RankPlayer> _players = new global::System.Collections.Generic.List<FishNetMsgProtocol.RankPlayer>();
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FishNetMsgProtocol.RankPlayer> players
    {
      get { return _players; }
    }
			  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
