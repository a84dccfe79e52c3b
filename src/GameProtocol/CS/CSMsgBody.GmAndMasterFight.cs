/*
 * Declares one piece of the CSMsgBody protobuf message: sixty-five optional sub-message slots with
 * tags 409 through 473, each exposed as a property that reads and writes its own
 * underscore-prefixed field. protobuf-net finds the slots through their ProtoMember attributes. On
 * serialization, each slot holding a non-null value is written as a length-prefixed embedded
 * message under its tag. On reading, each tag found is decoded back into the matching property.
 * Nothing here links one slot to another, checks which slots are set, or imposes an order of
 * calls, so any combination of slots can travel in one body.
 */
namespace GameProtocol.CS
{
    public partial class CSMsgBody : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only the number 409 is encoded, and the Name string plays no part in the binary form.
        /// Tag 409 with the length-delimited wire type 2 gives the field key 409 × 8 + 2 = 3274,
        /// written as the varint bytes 0xCA 0x19. Every tag from 409 to 473 keeps its key below
        /// 16384, so each key here costs two bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(409, IsRequired = false, Name = @"m_stZone_UserInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_UserInfo_Request m_stZone_UserInfo_Request
        {
            // The getter only returns the field and creates nothing lazily, so reading this
            // property never allocates a message or makes tag 409 appear in the output.
            get { return _m_stZone_UserInfo_Request; }
            // Plain assignment with no check or event. Storing null empties the slot, and
            // protobuf-net then writes nothing for tag 409 on the next serialization.
            set { _m_stZone_UserInfo_Request = value; }
        }
        /// <summary>
        /// IsRequired = false keeps tag 410 optional, so a body without it still decodes and this
        /// property is left as it was. DefaultValue(null) records null as the member's default,
        /// which matches what an absent tag amounts to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(410, IsRequired = false, Name = @"m_stZone_GMFetchRole_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GMFetchRole_Request m_stZone_GMFetchRole_Request
        {
            get { return _m_stZone_GMFetchRole_Request; }
            set { _m_stZone_GMFetchRole_Request = value; }
        }
        /// <summary>
        /// Tags 411 and 412 hold a request type and its response type as two separate slots.
        /// Neither setter clears the other, so one body can carry either, both or neither.
        /// </summary>
        [global::ProtoBuf.ProtoMember(411, IsRequired = false, Name = @"m_stZone_CommondGM_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CommondGM_Request m_stZone_CommondGM_Request
        {
            get { return _m_stZone_CommondGM_Request; }
            set { _m_stZone_CommondGM_Request = value; }
        }
        /// <summary>
        /// protobuf-net writes the child's encoded length before the child's bytes, so the size of
        /// the Zone_CommondGM_Response sets the size of that prefix. For example, a 100-byte child
        /// needs one length byte and a 200-byte child needs two, because 127 is the largest
        /// one-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(412, IsRequired = false, Name = @"m_stZone_CommondGM_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CommondGM_Response m_stZone_CommondGM_Response
        {
            get { return _m_stZone_CommondGM_Response; }
            set { _m_stZone_CommondGM_Response = value; }
        }
        /// <summary>
        /// DataFormat.Default on a sub-message type means an embedded message, written as key,
        /// length, then bytes. A reader that does not know the type under tag 413 can still skip it
        /// whole by reading the length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(413, IsRequired = false, Name = @"m_stWorld_GMFetchRoleInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMFetchRoleInfo_Request m_stWorld_GMFetchRoleInfo_Request
        {
            get { return _m_stWorld_GMFetchRoleInfo_Request; }
            set { _m_stWorld_GMFetchRoleInfo_Request = value; }
        }
        /// <summary>
        /// protobuf-net writes fields in tag order, not declaration order. Tag 414 therefore goes
        /// out after 413 and before 415, however these properties are arranged in the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(414, IsRequired = false, Name = @"m_stWorld_GMFetchRoleInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMFetchRoleInfo_Response m_stWorld_GMFetchRoleInfo_Response
        {
            get { return _m_stWorld_GMFetchRoleInfo_Response; }
            set { _m_stWorld_GMFetchRoleInfo_Response = value; }
        }
        /// <summary>
        /// This response sits at tag 415, while its request type sits at 410 with other members in
        /// between. Peers match slots by number alone, so moving this property within the class
        /// changes nothing on the wire, but renumbering it does.
        /// </summary>
        [global::ProtoBuf.ProtoMember(415, IsRequired = false, Name = @"m_stZone_GMFetchRole_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GMFetchRole_Response m_stZone_GMFetchRole_Response
        {
            get { return _m_stZone_GMFetchRole_Response; }
            set { _m_stZone_GMFetchRole_Response = value; }
        }
        /// <summary>
        /// If tag 416 appears twice in one stream, protobuf merges the second embedded message into
        /// the first instead of replacing it. The decoded value then combines fields from both
        /// occurrences.
        /// </summary>
        [global::ProtoBuf.ProtoMember(416, IsRequired = false, Name = @"m_stRegAuth_GMServer_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RegAuth_GMServer_Notify m_stRegAuth_GMServer_Notify
        {
            get { return _m_stRegAuth_GMServer_Notify; }
            set { _m_stRegAuth_GMServer_Notify = value; }
        }
        /// <summary>
        /// Renumbering tag 417, or giving another member the same number, changes which property an
        /// encoded body lands in. Every peer that encodes or decodes these bodies has to use the
        /// same tag numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(417, IsRequired = false, Name = @"m_stRegAuth_AddWhite_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RegAuth_AddWhite_Request m_stRegAuth_AddWhite_Request
        {
            get { return _m_stRegAuth_AddWhite_Request; }
            set { _m_stRegAuth_AddWhite_Request = value; }
        }
        /// <summary>
        /// The setters only overwrite their own slot. A CSMsgBody that is reused for a second
        /// message still carries whatever earlier slots, such as this one at tag 418, held. Assign
        /// null to those slots before sending again.
        /// </summary>
        [global::ProtoBuf.ProtoMember(418, IsRequired = false, Name = @"m_stZone_ChargeToClient_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ChargeToClient_Notify m_stZone_ChargeToClient_Notify
        {
            get { return _m_stZone_ChargeToClient_Notify; }
            set { _m_stZone_ChargeToClient_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(419, IsRequired = false, Name = @"m_stZone_FreshMasterFightList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FreshMasterFightList_Response m_stZone_FreshMasterFightList_Response
        {
            get { return _m_stZone_FreshMasterFightList_Response; }
            set { _m_stZone_FreshMasterFightList_Response = value; }
        }
        /// <summary>
        /// Protobuf field numbers run from 1 to 536,870,911, with 19000 to 19999 reserved, so tags
        /// in the 400s such as 420 sit well inside the legal range. Numbers below 16 would need
        /// only a one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(420, IsRequired = false, Name = @"m_stZone_MasterTenList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterTenList_Response m_stZone_MasterTenList_Response
        {
            get { return _m_stZone_MasterTenList_Response; }
            set { _m_stZone_MasterTenList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(421, IsRequired = false, Name = @"m_stZone_MasterRevengeList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterRevengeList_Response m_stZone_MasterRevengeList_Response
        {
            get { return _m_stZone_MasterRevengeList_Response; }
            set { _m_stZone_MasterRevengeList_Response = value; }
        }
        /// <summary>
        /// The request and response for this action sit on adjacent tags 422 and 423, but they are
        /// independent members. Decoding one never fills or clears the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(422, IsRequired = false, Name = @"m_stZone_MasterStore_Buy_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterStore_Buy_Request m_stZone_MasterStore_Buy_Request
        {
            get { return _m_stZone_MasterStore_Buy_Request; }
            set { _m_stZone_MasterStore_Buy_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(423, IsRequired = false, Name = @"m_stZone_MasterStore_Buy_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterStore_Buy_Response m_stZone_MasterStore_Buy_Response
        {
            get { return _m_stZone_MasterStore_Buy_Response; }
            set { _m_stZone_MasterStore_Buy_Response = value; }
        }
        /// <summary>
        /// Tags 424 to 427 form two request and response pairs. Each of the four is written only
        /// when its own property is non-null, so a body carrying just the 424 request adds no bytes
        /// for the other three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(424, IsRequired = false, Name = @"m_stZone_MasterFightSomeOne_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterFightSomeOne_Request m_stZone_MasterFightSomeOne_Request
        {
            get { return _m_stZone_MasterFightSomeOne_Request; }
            set { _m_stZone_MasterFightSomeOne_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(425, IsRequired = false, Name = @"m_stZone_MasterFightSomeOne_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterFightSomeOne_Response m_stZone_MasterFightSomeOne_Response
        {
            get { return _m_stZone_MasterFightSomeOne_Response; }
            set { _m_stZone_MasterFightSomeOne_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(426, IsRequired = false, Name = @"m_stZone_MasterFinFight_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterFinFight_Request m_stZone_MasterFinFight_Request
        {
            get { return _m_stZone_MasterFinFight_Request; }
            set { _m_stZone_MasterFinFight_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(427, IsRequired = false, Name = @"m_stZone_MasterFinFight_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_MasterFinFight_Response m_stZone_MasterFinFight_Response
        {
            get { return _m_stZone_MasterFinFight_Response; }
            set { _m_stZone_MasterFinFight_Response = value; }
        }
        /// <summary>
        /// The request at tag 428 is followed by two distinct response types:
        /// World_GMFetchPve_Response at 429 and Zone_GMFetchPve_Response at 430. Because they are
        /// separate members, setting one leaves the other as it was.
        /// </summary>
        [global::ProtoBuf.ProtoMember(428, IsRequired = false, Name = @"m_stWorld_GMFetchPve_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMFetchPve_Request m_stWorld_GMFetchPve_Request
        {
            get { return _m_stWorld_GMFetchPve_Request; }
            set { _m_stWorld_GMFetchPve_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(429, IsRequired = false, Name = @"m_stWorld_GMFetchPve_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMFetchPve_Response m_stWorld_GMFetchPve_Response
        {
            get { return _m_stWorld_GMFetchPve_Response; }
            set { _m_stWorld_GMFetchPve_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(430, IsRequired = false, Name = @"m_stZone_GMFetchPve_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GMFetchPve_Response m_stZone_GMFetchPve_Response
        {
            get { return _m_stZone_GMFetchPve_Response; }
            set { _m_stZone_GMFetchPve_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(431, IsRequired = false, Name = @"m_stZone_BuySweepTimes_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuySweepTimes_Request m_stZone_BuySweepTimes_Request
        {
            get { return _m_stZone_BuySweepTimes_Request; }
            set { _m_stZone_BuySweepTimes_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(432, IsRequired = false, Name = @"m_stZone_BuySweepTimes_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuySweepTimes_Response m_stZone_BuySweepTimes_Response
        {
            // Neither accessor takes a lock. If one thread serializes the body while another
            // assigns this property, the output for tag 432 may hold either the old or the new
            // value.
            get { return _m_stZone_BuySweepTimes_Response; }
            set { _m_stZone_BuySweepTimes_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(433, IsRequired = false, Name = @"m_stWorld_FetchMasterFight_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchMasterFight_Request m_stWorld_FetchMasterFight_Request
        {
            get { return _m_stWorld_FetchMasterFight_Request; }
            set { _m_stWorld_FetchMasterFight_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(434, IsRequired = false, Name = @"m_stWorld_FetchMasterFight_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchMasterFight_Response m_stWorld_FetchMasterFight_Response
        {
            get { return _m_stWorld_FetchMasterFight_Response; }
            set { _m_stWorld_FetchMasterFight_Response = value; }
        }
        /// <summary>
        /// A non-null slot costs three bytes even when its child has no fields set: two bytes for
        /// the key of tag 435 and one for the zero length. Only null leaves the slot out entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(435, IsRequired = false, Name = @"m_stWorld_UpdateMasterFight_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateMasterFight_Request m_stWorld_UpdateMasterFight_Request
        {
            get { return _m_stWorld_UpdateMasterFight_Request; }
            set { _m_stWorld_UpdateMasterFight_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(436, IsRequired = false, Name = @"m_stZone_BuyCrossTimes_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuyCrossTimes_Request m_stZone_BuyCrossTimes_Request
        {
            get { return _m_stZone_BuyCrossTimes_Request; }
            set { _m_stZone_BuyCrossTimes_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(437, IsRequired = false, Name = @"m_stZone_BuyCrossTimes_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuyCrossTimes_Response m_stZone_BuyCrossTimes_Response
        {
            get { return _m_stZone_BuyCrossTimes_Response; }
            set { _m_stZone_BuyCrossTimes_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(438, IsRequired = false, Name = @"m_stWorld_FetchWrestCompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchWrestCompose_Request m_stWorld_FetchWrestCompose_Request
        {
            get { return _m_stWorld_FetchWrestCompose_Request; }
            set { _m_stWorld_FetchWrestCompose_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(439, IsRequired = false, Name = @"m_stWorld_FetchWrestCompose_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchWrestCompose_Response m_stWorld_FetchWrestCompose_Response
        {
            get { return _m_stWorld_FetchWrestCompose_Response; }
            set { _m_stWorld_FetchWrestCompose_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(440, IsRequired = false, Name = @"m_stWorld_UpdateWrestCompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateWrestCompose_Request m_stWorld_UpdateWrestCompose_Request
        {
            get { return _m_stWorld_UpdateWrestCompose_Request; }
            set { _m_stWorld_UpdateWrestCompose_Request = value; }
        }
        /// <summary>
        /// This response type takes tag 441, while World_GMUpdateRoleBase_Request takes 452. Tag
        /// order says nothing about which message comes first in an exchange, and a peer decodes
        /// each by number alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(441, IsRequired = false, Name = @"m_stWorld_GMUpdateRoleBase_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdateRoleBase_Response m_stWorld_GMUpdateRoleBase_Response
        {
            get { return _m_stWorld_GMUpdateRoleBase_Response; }
            set { _m_stWorld_GMUpdateRoleBase_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(442, IsRequired = false, Name = @"m_stWorld_GMUpdateRoleItem_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdateRoleItem_Request m_stWorld_GMUpdateRoleItem_Request
        {
            get { return _m_stWorld_GMUpdateRoleItem_Request; }
            set { _m_stWorld_GMUpdateRoleItem_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(443, IsRequired = false, Name = @"m_stWorld_GMUpdateRoleItem_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdateRoleItem_Response m_stWorld_GMUpdateRoleItem_Response
        {
            get { return _m_stWorld_GMUpdateRoleItem_Response; }
            set { _m_stWorld_GMUpdateRoleItem_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(444, IsRequired = false, Name = @"m_stWorld_UpdateRoleStatuOpen_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateRoleStatuOpen_Request m_stWorld_UpdateRoleStatuOpen_Request
        {
            get { return _m_stWorld_UpdateRoleStatuOpen_Request; }
            set { _m_stWorld_UpdateRoleStatuOpen_Request = value; }
        }
        /// <summary>
        /// The request at 445 and its response at 447 are split by the
        /// Zone_GMSendBulletinBoard_Notify slot at 446. The numbers between them are taken, so any
        /// new related member needs a fresh, unused number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(445, IsRequired = false, Name = @"m_stWorld_UpdateHeroInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateHeroInfo_Request m_stWorld_UpdateHeroInfo_Request
        {
            get { return _m_stWorld_UpdateHeroInfo_Request; }
            set { _m_stWorld_UpdateHeroInfo_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(446, IsRequired = false, Name = @"m_stZone_GMSendBulletinBoard_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GMSendBulletinBoard_Notify m_stZone_GMSendBulletinBoard_Notify
        {
            get { return _m_stZone_GMSendBulletinBoard_Notify; }
            set { _m_stZone_GMSendBulletinBoard_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(447, IsRequired = false, Name = @"m_stWorld_UpdateHeroInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateHeroInfo_Response m_stWorld_UpdateHeroInfo_Response
        {
            get { return _m_stWorld_UpdateHeroInfo_Response; }
            set { _m_stWorld_UpdateHeroInfo_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(448, IsRequired = false, Name = @"m_stWorld_GMUpdatePinstance_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdatePinstance_Request m_stWorld_GMUpdatePinstance_Request
        {
            get { return _m_stWorld_GMUpdatePinstance_Request; }
            set { _m_stWorld_GMUpdatePinstance_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(449, IsRequired = false, Name = @"m_stWorld_GMUpdatePinstance_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdatePinstance_Response m_stWorld_GMUpdatePinstance_Response
        {
            get { return _m_stWorld_GMUpdatePinstance_Response; }
            set { _m_stWorld_GMUpdatePinstance_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(450, IsRequired = false, Name = @"m_stWorld_GMUpdateRoleStatu_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdateRoleStatu_Request m_stWorld_GMUpdateRoleStatu_Request
        {
            get { return _m_stWorld_GMUpdateRoleStatu_Request; }
            set { _m_stWorld_GMUpdateRoleStatu_Request = value; }
        }
        /// <summary>
        /// Tags 450 and 451 differ by one, so their field keys differ by eight: 450 × 8 + 2 = 3602
        /// and 451 × 8 + 2 = 3610. Both are two-byte varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(451, IsRequired = false, Name = @"m_stWorld_GMUpdateRoleStatu_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdateRoleStatu_Response m_stWorld_GMUpdateRoleStatu_Response
        {
            get { return _m_stWorld_GMUpdateRoleStatu_Response; }
            set { _m_stWorld_GMUpdateRoleStatu_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(452, IsRequired = false, Name = @"m_stWorld_GMUpdateRoleBase_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_GMUpdateRoleBase_Request m_stWorld_GMUpdateRoleBase_Request
        {
            get { return _m_stWorld_GMUpdateRoleBase_Request; }
            set { _m_stWorld_GMUpdateRoleBase_Request = value; }
        }
        /// <summary>
        /// Tags 453 to 457 hold five types whose names contain LoginBoard: one GM notify, one
        /// response and three further notifies. None of them is required, and any combination may
        /// be set together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(453, IsRequired = false, Name = @"m_stZone_GMLoginBoard_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GMLoginBoard_Notify m_stZone_GMLoginBoard_Notify
        {
            get { return _m_stZone_GMLoginBoard_Notify; }
            set { _m_stZone_GMLoginBoard_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(454, IsRequired = false, Name = @"m_stZone_LoginBoard_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_LoginBoard_Response m_stZone_LoginBoard_Response
        {
            get { return _m_stZone_LoginBoard_Response; }
            set { _m_stZone_LoginBoard_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(455, IsRequired = false, Name = @"m_stZone_UpdateLoginBoardToDB_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_UpdateLoginBoardToDB_Notify m_stZone_UpdateLoginBoardToDB_Notify
        {
            get { return _m_stZone_UpdateLoginBoardToDB_Notify; }
            set { _m_stZone_UpdateLoginBoardToDB_Notify = value; }
        }
        /// <summary>
        /// The types at 455 and 456 differ in name only by ToDB and fromDB, so they are easy to mix
        /// up. Each property is typed to its own class, and the compiler rejects an assignment of
        /// the wrong one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(456, IsRequired = false, Name = @"m_stZone_UpdateLoginBoardfromDB_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_UpdateLoginBoardfromDB_Notify m_stZone_UpdateLoginBoardfromDB_Notify
        {
            get { return _m_stZone_UpdateLoginBoardfromDB_Notify; }
            set { _m_stZone_UpdateLoginBoardfromDB_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(457, IsRequired = false, Name = @"m_stZone_LoginBoard_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_LoginBoard_Notify m_stZone_LoginBoard_Notify
        {
            get { return _m_stZone_LoginBoard_Notify; }
            set { _m_stZone_LoginBoard_Notify = value; }
        }
        /// <summary>
        /// A null here adds nothing to the encoded body, and a stored value adds the key for 458, a
        /// length prefix and the child's bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(458, IsRequired = false, Name = @"m_stZone_FightHistory_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FightHistory_Notify m_stZone_FightHistory_Notify
        {
            get { return _m_stZone_FightHistory_Notify; }
            set { _m_stZone_FightHistory_Notify = value; }
        }
        /// <summary>
        /// Tags 459 to 472 run as seven request and response pairs on consecutive tags, with each
        /// request on the odd number and its response on the even number after it. Tag 473 holds a
        /// request alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(459, IsRequired = false, Name = @"m_stZone_GuildList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildList_Request m_stZone_GuildList_Request
        {
            get { return _m_stZone_GuildList_Request; }
            set { _m_stZone_GuildList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(460, IsRequired = false, Name = @"m_stZone_GuildList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildList_Response m_stZone_GuildList_Response
        {
            get { return _m_stZone_GuildList_Response; }
            set { _m_stZone_GuildList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(461, IsRequired = false, Name = @"m_stZone_FetchGuildInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchGuildInfo_Request m_stZone_FetchGuildInfo_Request
        {
            get { return _m_stZone_FetchGuildInfo_Request; }
            set { _m_stZone_FetchGuildInfo_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(462, IsRequired = false, Name = @"m_stZone_FetchGuildInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchGuildInfo_Response m_stZone_FetchGuildInfo_Response
        {
            get { return _m_stZone_FetchGuildInfo_Response; }
            set { _m_stZone_FetchGuildInfo_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(463, IsRequired = false, Name = @"m_stZone_SearchGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_SearchGuild_Request m_stZone_SearchGuild_Request
        {
            get { return _m_stZone_SearchGuild_Request; }
            set { _m_stZone_SearchGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(464, IsRequired = false, Name = @"m_stZone_SearchGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_SearchGuild_Response m_stZone_SearchGuild_Response
        {
            get { return _m_stZone_SearchGuild_Response; }
            set { _m_stZone_SearchGuild_Response = value; }
        }
        /// <summary>
        /// As with the other pairs, serializing a body that holds only this request at 465 writes
        /// nothing for the response at 466. A body carrying both writes 465 first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(465, IsRequired = false, Name = @"m_stZone_CreateGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CreateGuild_Request m_stZone_CreateGuild_Request
        {
            get { return _m_stZone_CreateGuild_Request; }
            set { _m_stZone_CreateGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(466, IsRequired = false, Name = @"m_stZone_CreateGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CreateGuild_Response m_stZone_CreateGuild_Response
        {
            get { return _m_stZone_CreateGuild_Response; }
            set { _m_stZone_CreateGuild_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(467, IsRequired = false, Name = @"m_stZone_EditDeclaration_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_EditDeclaration_Request m_stZone_EditDeclaration_Request
        {
            get { return _m_stZone_EditDeclaration_Request; }
            set { _m_stZone_EditDeclaration_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(468, IsRequired = false, Name = @"m_stZone_EditDeclaration_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_EditDeclaration_Response m_stZone_EditDeclaration_Response
        {
            get { return _m_stZone_EditDeclaration_Response; }
            set { _m_stZone_EditDeclaration_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(469, IsRequired = false, Name = @"m_stZone_EditNotice_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_EditNotice_Request m_stZone_EditNotice_Request
        {
            get { return _m_stZone_EditNotice_Request; }
            set { _m_stZone_EditNotice_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(470, IsRequired = false, Name = @"m_stZone_EditNotice_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_EditNotice_Response m_stZone_EditNotice_Response
        {
            get { return _m_stZone_EditNotice_Response; }
            set { _m_stZone_EditNotice_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(471, IsRequired = false, Name = @"m_stZone_ApplyGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ApplyGuild_Request m_stZone_ApplyGuild_Request
        {
            get { return _m_stZone_ApplyGuild_Request; }
            set { _m_stZone_ApplyGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(472, IsRequired = false, Name = @"m_stZone_ApplyGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ApplyGuild_Response m_stZone_ApplyGuild_Response
        {
            get { return _m_stZone_ApplyGuild_Response; }
            set { _m_stZone_ApplyGuild_Response = value; }
        }
        /// <summary>
        /// Tag 473 is the highest number in this class. protobuf-net refuses to build a model when
        /// two members of one type share a tag, so a new slot needs a number not used anywhere in
        /// CSMsgBody.
        /// </summary>
        [global::ProtoBuf.ProtoMember(473, IsRequired = false, Name = @"m_stZone_DealGuildApply_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_DealGuildApply_Request m_stZone_DealGuildApply_Request
        {
            // The getter returns the field with no lazy creation, so reading this property never
            // makes tag 473 appear in the output.
            get { return _m_stZone_DealGuildApply_Request; }
            // Assigning here clears no other slot. A body can carry this request together with any
            // other members, and every non-null one is serialized.
            set { _m_stZone_DealGuildApply_Request = value; }
        }
    }
}
