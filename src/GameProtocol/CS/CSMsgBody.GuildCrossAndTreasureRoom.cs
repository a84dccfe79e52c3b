/*
 * Extends the CSMsgBody message with 63 optional sub-message slots. Each slot is a private field
 * initialised to null plus a public property whose ProtoMember tag fixes its identity on the wire;
 * the tags run from 692 to 754 with no gaps. protobuf-net reads and writes the slots through the
 * properties: a slot holding null is skipped on serialization, and a slot whose tag is absent from
 * the stream stays null after deserialization. The properties share no state, and no setter here
 * checks or clears another slot, so any number can be filled at once and all of them are written.
 */
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol.CS
{
  public partial class CSMsgBody : IExtensible
  {
    /// <summary>
    /// Backing store for tag 692. The explicit null initialiser agrees with the DefaultValue(null)
    /// on the property, so a newly built body carries nothing in this slot until a caller assigns a
    /// value.
    /// </summary>
    private Zone_InviteTreasure_Request _m_stZone_InviteTreasure_Request = null;     
    /// <summary>
    /// DataFormat.Default encodes a nested message as length-delimited, wire type 2, so tag 692
    /// gives the key (692 &lt;&lt; 3) | 2 = 5538. That key is written as the two varint bytes 0xA2
    /// 0x2B. Every field number from 16 to 2047 needs a two-byte key, so every slot in this file
    /// has the same key cost.
    /// </summary>
    [ProtoMember(692, IsRequired = false, Name = @"m_stZone_InviteTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_InviteTreasure_Request m_stZone_InviteTreasure_Request
    {
      // Returns the stored reference unchanged. Null means either that the decoded stream had no
      // field 692 or that nothing was assigned, and this property alone cannot tell those two
      // cases apart.
      get { return _m_stZone_InviteTreasure_Request; }
      // Stores the given reference without any check. Assigning null drops the slot from the next
      // serialization, because protobuf-net writes nothing for a null optional member.
      set { _m_stZone_InviteTreasure_Request = value; }
    }

    private Zone_InviteTreasure_Response _m_stZone_InviteTreasure_Response = null;
    /// <summary>
    /// Tag 693 directly follows its request at 692. If either number is changed, a peer built with
    /// the other numbering decodes this payload into the wrong slot or treats it as an unknown
    /// field.
    /// </summary>
    [ProtoMember(693, IsRequired = false, Name = @"m_stZone_InviteTreasure_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_InviteTreasure_Response m_stZone_InviteTreasure_Response
    {
      // Like every getter here, this does no lazy creation. Code that reads a member of the
      // response must check the property for null first.
      get { return _m_stZone_InviteTreasure_Response; }
      set { _m_stZone_InviteTreasure_Response = value; }
    }

    /// <summary>
    /// Tags 694 to 696 hold the GuildCross request, response and notify. The Name string in each
    /// attribute repeats the property name but plays no part in the binary encoding, which uses the
    /// field number alone.
    /// </summary>
    private Zone_GuildCross_Request _m_stZone_GuildCross_Request = null;
    [ProtoMember(694, IsRequired = false, Name = @"m_stZone_GuildCross_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildCross_Request m_stZone_GuildCross_Request
    {
      get { return _m_stZone_GuildCross_Request; }
      set { _m_stZone_GuildCross_Request = value; }
    }

    private Zone_GuildCross_Response _m_stZone_GuildCross_Response = null;
    /// <summary>
    /// IsRequired = false marks the member as optional. An incoming body without tag 695 therefore
    /// decodes without complaint and leaves this slot null.
    /// </summary>
    [ProtoMember(695, IsRequired = false, Name = @"m_stZone_GuildCross_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildCross_Response m_stZone_GuildCross_Response
    {
      get { return _m_stZone_GuildCross_Response; }
      set { _m_stZone_GuildCross_Response = value; }
    }

    private Zone_GuildCross_Notify _m_stZone_GuildCross_Notify = null;
    /// <summary>
    /// Tag 696 holds a notify payload rather than a request or a response, but it is encoded the
    /// same way: one length-prefixed nested message when set, and nothing when null.
    /// </summary>
    [ProtoMember(696, IsRequired = false, Name = @"m_stZone_GuildCross_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildCross_Notify m_stZone_GuildCross_Notify
    {
      get { return _m_stZone_GuildCross_Notify; }
      set { _m_stZone_GuildCross_Notify = value; }
    }

    private Zone_OpenGuildCross_Request _m_stZone_OpenGuildCross_Request = null;
    /// <summary>
    /// Tags 697 and 698 pair the OpenGuildCross request with its response. Placing pairs next to
    /// each other is only a numbering convention, because protobuf-net matches fields by number and
    /// not by their position in the class.
    /// </summary>
    [ProtoMember(697, IsRequired = false, Name = @"m_stZone_OpenGuildCross_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_OpenGuildCross_Request m_stZone_OpenGuildCross_Request
    {
      get { return _m_stZone_OpenGuildCross_Request; }
      set { _m_stZone_OpenGuildCross_Request = value; }
    }

    private Zone_OpenGuildCross_Response _m_stZone_OpenGuildCross_Response = null;
    [ProtoMember(698, IsRequired = false, Name = @"m_stZone_OpenGuildCross_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_OpenGuildCross_Response m_stZone_OpenGuildCross_Response
    {
      // Pass-through getter. A body decoded without field 698 returns null here, not an empty
      // response object.
      get { return _m_stZone_OpenGuildCross_Response; }
      set { _m_stZone_OpenGuildCross_Response = value; }
    }

    private Zone_GuildRes_Notify _m_stZone_GuildRes_Notify = null;
    /// <summary>
    /// Tag 699 is a notify slot. If a stream contains field 699 more than once, the embedded
    /// messages are merged into the one object held here under protobuf's rule for repeated
    /// embedded fields; a second instance is not created.
    /// </summary>
    [ProtoMember(699, IsRequired = false, Name = @"m_stZone_GuildRes_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildRes_Notify m_stZone_GuildRes_Notify
    {
      get { return _m_stZone_GuildRes_Notify; }
      set { _m_stZone_GuildRes_Notify = value; }
    }

    private Zone_CrossHurt_Upload _m_stZone_CrossHurt_Upload = null;
    /// <summary>
    /// At tag 700 the key is (700 &lt;&lt; 3) | 2 = 5602, still two varint bytes, so the encoded
    /// size does not grow when the run passes the round hundred.
    /// </summary>
    [ProtoMember(700, IsRequired = false, Name = @"m_stZone_CrossHurt_Upload", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_CrossHurt_Upload m_stZone_CrossHurt_Upload
    {
      get { return _m_stZone_CrossHurt_Upload; }
      set { _m_stZone_CrossHurt_Upload = value; }
    }

    private Zone_GuildCrossHurtRank_Request _m_stZone_GuildCrossHurtRank_Request = null;
    /// <summary>
    /// Tags 701 and 702 form the GuildCrossHurtRank pair. Nothing in this class links a response
    /// value to the request that came before it, so any matching has to come from the message
    /// contents or from the caller.
    /// </summary>
    [ProtoMember(701, IsRequired = false, Name = @"m_stZone_GuildCrossHurtRank_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildCrossHurtRank_Request m_stZone_GuildCrossHurtRank_Request
    {
      get { return _m_stZone_GuildCrossHurtRank_Request; }
      set { _m_stZone_GuildCrossHurtRank_Request = value; }
    }

    private Zone_GuildCrossHurtRank_Response _m_stZone_GuildCrossHurtRank_Response = null;
    [ProtoMember(702, IsRequired = false, Name = @"m_stZone_GuildCrossHurtRank_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildCrossHurtRank_Response m_stZone_GuildCrossHurtRank_Response
    {
      // Returns whatever was last assigned or decoded. A body can carry the request slot at 701
      // and this response slot at the same time, since neither setter clears the other.
      get { return _m_stZone_GuildCrossHurtRank_Response; }
      set { _m_stZone_GuildCrossHurtRank_Response = value; }
    }

    private Zone_GuildBootyList_Request _m_stZone_GuildBootyList_Request = null;
    /// <summary>
    /// Tags 703 to 705 cover the GuildBootyList request and response and the GuildBooty notify. The
    /// slots are independent, so a body holding both a list response and a notify writes both.
    /// </summary>
    [ProtoMember(703, IsRequired = false, Name = @"m_stZone_GuildBootyList_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildBootyList_Request m_stZone_GuildBootyList_Request
    {
      get { return _m_stZone_GuildBootyList_Request; }
      set { _m_stZone_GuildBootyList_Request = value; }
    }

    private Zone_GuildBootyList_Response _m_stZone_GuildBootyList_Response = null;
    [ProtoMember(704, IsRequired = false, Name = @"m_stZone_GuildBootyList_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildBootyList_Response m_stZone_GuildBootyList_Response
    {
      get { return _m_stZone_GuildBootyList_Response; }
      set { _m_stZone_GuildBootyList_Response = value; }
    }

    private Zone_GuildBooty_Notify _m_stZone_GuildBooty_Notify = null;
    /// <summary>
    /// Tag 705 carries a notify. As with every slot here, assigning it leaves the earlier request
    /// and response slots unchanged.
    /// </summary>
    [ProtoMember(705, IsRequired = false, Name = @"m_stZone_GuildBooty_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildBooty_Notify m_stZone_GuildBooty_Notify
    {
      get { return _m_stZone_GuildBooty_Notify; }
      set { _m_stZone_GuildBooty_Notify = value; }
    }

    private Zone_GuildAuction_Request _m_stZone_GuildAuction_Request = null;
    /// <summary>
    /// Tags 706 and 707 carry the GuildAuction request and response. Dereferencing the response
    /// property on a body that lacked field 707 throws NullReferenceException, so guard reads with
    /// a null check.
    /// </summary>
    [ProtoMember(706, IsRequired = false, Name = @"m_stZone_GuildAuction_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildAuction_Request m_stZone_GuildAuction_Request
    {
      get { return _m_stZone_GuildAuction_Request; }
      set { _m_stZone_GuildAuction_Request = value; }
    }

    private Zone_GuildAuction_Response _m_stZone_GuildAuction_Response = null;
    [ProtoMember(707, IsRequired = false, Name = @"m_stZone_GuildAuction_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildAuction_Response m_stZone_GuildAuction_Response
    {
      get { return _m_stZone_GuildAuction_Response; }
      set { _m_stZone_GuildAuction_Response = value; }
    }

    private World_CreateGuildCross_Request _m_stWorld_CreateGuildCross_Request = null;
    /// <summary>
    /// From tag 708 the World_ prefix appears. Only the stored type changes; the attribute pattern
    /// and the optional, null-default handling match the Zone_ slots above.
    /// </summary>
    [ProtoMember(708, IsRequired = false, Name = @"m_stWorld_CreateGuildCross_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_CreateGuildCross_Request m_stWorld_CreateGuildCross_Request
    {
      get { return _m_stWorld_CreateGuildCross_Request; }
      set { _m_stWorld_CreateGuildCross_Request = value; }
    }

    private World_CreateGuildCross_Response _m_stWorld_CreateGuildCross_Response = null;
    /// <summary>
    /// Tag 709 is the response matching the CreateGuildCross request at 708. Both are independent
    /// optional members, and either may be present without the other.
    /// </summary>
    [ProtoMember(709, IsRequired = false, Name = @"m_stWorld_CreateGuildCross_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_CreateGuildCross_Response m_stWorld_CreateGuildCross_Response
    {
      get { return _m_stWorld_CreateGuildCross_Response; }
      set { _m_stWorld_CreateGuildCross_Response = value; }
    }

    private World_UpdateGuildCrossHurt_Request _m_stWorld_UpdateGuildCrossHurt_Request = null;
    /// <summary>
    /// Tags 710 and 711 hold the UpdateGuildCrossHurt pair. The setter stores the reference it is
    /// given, so any change made to that object before serialization shows up in the bytes written.
    /// </summary>
    [ProtoMember(710, IsRequired = false, Name = @"m_stWorld_UpdateGuildCrossHurt_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_UpdateGuildCrossHurt_Request m_stWorld_UpdateGuildCrossHurt_Request
    {
      get { return _m_stWorld_UpdateGuildCrossHurt_Request; }
      set { _m_stWorld_UpdateGuildCrossHurt_Request = value; }
    }

    private World_UpdateGuildCrossHurt_Response _m_stWorld_UpdateGuildCrossHurt_Response = null;
    [ProtoMember(711, IsRequired = false, Name = @"m_stWorld_UpdateGuildCrossHurt_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_UpdateGuildCrossHurt_Response m_stWorld_UpdateGuildCrossHurt_Response
    {
      get { return _m_stWorld_UpdateGuildCrossHurt_Response; }
      set { _m_stWorld_UpdateGuildCrossHurt_Response = value; }
    }

    private World_CreateGuildBooty_Request _m_stWorld_CreateGuildBooty_Request = null;
    /// <summary>
    /// Tags 712 and 713 hold the CreateGuildBooty pair. The encoded length prefix depends only on
    /// the nested object's own contents, and an empty but non-null object still writes a key
    /// followed by a zero length.
    /// </summary>
    [ProtoMember(712, IsRequired = false, Name = @"m_stWorld_CreateGuildBooty_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_CreateGuildBooty_Request m_stWorld_CreateGuildBooty_Request
    {
      get { return _m_stWorld_CreateGuildBooty_Request; }
      set { _m_stWorld_CreateGuildBooty_Request = value; }
    }

    private World_CreateGuildBooty_Response _m_stWorld_CreateGuildBooty_Response = null;
    [ProtoMember(713, IsRequired = false, Name = @"m_stWorld_CreateGuildBooty_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_CreateGuildBooty_Response m_stWorld_CreateGuildBooty_Response
    {
      get { return _m_stWorld_CreateGuildBooty_Response; }
      set { _m_stWorld_CreateGuildBooty_Response = value; }
    }

    private World_ClearGuildCrossRank_Request _m_stWorld_ClearGuildCrossRank_Request = null;
    /// <summary>
    /// Tags 714 and 715 hold the ClearGuildCrossRank pair. A null in either slot writes nothing at
    /// all, which is different on the wire from assigning an empty object.
    /// </summary>
    [ProtoMember(714, IsRequired = false, Name = @"m_stWorld_ClearGuildCrossRank_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_ClearGuildCrossRank_Request m_stWorld_ClearGuildCrossRank_Request
    {
      get { return _m_stWorld_ClearGuildCrossRank_Request; }
      set { _m_stWorld_ClearGuildCrossRank_Request = value; }
    }

    private World_ClearGuildCrossRank_Response _m_stWorld_ClearGuildCrossRank_Response = null;
    [ProtoMember(715, IsRequired = false, Name = @"m_stWorld_ClearGuildCrossRank_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_ClearGuildCrossRank_Response m_stWorld_ClearGuildCrossRank_Response
    {
      get { return _m_stWorld_ClearGuildCrossRank_Response; }
      set { _m_stWorld_ClearGuildCrossRank_Response = value; }
    }

    private World_DeleteGuildAuction_Request _m_stWorld_DeleteGuildAuction_Request = null;
    /// <summary>
    /// Tags 716 and 717 hold the DeleteGuildAuction pair. Like every property here, it has no side
    /// effects beyond storing or returning the field.
    /// </summary>
    [ProtoMember(716, IsRequired = false, Name = @"m_stWorld_DeleteGuildAuction_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_DeleteGuildAuction_Request m_stWorld_DeleteGuildAuction_Request
    {
      get { return _m_stWorld_DeleteGuildAuction_Request; }
      set { _m_stWorld_DeleteGuildAuction_Request = value; }
    }

    private World_DeleteGuildAuction_Response _m_stWorld_DeleteGuildAuction_Response = null;
    [ProtoMember(717, IsRequired = false, Name = @"m_stWorld_DeleteGuildAuction_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_DeleteGuildAuction_Response m_stWorld_DeleteGuildAuction_Response
    {
      get { return _m_stWorld_DeleteGuildAuction_Response; }
      set { _m_stWorld_DeleteGuildAuction_Response = value; }
    }

    private World_UpdateGuildBooty_Request _m_stWorld_UpdateGuildBooty_Request = null;
    /// <summary>
    /// Tags 718 and 719 hold the UpdateGuildBooty pair. Changing either number breaks agreement
    /// with any peer that still decodes 718 or 719 as these types.
    /// </summary>
    [ProtoMember(718, IsRequired = false, Name = @"m_stWorld_UpdateGuildBooty_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_UpdateGuildBooty_Request m_stWorld_UpdateGuildBooty_Request
    {
      get { return _m_stWorld_UpdateGuildBooty_Request; }
      set { _m_stWorld_UpdateGuildBooty_Request = value; }
    }

    private World_UpdateGuildBooty_Response _m_stWorld_UpdateGuildBooty_Response = null;
    [ProtoMember(719, IsRequired = false, Name = @"m_stWorld_UpdateGuildBooty_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_UpdateGuildBooty_Response m_stWorld_UpdateGuildBooty_Response
    {
      get { return _m_stWorld_UpdateGuildBooty_Response; }
      set { _m_stWorld_UpdateGuildBooty_Response = value; }
    }

    private World_DeleteGuildCross_Request _m_stWorld_DeleteGuildCross_Request = null;
    /// <summary>
    /// Tag 720 ends this run of World_ slots and is followed by a Zone_ slot at 721. Tags are not
    /// grouped by prefix, so a search for all slots of one prefix must cover the whole range 692 to
    /// 754.
    /// </summary>
    [ProtoMember(720, IsRequired = false, Name = @"m_stWorld_DeleteGuildCross_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_DeleteGuildCross_Request m_stWorld_DeleteGuildCross_Request
    {
      get { return _m_stWorld_DeleteGuildCross_Request; }
      set { _m_stWorld_DeleteGuildCross_Request = value; }
    }

    private Zone_InvateTreasure_Notify _m_stZone_InvateTreasure_Notify = null;
    /// <summary>
    /// The property, field and Name string at tag 721 all use the same spelling. Keep the Name
    /// string in step with the property for schema text generated from the type; the binary format
    /// relies on 721 alone.
    /// </summary>
    [ProtoMember(721, IsRequired = false, Name = @"m_stZone_InvateTreasure_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_InvateTreasure_Notify m_stZone_InvateTreasure_Notify
    {
      get { return _m_stZone_InvateTreasure_Notify; }
      set { _m_stZone_InvateTreasure_Notify = value; }
    }

    private Z2C_CreateRoom_Request _m_stZ2C_CreateRoom_Request = null;
    /// <summary>
    /// Tags 722 and 723 pair a Z2C_ request with a C2Z_ response. The prefixes differ, but both
    /// slots belong to this same body and are encoded identically.
    /// </summary>
    [ProtoMember(722, IsRequired = false, Name = @"m_stZ2C_CreateRoom_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Z2C_CreateRoom_Request m_stZ2C_CreateRoom_Request
    {
      get { return _m_stZ2C_CreateRoom_Request; }
      set { _m_stZ2C_CreateRoom_Request = value; }
    }

    private C2Z_CreateRoom_Response _m_stC2Z_CreateRoom_Response = null;
    [ProtoMember(723, IsRequired = false, Name = @"m_stC2Z_CreateRoom_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public C2Z_CreateRoom_Response m_stC2Z_CreateRoom_Response
    {
      get { return _m_stC2Z_CreateRoom_Response; }
      set { _m_stC2Z_CreateRoom_Response = value; }
    }

    private Zone_CheckTreasure_Request _m_stZone_CheckTreasure_Request = null;
    /// <summary>
    /// Tags 724 and 725 hold the CheckTreasure pair. A decoder that meets an unknown number near
    /// this range does not fill either slot from it, because each slot responds only to its own
    /// tag.
    /// </summary>
    [ProtoMember(724, IsRequired = false, Name = @"m_stZone_CheckTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_CheckTreasure_Request m_stZone_CheckTreasure_Request
    {
      get { return _m_stZone_CheckTreasure_Request; }
      set { _m_stZone_CheckTreasure_Request = value; }
    }

    private Zone_CheckTreasure_Response _m_stZone_CheckTreasure_Response = null;
    [ProtoMember(725, IsRequired = false, Name = @"m_stZone_CheckTreasure_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_CheckTreasure_Response m_stZone_CheckTreasure_Response
    {
      get { return _m_stZone_CheckTreasure_Response; }
      set { _m_stZone_CheckTreasure_Response = value; }
    }

    private Zone_ChangeTreasureState_Notify _m_stZone_ChangeTreasureState_Notify = null;
    /// <summary>
    /// Tag 726 is a notify slot. Its key is (726 &lt;&lt; 3) | 2 = 5810, and the nested payload
    /// follows as a varint length and then the message bytes.
    /// </summary>
    [ProtoMember(726, IsRequired = false, Name = @"m_stZone_ChangeTreasureState_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_ChangeTreasureState_Notify m_stZone_ChangeTreasureState_Notify
    {
      get { return _m_stZone_ChangeTreasureState_Notify; }
      set { _m_stZone_ChangeTreasureState_Notify = value; }
    }

    private Zone_Guild_ShopBuy_Request _m_stZone_Guild_ShopBuy_Request = null;
    /// <summary>
    /// Tags 727 and 728 hold the Guild_ShopBuy pair. A null response after decoding means the
    /// sender did not include field 728, not that it sent an empty result.
    /// </summary>
    [ProtoMember(727, IsRequired = false, Name = @"m_stZone_Guild_ShopBuy_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_Guild_ShopBuy_Request m_stZone_Guild_ShopBuy_Request
    {
      get { return _m_stZone_Guild_ShopBuy_Request; }
      set { _m_stZone_Guild_ShopBuy_Request = value; }
    }

    private Zone_Guild_ShopBuy_Response _m_stZone_Guild_ShopBuy_Response = null;
    [ProtoMember(728, IsRequired = false, Name = @"m_stZone_Guild_ShopBuy_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_Guild_ShopBuy_Response m_stZone_Guild_ShopBuy_Response
    {
      get { return _m_stZone_Guild_ShopBuy_Response; }
      set { _m_stZone_Guild_ShopBuy_Response = value; }
    }

    private Zone_Guild_ShopRefresh_Request _m_stZone_Guild_ShopRefresh_Request = null;
    /// <summary>
    /// Tag 729 carries a ShopRefresh request, and tag 730 starts the ShopLoad exchange. Tags are
    /// handled one at a time when decoding, so this adjacency means nothing on the wire.
    /// </summary>
    [ProtoMember(729, IsRequired = false, Name = @"m_stZone_Guild_ShopRefresh_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_Guild_ShopRefresh_Request m_stZone_Guild_ShopRefresh_Request
    {
      get { return _m_stZone_Guild_ShopRefresh_Request; }
      set { _m_stZone_Guild_ShopRefresh_Request = value; }
    }

    private Zone_Guild_ShopLoad_Request _m_stZone_Guild_ShopLoad_Request = null;
    [ProtoMember(730, IsRequired = false, Name = @"m_stZone_Guild_ShopLoad_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_Guild_ShopLoad_Request m_stZone_Guild_ShopLoad_Request
    {
      get { return _m_stZone_Guild_ShopLoad_Request; }
      set { _m_stZone_Guild_ShopLoad_Request = value; }
    }

    private Zone_Guild_ShopLoad_Response _m_stZone_Guild_ShopLoad_Response = null;
    /// <summary>
    /// Tag 731 is the ShopLoad response answering tag 730. The two are independent optional members
    /// with no enforced pairing.
    /// </summary>
    [ProtoMember(731, IsRequired = false, Name = @"m_stZone_Guild_ShopLoad_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_Guild_ShopLoad_Response m_stZone_Guild_ShopLoad_Response
    {
      get { return _m_stZone_Guild_ShopLoad_Response; }
      set { _m_stZone_Guild_ShopLoad_Response = value; }
    }

    private Z2C_EnterRoom_Notify _m_stZ2C_EnterRoom_Notify = null;
    /// <summary>
    /// Tags 732 and 733 are two Z2C_ notify slots. Assigning both in one body writes them in tag
    /// order, 732 and then 733, when protobuf-net serializes members by number.
    /// </summary>
    [ProtoMember(732, IsRequired = false, Name = @"m_stZ2C_EnterRoom_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Z2C_EnterRoom_Notify m_stZ2C_EnterRoom_Notify
    {
      get { return _m_stZ2C_EnterRoom_Notify; }
      set { _m_stZ2C_EnterRoom_Notify = value; }
    }

    private Z2C_ChangeFightValue_Notify _m_stZ2C_ChangeFightValue_Notify = null;
    [ProtoMember(733, IsRequired = false, Name = @"m_stZ2C_ChangeFightValue_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Z2C_ChangeFightValue_Notify m_stZ2C_ChangeFightValue_Notify
    {
      get { return _m_stZ2C_ChangeFightValue_Notify; }
      set { _m_stZ2C_ChangeFightValue_Notify = value; }
    }

    private Z2C_SearchTreasure_Request _m_stZ2C_SearchTreasure_Request = null;
    /// <summary>
    /// Tags 734 and 735 pair a Z2C_ SearchTreasure request with a C2Z_ response. The setter keeps
    /// no history, so a second assignment replaces the first.
    /// </summary>
    [ProtoMember(734, IsRequired = false, Name = @"m_stZ2C_SearchTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Z2C_SearchTreasure_Request m_stZ2C_SearchTreasure_Request
    {
      get { return _m_stZ2C_SearchTreasure_Request; }
      set { _m_stZ2C_SearchTreasure_Request = value; }
    }

    private C2Z_SearchTreasure_Response _m_stC2Z_SearchTreasure_Response = null;
    [ProtoMember(735, IsRequired = false, Name = @"m_stC2Z_SearchTreasure_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public C2Z_SearchTreasure_Response m_stC2Z_SearchTreasure_Response
    {
      get { return _m_stC2Z_SearchTreasure_Response; }
      set { _m_stC2Z_SearchTreasure_Response = value; }
    }

    private Z2C_BeRobTreasure_Notify _m_stZ2C_BeRobTreasure_Notify = null;
    /// <summary>
    /// Tags 736 and 737 are notify slots whose prefixes mirror each other. Setting one neither sets
    /// nor clears the other.
    /// </summary>
    [ProtoMember(736, IsRequired = false, Name = @"m_stZ2C_BeRobTreasure_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Z2C_BeRobTreasure_Notify m_stZ2C_BeRobTreasure_Notify
    {
      get { return _m_stZ2C_BeRobTreasure_Notify; }
      set { _m_stZ2C_BeRobTreasure_Notify = value; }
    }

    private C2Z_TreasureBeRob_Notify _m_stC2Z_TreasureBeRob_Notify = null;
    [ProtoMember(737, IsRequired = false, Name = @"m_stC2Z_TreasureBeRob_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public C2Z_TreasureBeRob_Notify m_stC2Z_TreasureBeRob_Notify
    {
      get { return _m_stC2Z_TreasureBeRob_Notify; }
      set { _m_stC2Z_TreasureBeRob_Notify = value; }
    }

    private RegAuth_FetchServerList_Request _m_stRegAuth_FetchServerList_Request = null;
    /// <summary>
    /// Tags 738 and 739 place the RegAuth_ FetchServerList pair in the same body as the game slots.
    /// Any code that compiles CSMsgBody therefore also needs these types, even if it never handles
    /// them.
    /// </summary>
    [ProtoMember(738, IsRequired = false, Name = @"m_stRegAuth_FetchServerList_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public RegAuth_FetchServerList_Request m_stRegAuth_FetchServerList_Request
    {
      get { return _m_stRegAuth_FetchServerList_Request; }
      set { _m_stRegAuth_FetchServerList_Request = value; }
    }

    private RegAuth_FetchServerList_Response _m_stRegAuth_FetchServerList_Response = null;
    [ProtoMember(739, IsRequired = false, Name = @"m_stRegAuth_FetchServerList_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public RegAuth_FetchServerList_Response m_stRegAuth_FetchServerList_Response
    {
      // Getter for tag 739. It returns null until a response is assigned or decoded from the
      // stream.
      get { return _m_stRegAuth_FetchServerList_Response; }
      set { _m_stRegAuth_FetchServerList_Response = value; }
    }

    private Zone_ImpeachGuildPresident_Request _m_stZone_ImpeachGuildPresident_Request = null;
    /// <summary>
    /// Tags 740 and 741 hold the ImpeachGuildPresident pair. No setter checks its value against the
    /// other slots, so ruling out conflicting combinations is left to callers.
    /// </summary>
    [ProtoMember(740, IsRequired = false, Name = @"m_stZone_ImpeachGuildPresident_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_ImpeachGuildPresident_Request m_stZone_ImpeachGuildPresident_Request
    {
      get { return _m_stZone_ImpeachGuildPresident_Request; }
      set { _m_stZone_ImpeachGuildPresident_Request = value; }
    }

    private Zone_ImpeachGuildPresident_Response _m_stZone_ImpeachGuildPresident_Response = null;
    [ProtoMember(741, IsRequired = false, Name = @"m_stZone_ImpeachGuildPresident_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_ImpeachGuildPresident_Response m_stZone_ImpeachGuildPresident_Response
    {
      get { return _m_stZone_ImpeachGuildPresident_Response; }
      set { _m_stZone_ImpeachGuildPresident_Response = value; }
    }

    private Zone_GuildAuctionRecord_Request _m_stZone_GuildAuctionRecord_Request = null;
    /// <summary>
    /// Tags 742 and 743 hold the GuildAuctionRecord pair. As optional members, decoding leaves them
    /// null when the stream omits them and does not throw.
    /// </summary>
    [ProtoMember(742, IsRequired = false, Name = @"m_stZone_GuildAuctionRecord_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildAuctionRecord_Request m_stZone_GuildAuctionRecord_Request
    {
      get { return _m_stZone_GuildAuctionRecord_Request; }
      set { _m_stZone_GuildAuctionRecord_Request = value; }
    }

    private Zone_GuildAuctionRecord_Response _m_stZone_GuildAuctionRecord_Response = null;
    [ProtoMember(743, IsRequired = false, Name = @"m_stZone_GuildAuctionRecord_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildAuctionRecord_Response m_stZone_GuildAuctionRecord_Response
    {
      get { return _m_stZone_GuildAuctionRecord_Response; }
      set { _m_stZone_GuildAuctionRecord_Response = value; }
    }

    private Zone_GuildKickOut_Notify _m_stZone_GuildKickOut_Notify = null;
    /// <summary>
    /// Tag 744 holds a GuildKickOut notify. As everywhere in this file, a null value writes no
    /// bytes, so an absent notify takes up no space.
    /// </summary>
    [ProtoMember(744, IsRequired = false, Name = @"m_stZone_GuildKickOut_Notify", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_GuildKickOut_Notify m_stZone_GuildKickOut_Notify
    {
      get { return _m_stZone_GuildKickOut_Notify; }
      set { _m_stZone_GuildKickOut_Notify = value; }
    }

    private World_CreateGuildBootyRecord_Request _m_stWorld_CreateGuildBootyRecord_Request = null;
    /// <summary>
    /// Tag 745 holds a World_ CreateGuildBootyRecord request. It uses the same two-byte key size as
    /// its neighbours: (745 &lt;&lt; 3) | 2 = 5962.
    /// </summary>
    [ProtoMember(745, IsRequired = false, Name = @"m_stWorld_CreateGuildBootyRecord_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_CreateGuildBootyRecord_Request m_stWorld_CreateGuildBootyRecord_Request
    {
      get { return _m_stWorld_CreateGuildBootyRecord_Request; }
      set { _m_stWorld_CreateGuildBootyRecord_Request = value; }
    }

    private World_FetchGuildBootyRecord_Request _m_stWorld_FetchGuildBootyRecord_Request = null;
    /// <summary>
    /// Tags 746 and 747 hold the FetchGuildBootyRecord pair. The response getter returns null when
    /// field 747 was not in the decoded stream.
    /// </summary>
    [ProtoMember(746, IsRequired = false, Name = @"m_stWorld_FetchGuildBootyRecord_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_FetchGuildBootyRecord_Request m_stWorld_FetchGuildBootyRecord_Request
    {
      get { return _m_stWorld_FetchGuildBootyRecord_Request; }
      set { _m_stWorld_FetchGuildBootyRecord_Request = value; }
    }

    private World_FetchGuildBootyRecord_Response _m_stWorld_FetchGuildBootyRecord_Response = null;
    [ProtoMember(747, IsRequired = false, Name = @"m_stWorld_FetchGuildBootyRecord_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_FetchGuildBootyRecord_Response m_stWorld_FetchGuildBootyRecord_Response
    {
      get { return _m_stWorld_FetchGuildBootyRecord_Response; }
      set { _m_stWorld_FetchGuildBootyRecord_Response = value; }
    }

    private World_FetchAllTreasure_Request _m_stWorld_FetchAllTreasure_Request = null;
    /// <summary>
    /// Tags 748 and 749 hold the FetchAllTreasure pair. Field 750 below carries an
    /// UpdateAllTreasure request and shares no state with these two slots.
    /// </summary>
    [ProtoMember(748, IsRequired = false, Name = @"m_stWorld_FetchAllTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_FetchAllTreasure_Request m_stWorld_FetchAllTreasure_Request
    {
      get { return _m_stWorld_FetchAllTreasure_Request; }
      set { _m_stWorld_FetchAllTreasure_Request = value; }
    }

    private World_FetchAllTreasure_Response _m_stWorld_FetchAllTreasure_Response = null;
    [ProtoMember(749, IsRequired = false, Name = @"m_stWorld_FetchAllTreasure_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_FetchAllTreasure_Response m_stWorld_FetchAllTreasure_Response
    {
      get { return _m_stWorld_FetchAllTreasure_Response; }
      set { _m_stWorld_FetchAllTreasure_Response = value; }
    }

    private World_UpdateAllTreasure_Request _m_stWorld_UpdateAllTreasure_Request = null;
    [ProtoMember(750, IsRequired = false, Name = @"m_stWorld_UpdateAllTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_UpdateAllTreasure_Request m_stWorld_UpdateAllTreasure_Request
    {
      get { return _m_stWorld_UpdateAllTreasure_Request; }
      set { _m_stWorld_UpdateAllTreasure_Request = value; }
    }

    private World_FetchPlayerTreasure_Request _m_stWorld_FetchPlayerTreasure_Request = null;
    /// <summary>
    /// Tags 751 and 752 hold the FetchPlayerTreasure pair. Field 753 below holds the
    /// UpdatePlayerTreasure request in its own separate backing field.
    /// </summary>
    [ProtoMember(751, IsRequired = false, Name = @"m_stWorld_FetchPlayerTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_FetchPlayerTreasure_Request m_stWorld_FetchPlayerTreasure_Request
    {
      get { return _m_stWorld_FetchPlayerTreasure_Request; }
      set { _m_stWorld_FetchPlayerTreasure_Request = value; }
    }

    private World_FetchPlayerTreasure_Response _m_stWorld_FetchPlayerTreasure_Response = null;
    [ProtoMember(752, IsRequired = false, Name = @"m_stWorld_FetchPlayerTreasure_Response", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_FetchPlayerTreasure_Response m_stWorld_FetchPlayerTreasure_Response
    {
      get { return _m_stWorld_FetchPlayerTreasure_Response; }
      set { _m_stWorld_FetchPlayerTreasure_Response = value; }
    }

    private World_UpdatePlayerTreasure_Request _m_stWorld_UpdatePlayerTreasure_Request = null;
    [ProtoMember(753, IsRequired = false, Name = @"m_stWorld_UpdatePlayerTreasure_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public World_UpdatePlayerTreasure_Request m_stWorld_UpdatePlayerTreasure_Request
    {
      get { return _m_stWorld_UpdatePlayerTreasure_Request; }
      set { _m_stWorld_UpdatePlayerTreasure_Request = value; }
    }

    /// <summary>
    /// Backing store for tag 754, the highest number in this file. Any new CSMsgBody slot needs a
    /// number not used here or in any other part of the partial class, because protobuf-net rejects
    /// a type model with duplicate field numbers.
    /// </summary>
    private Zone_ExchangeTrinket_Request _m_stZone_ExchangeTrinket_Request = null;
    /// <summary>
    /// Tag 754 gives the key (754 &lt;&lt; 3) | 2 = 6034, written as the varint bytes 0x92 0x2F. It
    /// is still a two-byte key, well below 2047, the largest field number with a two-byte key.
    /// </summary>
    [ProtoMember(754, IsRequired = false, Name = @"m_stZone_ExchangeTrinket_Request", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public Zone_ExchangeTrinket_Request m_stZone_ExchangeTrinket_Request
    {
      // Pass-through getter like all the others. A null result means no ExchangeTrinket request
      // was assigned or decoded in this body.
      get { return _m_stZone_ExchangeTrinket_Request; }
      set { _m_stZone_ExchangeTrinket_Request = value; }
    }
  }
}
