#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace GameProtocol.CS {

  #region Messages
  public partial class CSMsgBody : global::ProtoBuf.IExtensible {
    /// <summary>
    /// One slot of the body. The backing field starts null, and the serializer skips a null slot,
    /// so a fresh CSMsgBody encodes to nothing until some slot is assigned. Every slot below
    /// follows the same pattern; only the type, name and tag change.
    /// </summary>
    private GameProtocol.Zone_ExchangeTrinket_Respone _m_stZone_ExchangeTrinket_Respone = null;
    /// <summary>
    /// The tag 755 identifies this slot on the wire; the property name does not. The key written
    /// before the payload is (755 &lt;&lt; 3) | 2 = 6042, which needs two varint bytes. Changing
    /// the tag breaks decoding of data written with the old number, while renaming the property
    /// does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(755, IsRequired = false, Name=@"m_stZone_ExchangeTrinket_Respone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_ExchangeTrinket_Respone m_stZone_ExchangeTrinket_Respone {
      // Returns whatever was last assigned, or null. Nothing is created on demand, so callers must
      // null-check before reaching into the payload.
      get { return _m_stZone_ExchangeTrinket_Respone; }
      // Assignment replaces the reference with no copy or check. Assigning null drops the slot
      // from the next serialization.
      set { _m_stZone_ExchangeTrinket_Respone = value; }
    }

    /// <summary>
    /// Nothing in CSMsgBody stops several slots from being set at once. Each non-null slot is
    /// written and a reader sees all of them, so any one-payload-per-message rule has to be kept by
    /// the code that fills the body.
    /// </summary>
    private GameProtocol.LoginHeroInfo_Notify _m_stLoginHeroInfo_Notify = null;
    /// <summary>
    /// Name only labels the member in schema output. IsRequired = false means a stream without tag
    /// 756 still decodes, and this property simply stays null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(756, IsRequired = false, Name=@"m_stLoginHeroInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.LoginHeroInfo_Notify m_stLoginHeroInfo_Notify {
      get { return _m_stLoginHeroInfo_Notify; }
      set { _m_stLoginHeroInfo_Notify = value; }
    }

    /// <summary>
    /// DataFormat.Default on a class-typed member makes it an embedded, length-prefixed message.
    /// For a 40-byte payload the field costs 2 key bytes, 1 length byte and the 40 bytes: 43 in
    /// all.
    /// </summary>
    private GameProtocol.LoginItemInfo_Notify _m_stLoginItemInfo_Notify = null;
    [global::ProtoBuf.ProtoMember(757, IsRequired = false, Name=@"m_stLoginItemInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.LoginItemInfo_Notify m_stLoginItemInfo_Notify {
      get { return _m_stLoginItemInfo_Notify; }
      set { _m_stLoginItemInfo_Notify = value; }
    }

    private GameProtocol.LoginFightInfo_Notify _m_stLoginFightInfo_Notify = null;
    /// <summary>
    /// If a stream carries tag 758 twice, protobuf merge rules apply. The second embedded message
    /// is merged into the instance built from the first rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(758, IsRequired = false, Name=@"m_stLoginFightInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.LoginFightInfo_Notify m_stLoginFightInfo_Notify {
      get { return _m_stLoginFightInfo_Notify; }
      set { _m_stLoginFightInfo_Notify = value; }
    }

    private GameProtocol.LoginOtherInfo_Request _m_stLoginOtherInfo_Request = null;
    /// <summary>
    /// Tags 755 through 767 run consecutively here. A new slot must take a number no other
    /// CSMsgBody member uses, because protobuf-net refuses to build a type model in which two
    /// members share a field number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(759, IsRequired = false, Name=@"m_stLoginOtherInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.LoginOtherInfo_Request m_stLoginOtherInfo_Request {
      get { return _m_stLoginOtherInfo_Request; }
      set { _m_stLoginOtherInfo_Request = value; }
    }

    private GameProtocol.Zone_Grave_Request _m_stZone_Grave_Request = null;
    /// <summary>
    /// Request and response payloads sit in separate slots under separate tags (760 and 761 here).
    /// The body links neither to the other nor to the head's m_uiMsgID.
    /// </summary>
    [global::ProtoBuf.ProtoMember(760, IsRequired = false, Name=@"m_stZone_Grave_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_Grave_Request m_stZone_Grave_Request {
      get { return _m_stZone_Grave_Request; }
      set { _m_stZone_Grave_Request = value; }
    }

    private GameProtocol.Zone_Grave_Response _m_stZone_Grave_Response = null;
    [global::ProtoBuf.ProtoMember(761, IsRequired = false, Name=@"m_stZone_Grave_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_Grave_Response m_stZone_Grave_Response {
      get { return _m_stZone_Grave_Response; }
      set { _m_stZone_Grave_Response = value; }
    }

    private GameProtocol.Zone_PosyCompose_Request _m_stZone_PosyCompose_Request = null;
    /// <summary>
    /// The bytes inside this slot's length prefix come from the members of the
    /// Zone_PosyCompose_Request contract. This property only decides the tag, 762, that wraps them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(762, IsRequired = false, Name=@"m_stZone_PosyCompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_PosyCompose_Request m_stZone_PosyCompose_Request {
      get { return _m_stZone_PosyCompose_Request; }
      set { _m_stZone_PosyCompose_Request = value; }
    }

    private GameProtocol.Zone_PosyCompose_Response _m_stZone_PosyCompose_Response = null;
    [global::ProtoBuf.ProtoMember(763, IsRequired = false, Name=@"m_stZone_PosyCompose_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_PosyCompose_Response m_stZone_PosyCompose_Response {
      get { return _m_stZone_PosyCompose_Response; }
      set { _m_stZone_PosyCompose_Response = value; }
    }

    private GameProtocol.Zone_PosyChange_Request _m_stZone_PosyChange_Request = null;
    [global::ProtoBuf.ProtoMember(764, IsRequired = false, Name=@"m_stZone_PosyChange_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_PosyChange_Request m_stZone_PosyChange_Request {
      get { return _m_stZone_PosyChange_Request; }
      set { _m_stZone_PosyChange_Request = value; }
    }

    private GameProtocol.Zone_PosyChange_Response _m_stZone_PosyChange_Response = null;
    [global::ProtoBuf.ProtoMember(765, IsRequired = false, Name=@"m_stZone_PosyChange_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_PosyChange_Response m_stZone_PosyChange_Response {
      get { return _m_stZone_PosyChange_Response; }
      set { _m_stZone_PosyChange_Response = value; }
    }

    private GameProtocol.Zone_WearPosy_Request _m_stZone_WearPosy_Request = null;
    /// <summary>
    /// Key size does not grow across these tags: any tag from 16 to 2047 gives a two-byte key,
    /// since (2047 &lt;&lt; 3) | 7 = 16383 is still below 16384. Tags 766 and 1000 therefore cost
    /// the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(766, IsRequired = false, Name=@"m_stZone_WearPosy_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_WearPosy_Request m_stZone_WearPosy_Request {
      get { return _m_stZone_WearPosy_Request; }
      set { _m_stZone_WearPosy_Request = value; }
    }

    private GameProtocol.Zone_WearPosy_Response _m_stZone_WearPosy_Response = null;
    [global::ProtoBuf.ProtoMember(767, IsRequired = false, Name=@"m_stZone_WearPosy_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_WearPosy_Response m_stZone_WearPosy_Response {
      // The getter returns the stored instance itself, so changes made through it show up in the
      // body and in its next serialization.
      get { return _m_stZone_WearPosy_Response; }
      set { _m_stZone_WearPosy_Response = value; }
    }

    /// <summary>
    /// The tags jump from 767 to 968 here. Protobuf does not need contiguous tags, and a gap costs
    /// nothing on the wire, so the existing numbers can stay as they are when slots are added.
    /// </summary>
    private GameProtocol.World_UpdateQualifyingScore_Request _m_stWorld_UpdateQualifyingScore_Request = null;
    [global::ProtoBuf.ProtoMember(968, IsRequired = false, Name=@"m_stWorld_UpdateQualifyingScore_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_UpdateQualifyingScore_Request m_stWorld_UpdateQualifyingScore_Request {
      get { return _m_stWorld_UpdateQualifyingScore_Request; }
      set { _m_stWorld_UpdateQualifyingScore_Request = value; }
    }

    private GameProtocol.World_UpdateQualifyingScore_Response _m_stWorld_UpdateQualifyingScore_Response = null;
    /// <summary>
    /// A response slot decodes independently of its request slot. A stream holding only tag 969
    /// yields a body whose tag 968 slot is null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(969, IsRequired = false, Name=@"m_stWorld_UpdateQualifyingScore_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_UpdateQualifyingScore_Response m_stWorld_UpdateQualifyingScore_Response {
      get { return _m_stWorld_UpdateQualifyingScore_Response; }
      set { _m_stWorld_UpdateQualifyingScore_Response = value; }
    }

    private GameProtocol.World_FetchQualifyingRecord_Request _m_stWorld_FetchQualifyingRecord_Request = null;
    [global::ProtoBuf.ProtoMember(970, IsRequired = false, Name=@"m_stWorld_FetchQualifyingRecord_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingRecord_Request m_stWorld_FetchQualifyingRecord_Request {
      get { return _m_stWorld_FetchQualifyingRecord_Request; }
      set { _m_stWorld_FetchQualifyingRecord_Request = value; }
    }

    private GameProtocol.World_FetchQualifyingRecord_Response _m_stWorld_FetchQualifyingRecord_Response = null;
    [global::ProtoBuf.ProtoMember(971, IsRequired = false, Name=@"m_stWorld_FetchQualifyingRecord_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingRecord_Response m_stWorld_FetchQualifyingRecord_Response {
      get { return _m_stWorld_FetchQualifyingRecord_Response; }
      set { _m_stWorld_FetchQualifyingRecord_Response = value; }
    }

    private GameProtocol.World_FetchQualifyingPly_Request _m_stWorld_FetchQualifyingPly_Request = null;
    [global::ProtoBuf.ProtoMember(972, IsRequired = false, Name=@"m_stWorld_FetchQualifyingPly_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingPly_Request m_stWorld_FetchQualifyingPly_Request {
      get { return _m_stWorld_FetchQualifyingPly_Request; }
      set { _m_stWorld_FetchQualifyingPly_Request = value; }
    }

    private GameProtocol.World_FetchQualifyingPly_Response _m_stWorld_FetchQualifyingPly_Response = null;
    /// <summary>
    /// Decoding assigns a slot only when its tag appears. Every other slot keeps the null from its
    /// initializer, so reusing one CSMsgBody instance for several reads would mix old and new
    /// payloads.
    /// </summary>
    [global::ProtoBuf.ProtoMember(973, IsRequired = false, Name=@"m_stWorld_FetchQualifyingPly_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingPly_Response m_stWorld_FetchQualifyingPly_Response {
      get { return _m_stWorld_FetchQualifyingPly_Response; }
      set { _m_stWorld_FetchQualifyingPly_Response = value; }
    }

    private GameProtocol.World_QualifyingRank_Request _m_stWorld_QualifyingRank_Request = null;
    [global::ProtoBuf.ProtoMember(974, IsRequired = false, Name=@"m_stWorld_QualifyingRank_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_QualifyingRank_Request m_stWorld_QualifyingRank_Request {
      get { return _m_stWorld_QualifyingRank_Request; }
      set { _m_stWorld_QualifyingRank_Request = value; }
    }

    private GameProtocol.World_QualifyingRank_Response _m_stWorld_QualifyingRank_Response = null;
    [global::ProtoBuf.ProtoMember(975, IsRequired = false, Name=@"m_stWorld_QualifyingRank_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_QualifyingRank_Response m_stWorld_QualifyingRank_Response {
      get { return _m_stWorld_QualifyingRank_Response; }
      set { _m_stWorld_QualifyingRank_Response = value; }
    }

    private GameProtocol.World_UpdateQualifyingReward_Request _m_stWorld_UpdateQualifyingReward_Request = null;
    [global::ProtoBuf.ProtoMember(976, IsRequired = false, Name=@"m_stWorld_UpdateQualifyingReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_UpdateQualifyingReward_Request m_stWorld_UpdateQualifyingReward_Request {
      get { return _m_stWorld_UpdateQualifyingReward_Request; }
      set { _m_stWorld_UpdateQualifyingReward_Request = value; }
    }

    private GameProtocol.World_UpdateQualifyingReward_Response _m_stWorld_UpdateQualifyingReward_Response = null;
    [global::ProtoBuf.ProtoMember(977, IsRequired = false, Name=@"m_stWorld_UpdateQualifyingReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_UpdateQualifyingReward_Response m_stWorld_UpdateQualifyingReward_Response {
      get { return _m_stWorld_UpdateQualifyingReward_Response; }
      set { _m_stWorld_UpdateQualifyingReward_Response = value; }
    }

    private GameProtocol.World_FetchQualifyingReward_Request _m_stWorld_FetchQualifyingReward_Request = null;
    [global::ProtoBuf.ProtoMember(978, IsRequired = false, Name=@"m_stWorld_FetchQualifyingReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingReward_Request m_stWorld_FetchQualifyingReward_Request {
      get { return _m_stWorld_FetchQualifyingReward_Request; }
      set { _m_stWorld_FetchQualifyingReward_Request = value; }
    }

    private GameProtocol.World_FetchQualifyingReward_Response _m_stWorld_FetchQualifyingReward_Response = null;
    [global::ProtoBuf.ProtoMember(979, IsRequired = false, Name=@"m_stWorld_FetchQualifyingReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingReward_Response m_stWorld_FetchQualifyingReward_Response {
      get { return _m_stWorld_FetchQualifyingReward_Response; }
      set { _m_stWorld_FetchQualifyingReward_Response = value; }
    }

    private GameProtocol.World_UpdateClusterPlayer_Request _m_stWorld_UpdateClusterPlayer_Request = null;
    /// <summary>
    /// As with every slot, a sender that leaves this null sends nothing for tag 980. A receiver
    /// cannot tell "never set" apart from "set to null".
    /// </summary>
    [global::ProtoBuf.ProtoMember(980, IsRequired = false, Name=@"m_stWorld_UpdateClusterPlayer_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_UpdateClusterPlayer_Request m_stWorld_UpdateClusterPlayer_Request {
      get { return _m_stWorld_UpdateClusterPlayer_Request; }
      set { _m_stWorld_UpdateClusterPlayer_Request = value; }
    }

    private GameProtocol.World_FetchSelfQualifyingInfo_Request _m_stWorld_FetchSelfQualifyingInfo_Request = null;
    [global::ProtoBuf.ProtoMember(981, IsRequired = false, Name=@"m_stWorld_FetchSelfQualifyingInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchSelfQualifyingInfo_Request m_stWorld_FetchSelfQualifyingInfo_Request {
      get { return _m_stWorld_FetchSelfQualifyingInfo_Request; }
      set { _m_stWorld_FetchSelfQualifyingInfo_Request = value; }
    }

    private GameProtocol.World_FetchSelfQualifyingInfo_Response _m_stWorld_FetchSelfQualifyingInfo_Response = null;
    [global::ProtoBuf.ProtoMember(982, IsRequired = false, Name=@"m_stWorld_FetchSelfQualifyingInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchSelfQualifyingInfo_Response m_stWorld_FetchSelfQualifyingInfo_Response {
      get { return _m_stWorld_FetchSelfQualifyingInfo_Response; }
      set { _m_stWorld_FetchSelfQualifyingInfo_Response = value; }
    }

    private GameProtocol.World_UpdateQualifyingInfo_Request _m_stWorld_UpdateQualifyingInfo_Request = null;
    /// <summary>
    /// Tag 983 holds a request type just like 980, so slot pairs do not always alternate request
    /// and response. Count the types, not the parity of the tag, when adding members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(983, IsRequired = false, Name=@"m_stWorld_UpdateQualifyingInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_UpdateQualifyingInfo_Request m_stWorld_UpdateQualifyingInfo_Request {
      get { return _m_stWorld_UpdateQualifyingInfo_Request; }
      set { _m_stWorld_UpdateQualifyingInfo_Request = value; }
    }

    private GameProtocol.World_FetchQualifyingList_Request _m_stWorld_FetchQualifyingList_Request = null;
    [global::ProtoBuf.ProtoMember(984, IsRequired = false, Name=@"m_stWorld_FetchQualifyingList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingList_Request m_stWorld_FetchQualifyingList_Request {
      get { return _m_stWorld_FetchQualifyingList_Request; }
      set { _m_stWorld_FetchQualifyingList_Request = value; }
    }

    private GameProtocol.World_FetchQualifyingList_Response _m_stWorld_FetchQualifyingList_Response = null;
    [global::ProtoBuf.ProtoMember(985, IsRequired = false, Name=@"m_stWorld_FetchQualifyingList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.World_FetchQualifyingList_Response m_stWorld_FetchQualifyingList_Response {
      get { return _m_stWorld_FetchQualifyingList_Response; }
      set { _m_stWorld_FetchQualifyingList_Response = value; }
    }

    private GameProtocol.Zone_QualifyingInfo_Request _m_stZone_QualifyingInfo_Request = null;
    /// <summary>
    /// From tag 986 the slot types move from the World_ group to the Zone_ group. The serializer
    /// treats both alike, because only the tag and the type matter to it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(986, IsRequired = false, Name=@"m_stZone_QualifyingInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_QualifyingInfo_Request m_stZone_QualifyingInfo_Request {
      get { return _m_stZone_QualifyingInfo_Request; }
      set { _m_stZone_QualifyingInfo_Request = value; }
    }

    private GameProtocol.Zone_QualifyingInfo_Response _m_stZone_QualifyingInfo_Response = null;
    [global::ProtoBuf.ProtoMember(987, IsRequired = false, Name=@"m_stZone_QualifyingInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_QualifyingInfo_Response m_stZone_QualifyingInfo_Response {
      get { return _m_stZone_QualifyingInfo_Response; }
      set { _m_stZone_QualifyingInfo_Response = value; }
    }

    private GameProtocol.Zone_FetchQualifyingPly_Request _m_stZone_FetchQualifyingPly_Request = null;
    [global::ProtoBuf.ProtoMember(988, IsRequired = false, Name=@"m_stZone_FetchQualifyingPly_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_FetchQualifyingPly_Request m_stZone_FetchQualifyingPly_Request {
      get { return _m_stZone_FetchQualifyingPly_Request; }
      set { _m_stZone_FetchQualifyingPly_Request = value; }
    }

    private GameProtocol.Zone_FetchQualifyingPly_Response _m_stZone_FetchQualifyingPly_Response = null;
    [global::ProtoBuf.ProtoMember(989, IsRequired = false, Name=@"m_stZone_FetchQualifyingPly_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_FetchQualifyingPly_Response m_stZone_FetchQualifyingPly_Response {
      get { return _m_stZone_FetchQualifyingPly_Response; }
      set { _m_stZone_FetchQualifyingPly_Response = value; }
    }

    private GameProtocol.Zone_StartQualifyingFight_Request _m_stZone_StartQualifyingFight_Request = null;
    /// <summary>
    /// The payload object is serialized by reference at write time. Changing it after assignment
    /// but before serialization changes what is sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(990, IsRequired = false, Name=@"m_stZone_StartQualifyingFight_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_StartQualifyingFight_Request m_stZone_StartQualifyingFight_Request {
      get { return _m_stZone_StartQualifyingFight_Request; }
      set { _m_stZone_StartQualifyingFight_Request = value; }
    }

    private GameProtocol.Zone_StartQualifyingFight_Response _m_stZone_StartQualifyingFight_Response = null;
    [global::ProtoBuf.ProtoMember(991, IsRequired = false, Name=@"m_stZone_StartQualifyingFight_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_StartQualifyingFight_Response m_stZone_StartQualifyingFight_Response {
      get { return _m_stZone_StartQualifyingFight_Response; }
      set { _m_stZone_StartQualifyingFight_Response = value; }
    }

    private GameProtocol.Zone_FinQualifyingFight_Request _m_stZone_FinQualifyingFight_Request = null;
    [global::ProtoBuf.ProtoMember(992, IsRequired = false, Name=@"m_stZone_FinQualifyingFight_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_FinQualifyingFight_Request m_stZone_FinQualifyingFight_Request {
      get { return _m_stZone_FinQualifyingFight_Request; }
      set { _m_stZone_FinQualifyingFight_Request = value; }
    }

    private GameProtocol.Zone_FinQualifyingFight_Response _m_stZone_FinQualifyingFight_Response = null;
    [global::ProtoBuf.ProtoMember(993, IsRequired = false, Name=@"m_stZone_FinQualifyingFight_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_FinQualifyingFight_Response m_stZone_FinQualifyingFight_Response {
      get { return _m_stZone_FinQualifyingFight_Response; }
      set { _m_stZone_FinQualifyingFight_Response = value; }
    }

    private GameProtocol.Zone_ClearQualifyingFightCD_Request _m_stZone_ClearQualifyingFightCD_Request = null;
    /// <summary>
    /// Slots are independent, so setting this one leaves any others already assigned in place. A
    /// sender reusing a body must null out the previous slot itself.
    /// </summary>
    [global::ProtoBuf.ProtoMember(994, IsRequired = false, Name=@"m_stZone_ClearQualifyingFightCD_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_ClearQualifyingFightCD_Request m_stZone_ClearQualifyingFightCD_Request {
      get { return _m_stZone_ClearQualifyingFightCD_Request; }
      set { _m_stZone_ClearQualifyingFightCD_Request = value; }
    }

    private GameProtocol.Zone_ClearQualifyingFightCD_Response _m_stZone_ClearQualifyingFightCD_Response = null;
    [global::ProtoBuf.ProtoMember(995, IsRequired = false, Name=@"m_stZone_ClearQualifyingFightCD_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_ClearQualifyingFightCD_Response m_stZone_ClearQualifyingFightCD_Response {
      get { return _m_stZone_ClearQualifyingFightCD_Response; }
      set { _m_stZone_ClearQualifyingFightCD_Response = value; }
    }

    private GameProtocol.Zone_RefreshQualifyingInfo_Request _m_stZone_RefreshQualifyingInfo_Request = null;
    [global::ProtoBuf.ProtoMember(996, IsRequired = false, Name=@"m_stZone_RefreshQualifyingInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_RefreshQualifyingInfo_Request m_stZone_RefreshQualifyingInfo_Request {
      get { return _m_stZone_RefreshQualifyingInfo_Request; }
      set { _m_stZone_RefreshQualifyingInfo_Request = value; }
    }

    private GameProtocol.Zone_RefreshQualifyingInfo_Response _m_stZone_RefreshQualifyingInfo_Response = null;
    [global::ProtoBuf.ProtoMember(997, IsRequired = false, Name=@"m_stZone_RefreshQualifyingInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_RefreshQualifyingInfo_Response m_stZone_RefreshQualifyingInfo_Response {
      get { return _m_stZone_RefreshQualifyingInfo_Response; }
      set { _m_stZone_RefreshQualifyingInfo_Response = value; }
    }

    private GameProtocol.Zone_QualifyingCombatRecord_Request _m_stZone_QualifyingCombatRecord_Request = null;
    [global::ProtoBuf.ProtoMember(998, IsRequired = false, Name=@"m_stZone_QualifyingCombatRecord_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_QualifyingCombatRecord_Request m_stZone_QualifyingCombatRecord_Request {
      get { return _m_stZone_QualifyingCombatRecord_Request; }
      set { _m_stZone_QualifyingCombatRecord_Request = value; }
    }

    private GameProtocol.Zone_QualifyingCombatRecord_Response _m_stZone_QualifyingCombatRecord_Response = null;
    [global::ProtoBuf.ProtoMember(999, IsRequired = false, Name=@"m_stZone_QualifyingCombatRecord_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_QualifyingCombatRecord_Response m_stZone_QualifyingCombatRecord_Response {
      get { return _m_stZone_QualifyingCombatRecord_Response; }
      set { _m_stZone_QualifyingCombatRecord_Response = value; }
    }

    private GameProtocol.Zone_ClearUseScrollRecord_Notify _m_stZone_ClearUseScrollRecord_Notify = null;
    /// <summary>
    /// Tag 1000 still fits a two-byte key: (1000 &lt;&lt; 3) | 2 = 8002, which is below the 16384
    /// where a third byte would be needed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1000, IsRequired = false, Name=@"m_stZone_ClearUseScrollRecord_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.Zone_ClearUseScrollRecord_Notify m_stZone_ClearUseScrollRecord_Notify {
      get { return _m_stZone_ClearUseScrollRecord_Notify; }
      set { _m_stZone_ClearUseScrollRecord_Notify = value; }
    }
  }

  [global::ProtoBuf.ProtoContract(Name=@"CSMsgHead")]
  [global::System.SerializableAttribute]
  public partial class CSMsgHead : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net calls this parameterless constructor when decoding. Every field then holds its
    /// initializer until the stream overwrites it.
    /// </summary>
    public CSMsgHead() {}
    
    private uint _m_uiSessionFd;
    /// <summary>
    /// TwosComplement on a uint means a plain varint. 0 is omitted because it equals the
    /// DefaultValue, 300 takes two bytes (0xAC 0x02), and values from 2^28 up take five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_uiSessionFd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint m_uiSessionFd {
      get { return _m_uiSessionFd; }
      set { _m_uiSessionFd = value; }
    }

    /// <summary>
    /// The backing field has no initializer, so a new head holds the enum's zero value.
    /// protobuf-net leaves field 2 out only when the value equals the member named in DefaultValue
    /// below.
    /// </summary>
    private GameProtocol.ProtocolMsgID _m_uiMsgID;
    /// <summary>
    /// Changing this DefaultValue changes which message ID is left off the wire, so the writing and
    /// reading sides must agree on it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_uiMsgID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.ProtocolMsgID.MSGID_PROTOCOL_INVALID_MSG)]
    public GameProtocol.ProtocolMsgID m_uiMsgID {
      get { return _m_uiMsgID; }
      set { _m_uiMsgID = value; }
    }

    private uint _m_uin;
    /// <summary>
    /// m_uin uses the same unsigned varint encoding as the session fd. A value of 0 is never
    /// written, so a reader cannot tell an explicit zero from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint m_uin {
      get { return _m_uin; }
      set { _m_uin = value; }
    }

    /// <summary>
    /// The field starts as an empty string, matching DefaultValue(""). An unset key is therefore
    /// omitted on write and reads back as empty, not null.
    /// </summary>
    private string _m_strSessionKey = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_strSessionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string m_strSessionKey {
      get { return _m_strSessionKey; }
      // The setter accepts null. The serializer then skips the field, and a freshly decoded head
      // shows the empty-string initializer again.
      set { _m_strSessionKey = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this class does not declare, so a head that is decoded
    /// and re-encoded keeps them. It stays null until GetExtensionObject is asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit implementation, so it can be reached only through an IExtensible
    /// reference. Extensible.GetExtensionObject creates the store on demand when createIfMissing is
    /// true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"ProtocolCSMsg")]
  [global::System.SerializableAttribute]
  public partial class ProtocolCSMsg : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Neither head nor body is created here. A new envelope has both set to null and encodes to
    /// nothing until the caller assigns them.
    /// </summary>
    public ProtocolCSMsg() {}
    
    private GameProtocol.CS.CSMsgHead _m_stMsgHead;
    /// <summary>
    /// The head is a nested message written as a key byte, a length and its payload. Tag 1 gives
    /// the key byte (1 &lt;&lt; 3) | 2 = 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_stMsgHead", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.CS.CSMsgHead m_stMsgHead {
      get { return _m_stMsgHead; }
      set { _m_stMsgHead = value; }
    }

    private GameProtocol.CS.CSMsgBody _m_stMsgBody;
    /// <summary>
    /// Tag 2 gives the key byte 0x12. A received envelope without a body leaves this null, so
    /// readers must check it before looking at any slot.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_stMsgBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.CS.CSMsgBody m_stMsgBody {
      get { return _m_stMsgBody; }
      set { _m_stMsgBody = value; }
    }
    /// <summary>
    /// The same unknown-field store as in CSMsgHead, kept separately for each envelope instance.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  
}

#endregion Designer generated code
