#pragma warning disable 1591, 0612, 3021

namespace GameProtocol
{
  #region Messages
  /// <summary>
  /// 抢夺公会晶蚌
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_FinRobTreasure_Request")]
  public partial class Zone_FinRobTreasure_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request carrying a fight outcome: a cross id, a fight result code and the hero lineups of
    /// both sides. The declaration order here differs from the tag order, since iFightResult is
    /// declared after both lists but uses tag 2; only the tags affect the encoding.
    /// </summary>
    private int _iCrossid = default(int);
    /// <summary>
    /// The list is readonly and its property has no setter, so callers add heroes to this instance
    /// instead of assigning a new list, and protobuf-net appends decoded entries into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AnabasisInfo> _stMyHero = new global::System.Collections.Generic.List<AnabasisInfo>();
    private readonly global::System.Collections.Generic.List<AnabasisInfo> _stOppHero = new global::System.Collections.Generic.List<AnabasisInfo>();
    private int _iFightResult = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 1, varint. Because IsRequired is false and DefaultValue is 0, protobuf-net does not
    /// write 0, so a receiver cannot tell an explicit 0 from an absent field, and both read back as
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossid
    {
      get { return _iCrossid; }
      set { _iCrossid = value; }
    }
    /// <summary>
    /// Tag 2 on the wire even though the field is declared later; for example iFightResult = 1 is
    /// written as key byte 0x10 (tag 2 shifted left three bits, wire type 0) followed by 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFightResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFightResult
    {
      get { return _iFightResult; }
      set { _iFightResult = value; }
    }
    /// <summary>
    /// Repeated field at tag 3: each AnabasisInfo is written as its own length-delimited entry in
    /// list order, an empty list writes nothing, and decoding yields an empty, non-null list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"stMyHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AnabasisInfo> stMyHero
    {
      get { return _stMyHero; }
    }
      
    /// <summary>
    /// Tag 4 uses the same repeated encoding as stMyHero; the encoding ties neither list's length
    /// to the other's.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"stOppHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AnabasisInfo> stOppHero
    {
      get { return _stOppHero; }
    }
            
