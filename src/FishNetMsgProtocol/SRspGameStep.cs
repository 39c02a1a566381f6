/*
 * Holds four ints under tags 1 to 4: gamestep1, gamestep2, currpass and waveside, each a varint
 * omitted when zero.
 */
namespace FishNetMsgProtocol {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SRspGameStep")]
  public class SRspGameStep : global::ProtoBuf.IExtensible {

    private int _gamestep1;
    //当前场次的断点ID
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gamestep1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gamestep1
    {
      get { return _gamestep1; }
      set { _gamestep1 = value; }
    }

    private int _gamestep2;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gamestep2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gamestep2
    {
      get { return _gamestep2; }
      set { _gamestep2 = value; }
    }
    /// <summary>
    /// A currpass of 0 is not sent, so a receiver cannot tell wave zero from a missing value.
    /// </summary>
    private int _currpass;
    //当前鱼潮波数
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currpass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currpass
    {
      get { return _currpass; }
      set { _currpass = value; }
    }
    /// <summary>
    /// With the values named in the comment below, 1 encodes in one byte, but -1 under
    /// TwosComplement is sign-extended to ten bytes. A waveside of 0 is not sent and reads back as
    /// 0, which is neither of those values.
    /// </summary>
    private int _waveside;
    //鱼潮方向1-正向 -1-逆向
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"waveside", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int waveside
    {
      get { return _waveside; }
      set { _waveside = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
