/*
 * Defines the protobuf-net message contracts for a qualifying (ranked score) feature. They come as
 * request and response pairs: fetching a role's own standing, fetching and updating reward
 * records, fetching a player list, reporting a match result, querying a ranking by scope, and
 * fetching one player's details. Each class is only a set of tagged properties, and protobuf-net
 * encodes and decodes them by their ProtoMember tag numbers, so the tags, not the names or order,
 * form the wire contract with the other side. Six of the seven responses put iResult at tag 1 and
 * echo the caller's ids, and repeated data travels as read-only lists of nested messages.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  #region Messages
  /// <summary>
  /// Answer carrying a role's own score, overall rank, zone rank and the reason for the fetch. It
  /// is the one response in this set with no iResult member, so every field is data: an empty
  /// payload decodes to a role with score 0 and both ranks 0.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchSelfQualifyingInfo_Response")]
  public class World_FetchSelfQualifyingInfo_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. It stays null until
    /// something asks for it with createIfMissing set. Once filled, protobuf-net writes those
    /// unknown fields back out, so a message relayed through this type keeps data added by a newer
    /// peer. Every class below has the same field.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit IExtensible member, reached only through an IExtensible reference. The protobuf-net
    /// helper takes the field by ref so it can create and assign the store in place. With
    /// createIfMissing false it hands back the current value, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tag 1, a plain varint under TwosComplement. With DefaultValue 0 and IsRequired false,
    /// protobuf-net skips writing 0, and an absent field reads back as 0. Sizes follow the protobuf
    /// varint rule: 300 takes two bytes (0xAC 0x02), while -1 takes ten, since negative int32
    /// values are sign-extended to 64 bits.
    /// </summary>
    private int _iWorldID;
    /// <summary>
    ///服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      // Setters in this file store the value as given, with no range or sign check. Every int
      // member accepts any value, and any validation sits with the code that fills or reads these
      // messages.
      set {
        _iWorldID = value;
      }
    }

    /// <summary>
    /// Tag 2. Tags 1 to 6 in this class are consecutive and each is optional, so a sender may leave
    /// any subset out and the reader sees 0 for each missing one.
    /// </summary>
    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    /// <summary>
    /// Tag 3. Sent as a signed int, so a negative score survives the round trip, at the ten-byte
    /// cost noted for tag 1.
    /// </summary>
    private int _iScore;
    /// <summary>
    ///积分
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    /// <summary>
    /// Tag 4. This rank and iZoneRank at tag 5 are independent values to the serializer, and a rank
    /// of 0 cannot be told apart on the wire from a rank that was never set.
    /// </summary>
    private int _iRank;
    /// <summary>
    ///总排名
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRank {
      get { return _iRank; }
      set {
        _iRank = value;
      }
    }

    private int _iZoneRank;
    /// <summary>
    ///区排名
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iZoneRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iZoneRank {
      get { return _iZoneRank; }
      set {
        _iZoneRank = value;
      }
    }

    /// <summary>
    /// Tag 6. Since 0 is the DefaultValue, a response for a first fetch carries no field 6 at all
    /// and still reads back as 0. Only reason 1 puts bytes on the wire: tag byte 0x30, then 0x01.
    /// Nothing limits the value to 0 or 1.
    /// </summary>
    private int _iFetchReason;
    /// <summary>
    ///拉取类型  0.第一次拉取信息 1.打开排行榜拉取
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iFetchReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iFetchReason {
      get { return _iFetchReason; }
      set {
        _iFetchReason = value;
      }
    }

  }

  /// <summary>
  /// Request for a role's reward records. It names the role by world id at tag 1 and role id at tag
  /// 2, the same tag layout as World_FetchQualifyingList_Request.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchQualifyingReward_Request")]
  public class World_FetchQualifyingReward_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iWorldID;
    /// <summary>
    ///服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

  }

  /// <summary>
  /// One reward record as carried in the list of World_FetchQualifyingReward_Response: an id at tag
  /// 1, a score at tag 2 and a time at tag 3. It is encoded as a length-prefixed nested message
  /// inside the parent, so its tags are independent of the parent's.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "QualifyingReward")]
  public class QualifyingReward : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _id;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set {
        _id = value;
      }
    }

    private int _iScore;
    /// <summary>
    ///积分
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    /// <summary>
    /// Tag 3. No unit is stated for this time, and as an int any value the peer sends must fit in
    /// 32 signed bits.
    /// </summary>
    private int _iTime;
    /// <summary>
    ///时间
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTime {
      get { return _iTime; }
      set {
        _iTime = value;
      }
    }

  }

  /// <summary>
  /// Reply to World_FetchQualifyingReward_Request. iResult sits at tag 1 here, so the world and
  /// role ids move to tags 2 and 3, one higher than in the request. Copying values between the two
  /// must go by property name, not tag number.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchQualifyingReward_Response")]
  public class World_FetchQualifyingReward_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iResult;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set {
        _iResult = value;
      }
    }

    /// <summary>
    /// Tag 2. Left at 0, it is not written at all, so a client that leaves it unfilled adds no
    /// bytes for it.
    /// </summary>
    private int _iWorldID;
    /// <summary>
    /// 不用填，服务器用
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    /// <summary>
    /// Read-only list created with the object, so stQualifyReward is never null and starts empty.
    /// With no setter, protobuf-net adds each decoded tag-4 entry to this same list. Decoding into
    /// an instance that already holds entries appends to them rather than replacing them, and an
    /// empty list writes nothing.
    /// </summary>
    private readonly scg::List<global::GameProtocol.QualifyingReward> _stQualifyReward = new scg::List<global::GameProtocol.QualifyingReward>();
    /// <summary>
    /// Tag 4, repeated. DataFormat.Default makes each QualifyingReward a length-prefixed nested
    /// message, written in list order and read back in that order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name = "stQualifyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::GameProtocol.QualifyingReward> stQualifyReward {
      get { return _stQualifyReward; }
    }

  }

  /// <summary>
  /// Request to change one reward record. Its layout differs from the other requests here: id at
  /// tag 1, score at tag 2, role id at tag 3, and no world id member at all. The peer's definition,
  /// not the neighbouring classes, decides these tags.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_UpdateQualifyingReward_Request")]
  public class World_UpdateQualifyingReward_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _id;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set {
        _id = value;
      }
    }

    private int _iScore;
    /// <summary>
    /// 积分
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

  }

  /// <summary>
  /// Reply to World_UpdateQualifyingReward_Request. It carries the same id, iScore and iRoleId as
  /// the request, each one tag higher because iResult takes tag 1: id at 2, iScore at 3, iRoleId at
  /// 4.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_UpdateQualifyingReward_Response")]
  public class World_UpdateQualifyingReward_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Tag 1, the outcome code. 0 is the default, so a result of 0 is never written, and a reader
    /// cannot tell it from an omitted field.
    /// </summary>
    private int _iResult;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set {
        _iResult = value;
      }
    }

    private int _id;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id {
      get { return _id; }
      set {
        _id = value;
      }
    }

    private int _iScore;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

  }

  /// <summary>
  /// Request for the qualifying player list, naming the caller by world id at tag 1 and role id at
  /// tag 2. It has no paging or count member, so the length of the returned list is chosen entirely
  /// by whoever builds the reply.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchQualifyingList_Request")]
  public class World_FetchQualifyingList_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iWorldID;
    /// <summary>
    ///服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

  }

  /// <summary>
  /// Reply to World_FetchQualifyingList_Request: iResult at tag 1, the echoed world and role ids at
  /// tags 2 and 3, and the players at tag 4.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchQualifyingList_Response")]
  public class World_FetchQualifyingList_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iResult;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set {
        _iResult = value;
      }
    }

    private int _iWorldID;
    /// <summary>
    ///服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    /// <summary>
    /// Read-only list of PlayerSummaryInfo entries, never null and empty until filled. Like the
    /// reward list it has no setter, so protobuf-net fills it in place with one length-prefixed
    /// tag-4 message per entry. Merging a second payload into the same instance appends.
    /// </summary>
    private readonly scg::List<global::GameProtocol.PlayerSummaryInfo> _stPlyInfo = new scg::List<global::GameProtocol.PlayerSummaryInfo>();
    [global::ProtoBuf.ProtoMember(4, Name = "stPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::GameProtocol.PlayerSummaryInfo> stPlyInfo {
      get { return _stPlyInfo; }
    }

  }

  /// <summary>
  /// Report of one match result. The reporting role's world, role and score sit at tags 1 to 3, the
  /// opponent's role id, world id and score at tags 4 to 6, and a time at tag 7. The self and
  /// opponent halves are plain ints with nothing tying them together, so the sender fills both
  /// sides.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_UpdateQualifyingScore_Request")]
  public class World_UpdateQualifyingScore_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iWorldID;
    /// <summary>
    /// 服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    private int _iScore;
    /// <summary>
    ///积分
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    /// <summary>
    /// Tag 4. The opponent's role id is tag 4 and world id tag 5, the reverse of the self pair,
    /// where world id is tag 1 and role id tag 2.
    /// </summary>
    private int _iCombatRoleId;
    /// <summary>
    ///战斗对象 角色id
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iCombatRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCombatRoleId {
      get { return _iCombatRoleId; }
      set {
        _iCombatRoleId = value;
      }
    }

    private int _iCombatWorldId;
    /// <summary>
    /// 服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iCombatWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCombatWorldId {
      get { return _iCombatWorldId; }
      set {
        _iCombatWorldId = value;
      }
    }

    /// <summary>
    /// Tag 6, the opponent's score beside iCombatRoleId and iCombatWorldId. A 0 here is not
    /// written, so a reader sees the same value whether the opponent scored 0 or the field was left
    /// out.
    /// </summary>
    private int _iCombatScore;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iCombatScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iCombatScore {
      get { return _iCombatScore; }
      set {
        _iCombatScore = value;
      }
    }

    /// <summary>
    /// Tag 7. A signed 32-bit int of milliseconds holds at most 2,147,483,647, about 24.8 days, so
    /// any larger duration overflows in the caller's conversion before it reaches this field.
    /// </summary>
    private int _iTime;
    /// <summary>
    ///时间ms
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTime {
      get { return _iTime; }
      set {
        _iTime = value;
      }
    }

  }

  /// <summary>
  /// Reply to World_UpdateQualifyingScore_Request: iResult at tag 1, the echoed world and role at
  /// tags 2 and 3, the resulting score at tag 4 and the rank at tag 5. None of the opponent fields
  /// are echoed.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_UpdateQualifyingScore_Response")]
  public class World_UpdateQualifyingScore_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iResult;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set {
        _iResult = value;
      }
    }

    private int _iWorldID;
    /// <summary>
    ///服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    private int _iScore;
    /// <summary>
    ///积分
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    private int _iRank;
    /// <summary>
    ///达到该积分时的排名
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRank {
      get { return _iRank; }
      set {
        _iRank = value;
      }
    }

  }

  /// <summary>
  /// Request for a ranking list of the scope picked by iRankType, for the role given by world id at
  /// tag 1 and role id at tag 2.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_QualifyingRank_Request")]
  public class World_QualifyingRank_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iWorldID;
    /// <summary>
    /// 服598
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    /// <summary>
    /// Tag 3. Zone ranking is value 0, the DefaultValue, so asking for it puts no field 3 on the
    /// wire. Asking for the all-server ranking writes tag byte 0x18, then 0x02. Values outside 0 to
    /// 2 encode just as well, since nothing checks the range.
    /// </summary>
    private int _iRankType;
    /// <summary>
    ///0：区排名；1：服排名；2：全服排名
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRankType {
      get { return _iRankType; }
      set {
        _iRankType = value;
      }
    }

  }

  /// <summary>
  /// One entry in a ranking list, carried at tag 4 of World_QualifyingRank_Response. Tags are not
  /// in declaration order: the ints use 1 to 8, with iWorldId at 8, while strName is 9 and
  /// strGuildName is 10. protobuf-net orders members by tag, so moving a property in the source
  /// changes nothing on the wire, but renumbering a tag does.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "QualifyingRole")]
  public class QualifyingRole : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iRoleId;
    /// <summary>
    ///角色Id
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    private int _iRank;
    /// <summary>
    ///排名
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRank {
      get { return _iRank; }
      set {
        _iRank = value;
      }
    }

    private int _iScore;
    /// <summary>
    ///积分
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iScore {
      get { return _iScore; }
      set {
        _iScore = value;
      }
    }

    /// <summary>
    /// Tag 9, a length-prefixed UTF-8 string. It starts as string.Empty and its DefaultValue is the
    /// empty string, so an empty name is not written and an omitted one reads back as empty rather
    /// than null.
    /// </summary>
    private string _strName = string.Empty;
    /// <summary>
    /// 角色名字
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strName {
      get { return _strName; }
      set {
        _strName = value;
      }
    }

    private int _iLevel;
    /// <summary>
    ///等级
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iLevel {
      get { return _iLevel; }
      set {
        _iLevel = value;
      }
    }

    private int _iHeadImg;
    /// <summary>
    ///头像
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iHeadImg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iHeadImg {
      get { return _iHeadImg; }
      set {
        _iHeadImg = value;
      }
    }

    private int _iVipLv;
    /// <summary>
    ///vip级别
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iVipLv {
      get { return _iVipLv; }
      set {
        _iVipLv = value;
      }
    }

    private int _iTalent;
    /// <summary>
    ///战斗力
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "iTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iTalent {
      get { return _iTalent; }
      set {
        _iTalent = value;
      }
    }

    /// <summary>
    /// Tag 10, the highest tag in this class. It is handled like strName, so an empty guild name
    /// sends nothing.
    /// </summary>
    private string _strGuildName = string.Empty;
    /// <summary>
    ///公会名字
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strGuildName {
      get { return _strGuildName; }
      set {
        _strGuildName = value;
      }
    }

    /// <summary>
    /// Tag 8. Spelled iWorldId here, while most messages in this set use iWorldID. The ProtoMember
    /// Name follows each spelling, so code that maps properties by name must use each class's exact
    /// casing.
    /// </summary>
    private int _iWorldId;
    /// <summary>
    /// 玩家所在服务器Id 
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldId {
      get { return _iWorldId; }
      set {
        _iWorldId = value;
      }
    }

  }

  /// <summary>
  /// Reply to World_QualifyingRank_Request: iResult at tag 1, the caller's role id at tag 2, the
  /// echoed rank scope at tag 3 and the entries at tag 4. Unlike the request, it has no world id
  /// member.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_QualifyingRank_Response")]
  public class World_QualifyingRank_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iResult;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set {
        _iResult = value;
      }
    }

    private int _iRoleId;
    /// <summary>
    ///主角Id
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    /// <summary>
    /// Tag 3, using the same 0, 1, 2 scheme as the request. A zone ranking reply omits the field,
    /// so a missing tag 3 reads as 0.
    /// </summary>
    private int _iRankType;
    /// <summary>
    /// 0：区排名；1：服排名；2：全服排名
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRankType {
      get { return _iRankType; }
      set {
        _iRankType = value;
      }
    }

    /// <summary>
    /// Read-only list of QualifyingRole entries, kept in the order they arrive and never null. Each
    /// entry carries its own iRank, so list position and rank are separate values, and nothing here
    /// sorts or checks them. Decoding into a used instance appends entries.
    /// </summary>
    private readonly scg::List<global::GameProtocol.QualifyingRole> _stQualifyingRole = new scg::List<global::GameProtocol.QualifyingRole>();
    [global::ProtoBuf.ProtoMember(4, Name = "stQualifyingRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<global::GameProtocol.QualifyingRole> stQualifyingRole {
      get { return _stQualifyingRole; }
    }

  }

  /// <summary>
  /// Request for one player's details. It names two roles: the target by iRoleId at tag 1 and
  /// iWorldId at tag 2, and the asker by iReqRoleId at tag 3 and iReqWorldId at tag 4. Swapping the
  /// pairs asks about the other role.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchQualifyingPly_Request")]
  public class World_FetchQualifyingPly_Request : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iRoleId;
    /// <summary>
    ///角色Id
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    private int _iWorldId;
    /// <summary>
    /// 目标角色所在服务器Id     
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldId {
      get { return _iWorldId; }
      set {
        _iWorldId = value;
      }
    }

    private int _iReqRoleId;
    /// <summary>
    /// 请求角色Id
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iReqRoleId {
      get { return _iReqRoleId; }
      set {
        _iReqRoleId = value;
      }
    }

    private int _iReqWorldId;
    /// <summary>
    /// 请求角色所在服务器Id
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iReqWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iReqWorldId {
      get { return _iReqWorldId; }
      set {
        _iReqWorldId = value;
      }
    }

  }

  /// <summary>
  /// Reply to World_FetchQualifyingPly_Request: iResult at tag 1, world and role ids at tags 2 and
  /// 3, and one PlayerSummaryInfo at tag 4.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = "World_FetchQualifyingPly_Response")]
  public class World_FetchQualifyingPly_Response : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    private int _iResult;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult {
      get { return _iResult; }
      set {
        _iResult = value;
      }
    }

    private int _iWorldID;
    /// <summary>
    ///服598  
    /// </summary>
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iWorldID {
      get { return _iWorldID; }
      set {
        _iWorldID = value;
      }
    }

    private int _iRoleId;
    [global::System.ComponentModel.DefaultValue(0)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoleId {
      get { return _iRoleId; }
      set {
        _iRoleId = value;
      }
    }

    /// <summary>
    /// A single nested message at tag 4, unlike the list form in
    /// World_FetchQualifyingList_Response. It starts null, and DefaultValue(null) keeps a null
    /// unwritten. When tag 4 is absent the property stays null, so callers check it before reading
    /// its members.
    /// </summary>
    private global::GameProtocol.PlayerSummaryInfo _stPlyInfo;
    /// <summary>
    /// 玩家信息     
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "stPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::GameProtocol.PlayerSummaryInfo stPlyInfo {
      get { return _stPlyInfo; }
      set {
        _stPlyInfo = value;
      }
    }
  }
  #endregion

}

#endregion Designer generated code