    /// <summary>
    /// Explicit IExtensible implementation: protobuf-net calls it to store fields whose tags this
    /// class does not declare and to write them back when the object is serialized again. With
    /// createIfMissing false it returns the current slot, which stays null until such data turns
    /// up.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_FinRobTreasure_Response")]
  public partial class Zone_FinRobTreasure_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Reply to the rob request. Here the result code takes tag 1, so iCrossid and iFightResult sit
    /// at tags 2 and 3 instead of 1 and 2 as in the request, and bytes of one type cannot be read
    /// with the other's contract.
    /// </summary>
    private int _iResult = default(int);
    private int _iCrossid = default(int);
    private int _iFightResult = default(int);
    /// <summary>
    /// Null by default and still null after decoding when tag 4 is missing, so a reader has to
    /// check it before use.
    /// </summary>
    private DropInfoList _stDropList = null;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossid
    {
      get { return _iCrossid; }
      set { _iCrossid = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFightResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFightResult
    {
      get { return _iFightResult; }
      set { _iFightResult = value; }
    }
    /// <summary>
    /// Sub-message at tag 4, written length-delimited only when it is not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DropInfoList stDropList
    {
      get { return _stDropList; }
      set { _stDropList = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_RobTreasure_Notify")]
  public partial class Zone_RobTreasure_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Notify whose only content is a repeated RobCross list at tag 1; with an empty list and no
    /// extension data it serializes to zero bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RobCross> _stList = new global::System.Collections.Generic.List<RobCross>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RobCross> stList
    {
      get { return _stList; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_BeRobTreasure_Notify")]
  public partial class Zone_BeRobTreasure_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Notify that mixes two ints with two optional sub-messages. stDropList and stDef are encoded
    /// independently, so after decoding either, both or neither may be null.
    /// </summary>
    private int _iTreasureIdx = default(int);
    private DropInfoList _stDropList = null;
    private int _iType = default(int);
    private MineDefHistoryInfo _stDef = null;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 1 varint; a value of 0 is not transmitted, so index 0 and a missing index decode the
    /// same way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTreasureIdx
    {
      get { return _iTreasureIdx; }
      set { _iTreasureIdx = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DropInfoList stDropList
    {
      get { return _stDropList; }
      set { _stDropList = value; }
    }
    /// <summary>
    /// iType takes tag 3, between the two sub-messages, because tags are not grouped by kind; a new
    /// field here needs tag 5 or higher to avoid clashing with tags 1 to 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    /// <summary>
    /// Length-delimited at tag 4 when set; because DefaultValue is null, an unset stDef adds no
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDef", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MineDefHistoryInfo stDef
    {
      get { return _stDef; }
      set { _stDef = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 裁缝等级相关
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_Tailor_LevelUp_Request")]
  public partial class Zone_Tailor_LevelUp_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single-field request. The lower-case Name string matters only for schema naming, since the
    /// binary form identifies the value by tag 1 alone.
    /// </summary>
    private int _ilevel = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ilevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ilevel
    {
      get { return _ilevel; }
      set { _ilevel = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_Tailor_LevelUp_Response")]
  public partial class Zone_Tailor_LevelUp_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response made of four varints at tags 1 to 4. TwosComplement sign-extends negative ints to
    /// 64 bits, so a result of -1 costs ten bytes on the wire while a result of 1 costs one.
    /// </summary>
    private int _iResult = default(int);
    private int _iTrialNewLevel = default(int);
    private int _iTrialNewExp = default(int);
    private int _iTailorScore = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// The request sends ilevel, but this reply uses different names at tags 2 and 3; the receiver
    /// matches them by tag, so the request's name plays no part.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTrialNewLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrialNewLevel
    {
      get { return _iTrialNewLevel; }
      set { _iTrialNewLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTrialNewExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrialNewExp
    {
      get { return _iTrialNewExp; }
      set { _iTrialNewExp = value; }
    }
    /// <summary>
    /// Tag 4; when it is 0 the field is left out like every other int here, so a reader sees 0
    /// either way.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTailorScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTailorScore
    {
      get { return _iTailorScore; }
      set { _iTailorScore = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 公会跨服战相关
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildCross_Request")]
  public partial class Zone_GuildCross_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request with no fields: a new instance serializes to an empty payload, and only the
    /// extension slot can hold data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension slot is the only state this class keeps, and it stays null unless the
    /// serializer meets fields it does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildCross_Response")]
  public partial class Zone_GuildCross_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result code plus the whole list of OneGuildCross entries; an empty list and a missing tag 2
    /// decode the same way.
    /// </summary>
    private int _iResult = default(int);
    private readonly global::System.Collections.Generic.List<OneGuildCross> _stGuildCrossList = new global::System.Collections.Generic.List<OneGuildCross>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Getter-only, like every list in these contracts; clearing or adding to it changes what is
    /// sent, because the serializer reads this same instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stGuildCrossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneGuildCross> stGuildCrossList
    {
      get { return _stGuildCrossList; }
    }
      
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildCross_Notify")]
  public partial class Zone_GuildCross_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries a single OneGuildCross, where Zone_GuildCross_Response carries a list of them; it is
    /// null when the sender leaves tag 1 out.
    /// </summary>
    private OneGuildCross _stGuildCross = null;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stGuildCross", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public OneGuildCross stGuildCross
    {
      get { return _stGuildCross; }
      set { _stGuildCross = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_OpenGuildCross_Request")]
  public partial class Zone_OpenGuildCross_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Spelled iCrossId here, while the rob messages use iCrossid; the serializer works only with
    /// tag numbers, so the difference in spelling has no effect on the wire.
    /// </summary>
    private int _iCrossId = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossId
    {
      get { return _iCrossId; }
      set { _iCrossId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_OpenGuildCross_Response")]
  public partial class Zone_OpenGuildCross_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The result code takes tag 1, so the cross id that was tag 1 in the request moves to tag 2 in
    /// this reply.
    /// </summary>
    private int _iResult = default(int);
    private int _iCrossId = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossId
    {
      get { return _iCrossId; }
      set { _iCrossId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildRes_Notify")]
  public partial class Zone_GuildRes_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Notify with two plain varints at tags 1 and 2; a zero iResNum is not written, so a receiver
    /// reading this sees 0 for both an explicit zero and a missing field.
    /// </summary>
    private int _iResType = default(int);
    private int _iResNum = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResType
    {
      get { return _iResType; }
      set { _iResType = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResNum
    {
      get { return _iResNum; }
      set { _iResNum = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_CrossHurt_Upload")]
  public partial class Zone_CrossHurt_Upload : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Upload of three varints. iHurt is a 32-bit int, so it cannot hold a value above
    /// 2,147,483,647, and a negative value is encoded in ten bytes.
    /// </summary>
    private int _iCrossId = default(int);
    private int _iMonsterID = default(int);
    private int _iHurt = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossId
    {
      get { return _iCrossId; }
      set { _iCrossId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iMonsterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMonsterID
    {
      get { return _iMonsterID; }
      set { _iMonsterID = value; }
    }
    /// <summary>
    /// Tag 3; because 0 is the default it is not transmitted, so an upload with iHurt 0 puts only
    /// tags 1 and 2 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iHurt
    {
      get { return _iHurt; }
      set { _iHurt = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildCrossHurt")]
  public partial class GuildCrossHurt : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Rank entry pairing a player summary with a damage total; it is the element type of
    /// stRankList in Zone_GuildCrossHurtRank_Response.
    /// </summary>
    private BasicPlayerSummary _stSummary = null;
    private int _iHurt = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Optional sub-message: when stSummary is null only iHurt is written, and the entry decodes
    /// with a null summary.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stSummary", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BasicPlayerSummary stSummary
    {
      get { return _stSummary; }
      set { _stSummary = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iHurt
    {
      get { return _iHurt; }
      set { _iHurt = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildCrossHurtRank_Request")]
  public partial class Zone_GuildCrossHurtRank_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request holding just iCrossId at tag 1; a cross id of 0 produces an empty payload.
    /// </summary>
    private int _iCrossId = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossId
    {
      get { return _iCrossId; }
      set { _iCrossId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildCrossHurtRank_Response")]
  public partial class Zone_GuildCrossHurtRank_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This response has no result code, so iCrossId takes tag 1 and the rank list takes tag 2.
    /// </summary>
    private int _iCrossId = default(int);
    private readonly global::System.Collections.Generic.List<GuildCrossHurt> _stRankList = new global::System.Collections.Generic.List<GuildCrossHurt>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossId
    {
      get { return _iCrossId; }
      set { _iCrossId = value; }
    }
    /// <summary>
    /// Entries keep the order the sender wrote them in; nothing in this class sorts them or removes
    /// duplicates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stRankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildCrossHurt> stRankList
    {
      get { return _stRankList; }
    }
      
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildBootyList_Request")]
  public partial class Zone_GuildBootyList_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request with no fields; like the other empty requests it serializes to nothing beyond any
    /// extension data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildBootyList_Response")]
  public partial class Zone_GuildBootyList_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Response with no result code: the booty list sits at tag 1, and an empty list looks the same
    /// on the wire as an empty message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildBooty> _stBootyList = new global::System.Collections.Generic.List<GuildBooty>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, Name=@"stBootyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildBooty> stBootyList
    {
      get { return _stBootyList; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildBooty_Notify")]
  public partial class Zone_GuildBooty_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Carries GuildBooty entries, the same element type as in the booty list and auction record
    /// responses; its list sits at tag 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildBooty> _stUpdateList = new global::System.Collections.Generic.List<GuildBooty>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, Name=@"stUpdateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildBooty> stUpdateList
    {
      get { return _stUpdateList; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildAuction_Request")]
  public partial class Zone_GuildAuction_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request with three independent varints; nothing in this class derives iOfferPrice from
    /// iAddOfferPrice or checks either one.
    /// </summary>
    private int _iBootyId = default(int);
    private int _iAddOfferPrice = default(int);
    private int _iOfferPrice = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBootyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBootyId
    {
      get { return _iBootyId; }
      set { _iBootyId = value; }
    }
    /// <summary>
    /// Tag 2 in this request, but tag 3 in Zone_GuildAuction_Response, where iResult takes tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAddOfferPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAddOfferPrice
    {
      get { return _iAddOfferPrice; }
      set { _iAddOfferPrice = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iOfferPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iOfferPrice
    {
      get { return _iOfferPrice; }
      set { _iOfferPrice = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildAuction_Response")]
  public partial class Zone_GuildAuction_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Reply with the same three price fields as the request, each moved up one tag because iResult
    /// takes tag 1.
    /// </summary>
    private int _iResult = default(int);
    private int _iBootyId = default(int);
    private int _iAddOfferPrice = default(int);
    private int _iOfferPrice = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBootyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBootyId
    {
      get { return _iBootyId; }
      set { _iBootyId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAddOfferPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAddOfferPrice
    {
      get { return _iAddOfferPrice; }
      set { _iAddOfferPrice = value; }
    }
    /// <summary>
    /// Tag 4 here against tag 3 in the request, so code that copies values between the two types
    /// must copy by property, not by raw bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iOfferPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iOfferPrice
    {
      get { return _iOfferPrice; }
      set { _iOfferPrice = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ImpeachGuildPresident_Request")]
  public partial class Zone_ImpeachGuildPresident_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Single 32-bit varint at tag 1; a role id of 0 is not written and decodes as 0.
    /// </summary>
    private int _iRoleId = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ImpeachGuildPresident_Response")]
  public partial class Zone_ImpeachGuildPresident_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Result code and position, both optional varints, so an absent iPosition reads back as 0.
    /// </summary>
    private int _iResult = default(int);
    private int _iPosition = default(int);
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iPosition
    {
      get { return _iPosition; }
      set { _iPosition = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildAuctionRecord_Request")]
  public partial class Zone_GuildAuctionRecord_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Request with no fields; its payload is empty apart from any extension data.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildAuctionRecord_Response")]
  public partial class Zone_GuildAuctionRecord_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same GuildBooty list as Zone_GuildBootyList_Response, but with iResult at tag 1 the list
    /// moves to tag 2, so the two responses are not interchangeable on the wire.
    /// </summary>
    private int _iResult = default(int);
    private readonly global::System.Collections.Generic.List<GuildBooty> _stBootyList = new global::System.Collections.Generic.List<GuildBooty>();
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"stBootyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildBooty> stBootyList
    {
      get { return _stBootyList; }
    }
      
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_GuildKickOut_Notify")]
  public partial class Zone_GuildKickOut_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Notify with no fields: its type alone carries the meaning, and a serialized instance is
    /// empty unless extension data was captured.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
}

#pragma warning restore 1591, 0612, 3021
