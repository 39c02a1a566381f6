/*
 * Defines protobuf-net message classes for three areas: fish and score messages
 * (FishNetMsgProtocol), per-seat game operations (CustomOperationMsgProtocol), and room-server
 * registration, status and heartbeat messages (CenterMsgProtocol). Each class only keeps values
 * behind properties, and protobuf-net turns them into bytes and back using the tag numbers in the
 * ProtoMember attributes. Larger messages are built from smaller ones. SRspSyncFishs lists
 * SRspSyncServerFish, which can hold a SyncFishGroup. SRspUnlockPaoDef lists EveryPaoStepDef,
 * CustomOperation wraps five sub-operations, and ReqUpdateRoomServer lists SmallRoomInfo. There is
 * no shared state and no call order beyond setting properties before a message is serialized.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
namespace FishNetMsgProtocol
{
   /// <summary>
   /// Holds three optional ints under tags 1 to 3. Each one has IsRequired = false and
   /// DefaultValue(0), so protobuf-net skips any field that is 0. For example, paoscore = 5 with
   /// the other two at 0 encodes as just two bytes: 0x08 (tag 1, varint) followed by 0x05.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"EveryPaoStepDef")]
  public class EveryPaoStepDef : global::ProtoBuf.IExtensible
  {
    private int _paoscore = default(int);
    private int _needdiamondsnum = default(int);
    private int _givecoinnum = default(int);
    /// <summary>
    /// Stores fields read from the wire whose tag numbers match no member of this class, so they
    /// survive a read-then-write round trip. It stays null until GetExtensionObject is asked to
    /// create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Only the tag number identifies a field on the wire; the Name string does not. Renaming the
    /// property is harmless, but changing 1, 2 or 3 breaks compatibility with peers. TwosComplement
    /// is a plain varint, so a negative int such as -1 costs ten bytes instead of one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"paoscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int paoscore
    {
      get { return _paoscore; }
      set { _paoscore = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"needdiamondsnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int needdiamondsnum
    {
      get { return _needdiamondsnum; }
      set { _needdiamondsnum = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"givecoinnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int givecoinnum
    {
      get { return _givecoinnum; }
      set { _givecoinnum = value; }
    }

    #region IExtensible
    /// <summary>
    /// protobuf-net calls this explicit IExtensible member. With createIfMissing false it returns
    /// the stored extension, which may be null. With true it first allocates one into
    /// extensionObject. Every class below repeats the same pattern.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Wraps a repeated list of EveryPaoStepDef under tag 1. Each element is written as its own
   /// length-delimited record (tag byte 0x0A, a length, then the body), so a step whose fields are
   /// all zero still costs two bytes, 0x0A 0x00.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspUnlockPaoDef")]
  public class SRspUnlockPaoDef : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net fills the existing instance when
    /// reading. Deserializing into an object that already holds steps appends to them rather than
    /// replacing them. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EveryPaoStepDef> _steps = new global::System.Collections.Generic.List<EveryPaoStepDef>();
    [global::ProtoBuf.ProtoMember(1, Name = @"steps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EveryPaoStepDef> steps
    {
      get { return _steps; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A pair of optional indexes that is carried as SRspSyncServerFish.fishgroup. When both are 0
   /// the body is empty, but the parent still writes a zero-length record for it as long as the
   /// reference is not null.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SyncFishGroup")]
  public class SyncFishGroup : global::ProtoBuf.IExtensible
  {
    private int _groupdataindex = default(int);
    private int _poslistindex = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupdataindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int groupdataindex
    {
      get { return _groupdataindex; }
      set { _groupdataindex = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"poslistindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int poslistindex
    {
      get { return _poslistindex; }
      set { _poslistindex = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Describes one fish with four optional scalars and an optional nested SyncFishGroup. Scalars
   /// equal to 0 are omitted, so a reader cannot tell an explicit 0 from a field that was never
   /// sent.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspSyncServerFish")]
  public class SRspSyncServerFish : global::ProtoBuf.IExtensible
  {
    private int _fishid = default(int);
    private int _groupid = default(int);
    /// <summary>
    /// fishtime is the only 64-bit field in this message. As a varint, a positive value up to
    /// 2^63-1 takes at most nine bytes, while any negative value takes ten.
    /// </summary>
    private long _fishtime = default(long);
    private int _pathindex = default(int);
    private SyncFishGroup _fishgroup = default(SyncFishGroup);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"fishid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int fishid
    {
      get { return _fishid; }
      set { _fishid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int groupid
    {
      get { return _groupid; }
      set { _groupid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fishtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long fishtime
    {
      get { return _fishtime; }
      set { _fishtime = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pathindex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pathindex
    {
      get { return _pathindex; }
      set { _pathindex = value; }
    }

    /// <summary>
    /// A null fishgroup is left off the wire and reads back as null. A non-null one is written
    /// under tag 5 as a length-delimited record, with tag byte 42, that is (5 &lt;&lt; 3) | 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fishgroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SyncFishGroup fishgroup
    {
      get { return _fishgroup; }
      set { _fishgroup = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A batch of SRspSyncServerFish under repeated tag 1. The elements are written in list order
   /// and read back in that same order.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspSyncFishs")]
  public class SRspSyncFishs : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Works like the steps list above: it is filled in place on read, so it appends to any
    /// existing items, and when empty it encodes to zero bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SRspSyncServerFish> _fishs = new global::System.Collections.Generic.List<SRspSyncServerFish>();
    [global::ProtoBuf.ProtoMember(1, Name = @"fishs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SRspSyncServerFish> fishs
    {
      get { return _fishs; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A single optional count under tag 1. With downnum at 0 the whole message serializes to zero
   /// bytes, exactly like a message that was never filled in.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqPredownScore")]
  public class CReqPredownScore : global::ProtoBuf.IExtensible
  {
    private int _downnum = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"downnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int downnum
    {
      get { return _downnum; }
      set { _downnum = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A reply carrying a status code, its text, a count and two 64-bit scores under tags 1 to 5.
   /// All five fields are optional and are omitted when they equal their declared defaults.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspPredownScore")]
  public class SRspPredownScore : global::ProtoBuf.IExtensible
  {
    private int _state = default(int);
    /// <summary>
    /// _statemsg starts out equal to its DefaultValue. A reply where no text was set therefore
    /// writes no tag 2, and the reader keeps its own starting value instead of getting null.
    /// </summary>
    private string _statemsg = "";
    private int _downnum = default(int);
    private long _playerroomscore = default(long);
    private long _playerdbscore = default(long);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statemsg
    {
      get { return _statemsg; }
      set { _statemsg = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"downnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int downnum
    {
      get { return _downnum; }
      set { _downnum = value; }
    }

    /// <summary>
    /// These scores are longs written as varints under tags 4 and 5. A score of 1,000,000 takes
    /// three bytes after its tag byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerroomscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerroomscore
    {
      get { return _playerroomscore; }
      set { _playerroomscore = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"playerdbscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerdbscore
    {
      get { return _playerdbscore; }
      set { _playerdbscore = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Has no members, so an instance serializes to zero bytes. Any fields a peer sends anyway are
   /// kept in extensionObject.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqRefreshScore")]
  public class CReqRefreshScore : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Same shape as SRspPredownScore but without downnum, so playerroomscore and playerdbscore sit
   /// at tags 3 and 4 here instead of 4 and 5. Code that maps one reply onto the other must go by
   /// property name, not by tag.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspRefreshScore")]
  public class SRspRefreshScore : global::ProtoBuf.IExtensible
  {
    private int _state = default(int);
    private string _statemsg = "";
    private long _playerroomscore = default(long);
    private long _playerdbscore = default(long);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string statemsg
    {
      get { return _statemsg; }
      set { _statemsg = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerroomscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerroomscore
    {
      get { return _playerroomscore; }
      set { _playerroomscore = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"playerdbscore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerdbscore
    {
      get { return _playerdbscore; }
      set { _playerdbscore = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}

namespace CustomOperationMsgProtocol
{

   /// <summary>
   /// In this namespace, every class except COptSyncBulletNum marks its fields IsRequired = true
   /// with no DefaultValue. protobuf-net then writes those fields even when they are zero, so
   /// betStep = 0 still costs two bytes, 0x08 0x00.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COptSwitchBetStep")]
  public class COptSwitchBetStep : global::ProtoBuf.IExtensible
  {
    private int _betStep;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"betStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int betStep
    {
      get { return _betStep; }
      set { _betStep = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Has five required fields. x and y use FixedSize, so each float takes a tag byte plus exactly
   /// four bytes whatever its value; x is tagged 0x0D, that is (1 &lt;&lt; 3) | 5. betStep, fishId
   /// and skillState are varints.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COptPTurretFire")]
  public class COptPTurretFire : global::ProtoBuf.IExtensible
  {
    private float _x;
    private float _y;
    private int _betStep;
    private int _fishId;
    private int _skillState;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Unlike varints, fixed-size floats keep a constant length, so a tiny coordinate like 0.5
    /// still takes the same five bytes on the wire as a large one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float y
    {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"betStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int betStep
    {
      get { return _betStep; }
      set { _betStep = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fishId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fishId
    {
      get { return _fishId; }
      set { _fishId = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skillState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillState
    {
      get { return _skillState; }
      set { _skillState = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A single required int score under tag 1, always written; a score of 0 still produces 0x08
   /// 0x00.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COptSyncClientMatchScore")]
  public class COptSyncClientMatchScore : global::ProtoBuf.IExtensible
  {
    private int _score;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A single required skillState under tag 1. Its layout matches the skillState field of
   /// COptPTurretFire, but that field sits at tag 5 there.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COptSyncSkillState")]
  public class COptSyncSkillState : global::ProtoBuf.IExtensible
  {
    private int _skillState;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillState
    {
      get { return _skillState; }
      set { _skillState = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Unlike its siblings in this namespace, bulletNum is optional with DefaultValue 0. A count of 0
  /// is therefore not written, and the message body comes out empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"COptSyncBulletNum")]
  public class COptSyncBulletNum : global::ProtoBuf.IExtensible
  {
    private int _bulletNum = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bulletNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bulletNum
    {
      get { return _bulletNum; }
      set { _bulletNum = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// An envelope for one seat's operation. seatIndex and optType are required and always written.
   /// The five sub-operation references start null and are written only when assigned. The class
   /// itself places no constraint tying optType to which sub-operation is set, and more than one
   /// may be set at once.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CustomOperation")]
  public class CustomOperation : global::ProtoBuf.IExtensible
  {
    private int _seatIndex;
    private CustomOperationType _optType;
    private COptSwitchBetStep _switchBetStep = null;
    private COptPTurretFire _turretFire = null;
    private COptSyncClientMatchScore _matchScore = null;
    private COptSyncSkillState _syncSkillState = null;
    private COptSyncBulletNum _syncBulletNum = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"seatIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int seatIndex
    {
      get { return _seatIndex; }
      set { _seatIndex = value; }
    }

    /// <summary>
    /// The enum is written as a varint of its underlying numeric value under tag 2. Renumbering
    /// enum members changes what peers read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"optType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CustomOperationType optType
    {
      get { return _optType; }
      set { _optType = value; }
    }

    /// <summary>
    /// Tags 3 to 7 carry the sub-operations as length-delimited records. A null reference writes
    /// nothing and reads back as null, so readers must null-check whichever one they use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"switchBetStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CustomOperationMsgProtocol.COptSwitchBetStep switchBetStep
    {
      get { return _switchBetStep; }
      set { _switchBetStep = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"turretFire", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CustomOperationMsgProtocol.COptPTurretFire turretFire
    {
      get { return _turretFire; }
      set { _turretFire = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CustomOperationMsgProtocol.COptSyncClientMatchScore matchScore
    {
      get { return _matchScore; }
      set { _matchScore = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"syncSkillState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CustomOperationMsgProtocol.COptSyncSkillState syncSkillState
    {
      get { return _syncSkillState; }
      set { _syncSkillState = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"syncBulletNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CustomOperationMsgProtocol.COptSyncBulletNum syncBulletNum
    {
      get { return _syncBulletNum; }
      set { _syncBulletNum = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}

namespace CenterMsgProtocol
{

   /// <summary>
   /// An empty request that serializes to zero bytes. Nothing in the encoded body identifies the
   /// message type.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CReqHeartbeat")]
  public class CReqHeartbeat : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

  /// <summary>
  /// Also empty and zero bytes long, so on the wire it looks identical to CReqHeartbeat.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SRspHeartbeat")]
  public class SRspHeartbeat : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Tags 1 to 4 are required and always written. roomtype and smalltype are optional and dropped
   /// when 0.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqRegistRoomServer")]
  public class ReqRegistRoomServer : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// _ip and _gamepid have no initializer, so they stay null until a caller assigns them.
    /// </summary>
    private string _ip;
    private int _port;
    private string _gamepid;
    private int _gameid;
    private int _roomtype = default(int);
    private int _smalltype = default(int);
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string ip
    {
      get { return _ip; }
      set { _ip = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int port
    {
      get { return _port; }
      set { _port = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gamepid
    {
      get { return _gamepid; }
      set { _gamepid = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"gameid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameid
    {
      get { return _gameid; }
      set { _gameid = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roomtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int roomtype
    {
      get { return _roomtype; }
      set { _roomtype = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"smalltype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int smalltype
    {
      get { return _smalltype; }
      set { _smalltype = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Has a required state and statemsg. Unlike the replies in FishNetMsgProtocol, statemsg has no
   /// initializer and no DefaultValue, so it starts null.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RspResgistRoomServer")]
  public class RspResgistRoomServer : global::ProtoBuf.IExtensible
  {
    private int _state;
    private string _statemsg;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statemsg
    {
      get { return _statemsg; }
      set { _statemsg = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// One small-room status row. hallid and smallroomid are 64-bit varints and onlineplayer is an
   /// int, and all three are required. gamestate is an optional enum under tag 4.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SmallRoomInfo")]
  public class SmallRoomInfo : global::ProtoBuf.IExtensible
  {
    private long _hallid;
    private long _smallroomid;
    private int _onlineplayer;
    private global::CenterMsgProtocol.MatchGameState _gamestate;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hallid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hallid
    {
      get { return _hallid; }
      set { _hallid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"smallroomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long smallroomid
    {
      get { return _smallroomid; }
      set { _smallroomid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"onlineplayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int onlineplayer
    {
      get { return _onlineplayer; }
      set { _onlineplayer = value; }
    }

    /// <summary>
    /// Because of this DefaultValue, protobuf-net omits gamestate from the output whenever it
    /// equals MatchGameStep_WaitNextGame.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gamestate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CenterMsgProtocol.MatchGameState.MatchGameStep_WaitNextGame)]
    public global::CenterMsgProtocol.MatchGameState gamestate
    {
      get { return _gamestate; }
      set { _gamestate = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// A repeated SmallRoomInfo list under tag 1. Each room becomes its own length-delimited record,
   /// and an empty list encodes to zero bytes.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqUpdateRoomServer")]
  public class ReqUpdateRoomServer : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Filled in place on read like the other readonly lists, so reusing an instance for a second
    /// read appends rooms rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CenterMsgProtocol.SmallRoomInfo> _smallroom = new global::System.Collections.Generic.List<CenterMsgProtocol.SmallRoomInfo>();
    [global::ProtoBuf.ProtoMember(1, Name = @"smallroom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CenterMsgProtocol.SmallRoomInfo> smallroom
    {
      get { return _smallroom; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Has the same fields, tags and required flags as RspResgistRoomServer, so the two encode to
   /// identical bytes for equal values.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RspUpdateRoomServer")]
  public class RspUpdateRoomServer : global::ProtoBuf.IExtensible
  {
    private int _state;
    private string _statemsg;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"statemsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statemsg
    {
      get { return _statemsg; }
      set { _statemsg = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }

   /// <summary>
   /// Has four required fields: two strings under tags 1 and 2, and two 64-bit ids under tags 3 and
   /// 4. The ids are written even when 0; for example, shopid = 0 encodes as 0x18 0x00, that is (3
   /// &lt;&lt; 3) | 0 followed by the zero varint.
   /// </summary>
   [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReqCGetRoom")]
  public class ReqCGetRoom : global::ProtoBuf.IExtensible
  {
    private string _usercode;
    private string _gamepid;
    private long _shopid;
    private long _roomid;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"usercode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string usercode
    {
      get { return _usercode; }
      set { _usercode = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gamepid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gamepid
    {
      get { return _gamepid; }
      set { _gamepid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"shopid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long shopid
    {
      get { return _shopid; }
      set { _shopid = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"roomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roomid
    {
      get { return _roomid; }
      set { _roomid = value; }
    }

    #region IExtensible
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    #endregion
  }
}
