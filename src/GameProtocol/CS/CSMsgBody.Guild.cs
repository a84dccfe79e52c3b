/*
 * Provides one optional payload slot on CSMsgBody for each of these request, response and notify
 * messages, each tied to its own protobuf-net field number from 474 to 558. Every property passes
 * straight through to a backing field: the getter returns what was stored, and the setter stores
 * what it is given, with no validation and no lazy creation. Serialization writes only the slots
 * that hold a non-null value. Deserialization fills only the slots whose field numbers appear in
 * the incoming bytes. Setting one slot never clears another, so the caller decides how many slots
 * a body carries, and a reader finds which slot arrived by testing each for null.
 */
using ProtoBuf;
using System.ComponentModel;
namespace GameProtocol.CS
{
    public partial class CSMsgBody : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field number 474 is this slot's identity on the wire. Renaming the property or the Name
        /// text leaves the encoded bytes unchanged, but changing 474 makes existing peers treat the
        /// payload as an unknown field. A nested message uses wire type 2, so the key is 474 × 8 +
        /// 2 = 3794, which encodes as the two varint bytes D2 1D.
        /// </summary>
        [global::ProtoBuf.ProtoMember(474, IsRequired = false, Name = @"m_stZone_DealGuildApply_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_DealGuildApply_Response m_stZone_DealGuildApply_Response
        {
            // The getter returns the stored value as is. A body decoded from bytes that lack field
            // 474 therefore yields null here, and code that dispatches on this slot must test for
            // null before reading its members.
            get { return _m_stZone_DealGuildApply_Response; }
            // Assigning null drops the slot from the next serialization, because protobuf-net
            // writes no field for a null member. The DefaultValue(null) attribute above agrees
            // with this, so null counts as the member's default.
            set { _m_stZone_DealGuildApply_Response = value; }
        }
        /// <summary>
        /// IsRequired = false, set the same way on every member here, means a missing field is not
        /// a decode error. A body may carry any subset of these slots, including none at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(475, IsRequired = false, Name = @"m_stZone_EditPosition_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_EditPosition_Request m_stZone_EditPosition_Request
        {
            // The getter hands back the same object that was stored, so any change made through
            // the returned reference before serialization is what gets written. No snapshot is
            // taken when the value is assigned.
            get { return _m_stZone_EditPosition_Request; }
            set { _m_stZone_EditPosition_Request = value; }
        }
        /// <summary>
        /// Fields 475 and 476 sit side by side, as most Request and Response pairs in this block
        /// do. The serializer only requires field numbers to be unique within CSMsgBody, so the
        /// adjacency is a matter of how the members are listed and is never checked.
        /// </summary>
        [global::ProtoBuf.ProtoMember(476, IsRequired = false, Name = @"m_stZone_EditPosition_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_EditPosition_Response m_stZone_EditPosition_Response
        {
            get { return _m_stZone_EditPosition_Response; }
            set { _m_stZone_EditPosition_Response = value; }
        }
        /// <summary>
        /// DataFormat.Default encodes this sub-message as a length-prefixed nested message. The
        /// payload's byte count is written before its bytes, which lets a reader that does not know
        /// field 477 skip the whole slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(477, IsRequired = false, Name = @"m_stZone_KickoutGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_KickoutGuild_Request m_stZone_KickoutGuild_Request
        {
            get { return _m_stZone_KickoutGuild_Request; }
            set { _m_stZone_KickoutGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(478, IsRequired = false, Name = @"m_stZone_KickoutGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_KickoutGuild_Response m_stZone_KickoutGuild_Response
        {
            get { return _m_stZone_KickoutGuild_Response; }
            set { _m_stZone_KickoutGuild_Response = value; }
        }
        /// <summary>
        /// From 474 to 507 the field number rises by one with each declared member, so a member's
        /// number can be found by counting from the first. QuitGuild_Request is the sixth member,
        /// so its number is 474 + 5 = 479.
        /// </summary>
        [global::ProtoBuf.ProtoMember(479, IsRequired = false, Name = @"m_stZone_QuitGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_QuitGuild_Request m_stZone_QuitGuild_Request
        {
            get { return _m_stZone_QuitGuild_Request; }
            set { _m_stZone_QuitGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(480, IsRequired = false, Name = @"m_stZone_QuitGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_QuitGuild_Response m_stZone_QuitGuild_Response
        {
            get { return _m_stZone_QuitGuild_Response; }
            set { _m_stZone_QuitGuild_Response = value; }
        }
        /// <summary>
        /// The setter does not check this value against anything else in the body. A
        /// TransferPresident request can be stored alongside any other slot, and both will be
        /// serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(481, IsRequired = false, Name = @"m_stZone_TransferPresident_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_TransferPresident_Request m_stZone_TransferPresident_Request
        {
            get { return _m_stZone_TransferPresident_Request; }
            set { _m_stZone_TransferPresident_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(482, IsRequired = false, Name = @"m_stZone_TransferPresident_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_TransferPresident_Response m_stZone_TransferPresident_Response
        {
            get { return _m_stZone_TransferPresident_Response; }
            set { _m_stZone_TransferPresident_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(483, IsRequired = false, Name = @"m_stZone_GuildWorship_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildWorship_Request m_stZone_GuildWorship_Request
        {
            // Reading this slot never creates a request object. A caller building an outgoing body
            // must assign a new instance before setting its fields; reading through the getter
            // first would dereference null.
            get { return _m_stZone_GuildWorship_Request; }
            set { _m_stZone_GuildWorship_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(484, IsRequired = false, Name = @"m_stZone_GuildWorship_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildWorship_Response m_stZone_GuildWorship_Response
        {
            get { return _m_stZone_GuildWorship_Response; }
            set { _m_stZone_GuildWorship_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(485, IsRequired = false, Name = @"m_stZone_GatherWorshipCoin_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GatherWorshipCoin_Request m_stZone_GatherWorshipCoin_Request
        {
            get { return _m_stZone_GatherWorshipCoin_Request; }
            set { _m_stZone_GatherWorshipCoin_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(486, IsRequired = false, Name = @"m_stZone_GatherWorshipCoin_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GatherWorshipCoin_Response m_stZone_GatherWorshipCoin_Response
        {
            get { return _m_stZone_GatherWorshipCoin_Response; }
            set { _m_stZone_GatherWorshipCoin_Response = value; }
        }
        /// <summary>
        /// The three Notify members at 487, 488 and 489 run consecutively, and none has a Request
        /// or Response with a neighbouring number. Pairs cannot be inferred from the numbering
        /// alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(487, IsRequired = false, Name = @"m_stZone_NewGuildEvent_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_NewGuildEvent_Notify m_stZone_NewGuildEvent_Notify
        {
            get { return _m_stZone_NewGuildEvent_Notify; }
            set { _m_stZone_NewGuildEvent_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(488, IsRequired = false, Name = @"m_stZone_NewGuildApply_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_NewGuildApply_Notify m_stZone_NewGuildApply_Notify
        {
            get { return _m_stZone_NewGuildApply_Notify; }
            set { _m_stZone_NewGuildApply_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(489, IsRequired = false, Name = @"m_stZone_GuildApproval_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildApproval_Notify m_stZone_GuildApproval_Notify
        {
            get { return _m_stZone_GuildApproval_Notify; }
            set { _m_stZone_GuildApproval_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(490, IsRequired = false, Name = @"m_stZone_CancelGuildApply_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CancelGuildApply_Request m_stZone_CancelGuildApply_Request
        {
            // Protobuf merge rules combine repeated occurrences of a nested-message field. If
            // field 490 appears twice in the incoming bytes, the two occurrences end up in one
            // object rather than the last one replacing the first.
            get { return _m_stZone_CancelGuildApply_Request; }
            set { _m_stZone_CancelGuildApply_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(491, IsRequired = false, Name = @"m_stZone_CancelGuildApply_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CancelGuildApply_Response m_stZone_CancelGuildApply_Response
        {
            get { return _m_stZone_CancelGuildApply_Response; }
            set { _m_stZone_CancelGuildApply_Response = value; }
        }
        /// <summary>
        /// CancelGuildApply takes three consecutive numbers: 490 for the request, 491 for the
        /// response and 492 for the notify. It is the only name in this block with all three kinds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(492, IsRequired = false, Name = @"m_stZone_CancelGuildApply_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CancelGuildApply_Notify m_stZone_CancelGuildApply_Notify
        {
            get { return _m_stZone_CancelGuildApply_Notify; }
            set { _m_stZone_CancelGuildApply_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(493, IsRequired = false, Name = @"m_stZone_GuildApplyList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildApplyList_Request m_stZone_GuildApplyList_Request
        {
            get { return _m_stZone_GuildApplyList_Request; }
            set { _m_stZone_GuildApplyList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(494, IsRequired = false, Name = @"m_stZone_GuildApplyList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildApplyList_Response m_stZone_GuildApplyList_Response
        {
            get { return _m_stZone_GuildApplyList_Response; }
            set { _m_stZone_GuildApplyList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(495, IsRequired = false, Name = @"m_stZone_GuildMemberList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildMemberList_Request m_stZone_GuildMemberList_Request
        {
            get { return _m_stZone_GuildMemberList_Request; }
            set { _m_stZone_GuildMemberList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(496, IsRequired = false, Name = @"m_stZone_GuildMemberList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GuildMemberList_Response m_stZone_GuildMemberList_Response
        {
            get { return _m_stZone_GuildMemberList_Response; }
            set { _m_stZone_GuildMemberList_Response = value; }
        }
        /// <summary>
        /// Zone_Guild_ApplyPlyList at 497/498 and Zone_GuildApplyList at 493/494 are separate types
        /// with separate field numbers. A payload stored in one slot is never read back from the
        /// other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(497, IsRequired = false, Name = @"m_stZone_Guild_ApplyPlyList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_ApplyPlyList_Request m_stZone_Guild_ApplyPlyList_Request
        {
            get { return _m_stZone_Guild_ApplyPlyList_Request; }
            set { _m_stZone_Guild_ApplyPlyList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(498, IsRequired = false, Name = @"m_stZone_Guild_ApplyPlyList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_ApplyPlyList_Response m_stZone_Guild_ApplyPlyList_Response
        {
            get { return _m_stZone_Guild_ApplyPlyList_Response; }
            set { _m_stZone_Guild_ApplyPlyList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(499, IsRequired = false, Name = @"m_stZone_WorshipInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_WorshipInfo_Request m_stZone_WorshipInfo_Request
        {
            get { return _m_stZone_WorshipInfo_Request; }
            set { _m_stZone_WorshipInfo_Request = value; }
        }
        /// <summary>
        /// Field 500 gives the key 500 × 8 + 2 = 4002, the varint bytes A2 1F. Every field number
        /// in this block lies between 16 and 2047, so each key costs exactly two bytes; only
        /// numbers 1 to 15 fit in one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(500, IsRequired = false, Name = @"m_stZone_WorshipInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_WorshipInfo_Response m_stZone_WorshipInfo_Response
        {
            get { return _m_stZone_WorshipInfo_Response; }
            set { _m_stZone_WorshipInfo_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(501, IsRequired = false, Name = @"m_stZone_Guild_Dismiss_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_Dismiss_Request m_stZone_Guild_Dismiss_Request
        {
            get { return _m_stZone_Guild_Dismiss_Request; }
            set { _m_stZone_Guild_Dismiss_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(502, IsRequired = false, Name = @"m_stZone_Guild_Dismiss_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_Dismiss_Response m_stZone_Guild_Dismiss_Response
        {
            get { return _m_stZone_Guild_Dismiss_Response; }
            set { _m_stZone_Guild_Dismiss_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(503, IsRequired = false, Name = @"m_stZone_Guild_ChangeFlag_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_ChangeFlag_Request m_stZone_Guild_ChangeFlag_Request
        {
            get { return _m_stZone_Guild_ChangeFlag_Request; }
            set { _m_stZone_Guild_ChangeFlag_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(504, IsRequired = false, Name = @"m_stZone_Guild_ChangeFlag_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_ChangeFlag_Response m_stZone_Guild_ChangeFlag_Response
        {
            get { return _m_stZone_Guild_ChangeFlag_Response; }
            set { _m_stZone_Guild_ChangeFlag_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(505, IsRequired = false, Name = @"m_stZone_Guild_DealAllApply_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_DealAllApply_Request m_stZone_Guild_DealAllApply_Request
        {
            // DealAllApply at 505/506 follows the same rule as every member here: the Name text
            // feeds generated schema output, not the binary encoding. Only the number 505 or 506
            // reaches the wire.
            get { return _m_stZone_Guild_DealAllApply_Request; }
            set { _m_stZone_Guild_DealAllApply_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(506, IsRequired = false, Name = @"m_stZone_Guild_DealAllApply_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_Guild_DealAllApply_Response m_stZone_Guild_DealAllApply_Response
        {
            get { return _m_stZone_Guild_DealAllApply_Response; }
            set { _m_stZone_Guild_DealAllApply_Response = value; }
        }
        /// <summary>
        /// RedPoint_Notify at 507 ends the unbroken run that starts at 474. The next declared
        /// member jumps to 510, leaving 508 and 509 unassigned among these members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(507, IsRequired = false, Name = @"m_stZone_RedPoint_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RedPoint_Notify m_stZone_RedPoint_Notify
        {
            get { return _m_stZone_RedPoint_Notify; }
            set { _m_stZone_RedPoint_Notify = value; }
        }
        /// <summary>
        /// The World_ members run without gaps from 510 to 523, in request and response pairs from
        /// FetchGuildList through DeleteGuild. A new member must not reuse any of these numbers, or
        /// any number already held by another CSMsgBody member, because protobuf-net rejects
        /// duplicate field numbers when it builds the type model.
        /// </summary>
        [global::ProtoBuf.ProtoMember(510, IsRequired = false, Name = @"m_stWorld_FetchGuildList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchGuildList_Request m_stWorld_FetchGuildList_Request
        {
            get { return _m_stWorld_FetchGuildList_Request; }
            set { _m_stWorld_FetchGuildList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(511, IsRequired = false, Name = @"m_stWorld_FetchGuildList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchGuildList_Response m_stWorld_FetchGuildList_Response
        {
            get { return _m_stWorld_FetchGuildList_Response; }
            set { _m_stWorld_FetchGuildList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(512, IsRequired = false, Name = @"m_stWorld_SearchGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_SearchGuild_Request m_stWorld_SearchGuild_Request
        {
            get { return _m_stWorld_SearchGuild_Request; }
            set { _m_stWorld_SearchGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(513, IsRequired = false, Name = @"m_stWorld_SearchGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_SearchGuild_Response m_stWorld_SearchGuild_Response
        {
            get { return _m_stWorld_SearchGuild_Response; }
            set { _m_stWorld_SearchGuild_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(514, IsRequired = false, Name = @"m_stWorld_CreateGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_CreateGuild_Request m_stWorld_CreateGuild_Request
        {
            get { return _m_stWorld_CreateGuild_Request; }
            set { _m_stWorld_CreateGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(515, IsRequired = false, Name = @"m_stWorld_CreateGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_CreateGuild_Response m_stWorld_CreateGuild_Response
        {
            get { return _m_stWorld_CreateGuild_Response; }
            set { _m_stWorld_CreateGuild_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(516, IsRequired = false, Name = @"m_stWorld_FetchGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchGuild_Request m_stWorld_FetchGuild_Request
        {
            // FetchGuild at 516/517 and FetchGuildList at 510/511 are independent slots. A body
            // that carries one leaves the other null unless a caller sets both.
            get { return _m_stWorld_FetchGuild_Request; }
            set { _m_stWorld_FetchGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(517, IsRequired = false, Name = @"m_stWorld_FetchGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_FetchGuild_Response m_stWorld_FetchGuild_Response
        {
            get { return _m_stWorld_FetchGuild_Response; }
            set { _m_stWorld_FetchGuild_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(518, IsRequired = false, Name = @"m_stWorld_UpdateGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateGuild_Request m_stWorld_UpdateGuild_Request
        {
            get { return _m_stWorld_UpdateGuild_Request; }
            set { _m_stWorld_UpdateGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(519, IsRequired = false, Name = @"m_stWorld_UpdateGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateGuild_Response m_stWorld_UpdateGuild_Response
        {
            get { return _m_stWorld_UpdateGuild_Response; }
            set { _m_stWorld_UpdateGuild_Response = value; }
        }
        /// <summary>
        /// UpdateSelfGuild at 520/521 and UpdateGuild at 518/519 are likewise distinct. Decoding
        /// field 520 never populates the UpdateGuild slot, even though the two names differ only by
        /// Self.
        /// </summary>
        [global::ProtoBuf.ProtoMember(520, IsRequired = false, Name = @"m_stWorld_UpdateSelfGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateSelfGuild_Request m_stWorld_UpdateSelfGuild_Request
        {
            get { return _m_stWorld_UpdateSelfGuild_Request; }
            set { _m_stWorld_UpdateSelfGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(521, IsRequired = false, Name = @"m_stWorld_UpdateSelfGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateSelfGuild_Response m_stWorld_UpdateSelfGuild_Response
        {
            get { return _m_stWorld_UpdateSelfGuild_Response; }
            set { _m_stWorld_UpdateSelfGuild_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(522, IsRequired = false, Name = @"m_stWorld_DeleteGuild_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_DeleteGuild_Request m_stWorld_DeleteGuild_Request
        {
            get { return _m_stWorld_DeleteGuild_Request; }
            set { _m_stWorld_DeleteGuild_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(523, IsRequired = false, Name = @"m_stWorld_DeleteGuild_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_DeleteGuild_Response m_stWorld_DeleteGuild_Response
        {
            get { return _m_stWorld_DeleteGuild_Response; }
            set { _m_stWorld_DeleteGuild_Response = value; }
        }
        /// <summary>
        /// After 523 the numbering jumps to 540. From here on, a Request and its Response are not
        /// always adjacent, and some names have only a Request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(540, IsRequired = false, Name = @"m_stZone_GMForbidenToRole_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GMForbidenToRole_Request m_stZone_GMForbidenToRole_Request
        {
            get { return _m_stZone_GMForbidenToRole_Request; }
            set { _m_stZone_GMForbidenToRole_Request = value; }
        }
        /// <summary>
        /// CloseXinge_Request takes 541, but CloseXinge_Response sits at 547, after the
        /// BuyFuncUseTime and GetDailyTaskReward pairs. In this stretch, matching names is the way
        /// to pair the two slots.
        /// </summary>
        [global::ProtoBuf.ProtoMember(541, IsRequired = false, Name = @"m_stZone_CloseXinge_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CloseXinge_Request m_stZone_CloseXinge_Request
        {
            get { return _m_stZone_CloseXinge_Request; }
            set { _m_stZone_CloseXinge_Request = value; }
        }
        /// <summary>
        /// UpdateTokenToDB has only a Request slot here, at 542. GMForbidenToRole at 540 likewise
        /// has only a Request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(542, IsRequired = false, Name = @"m_stWorld_UpdateTokenToDB_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateTokenToDB_Request m_stWorld_UpdateTokenToDB_Request
        {
            get { return _m_stWorld_UpdateTokenToDB_Request; }
            set { _m_stWorld_UpdateTokenToDB_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(543, IsRequired = false, Name = @"m_stZone_BuyFuncUseTime_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuyFuncUseTime_Request m_stZone_BuyFuncUseTime_Request
        {
            get { return _m_stZone_BuyFuncUseTime_Request; }
            set { _m_stZone_BuyFuncUseTime_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(544, IsRequired = false, Name = @"m_stZone_BuyFuncUseTime_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuyFuncUseTime_Response m_stZone_BuyFuncUseTime_Response
        {
            get { return _m_stZone_BuyFuncUseTime_Response; }
            set { _m_stZone_BuyFuncUseTime_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(545, IsRequired = false, Name = @"m_stZone_GetDailyTaskReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GetDailyTaskReward_Request m_stZone_GetDailyTaskReward_Request
        {
            // GetDailyTaskReward at 545/546 sits between BuyFuncUseTime at 543/544 and
            // CloseXinge_Response at 547. The field numbers still rise in declaration order across
            // the whole stretch.
            get { return _m_stZone_GetDailyTaskReward_Request; }
            set { _m_stZone_GetDailyTaskReward_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(546, IsRequired = false, Name = @"m_stZone_GetDailyTaskReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GetDailyTaskReward_Response m_stZone_GetDailyTaskReward_Response
        {
            get { return _m_stZone_GetDailyTaskReward_Response; }
            set { _m_stZone_GetDailyTaskReward_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(547, IsRequired = false, Name = @"m_stZone_CloseXinge_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_CloseXinge_Response m_stZone_CloseXinge_Response
        {
            get { return _m_stZone_CloseXinge_Response; }
            set { _m_stZone_CloseXinge_Response = value; }
        }
        /// <summary>
        /// PVPStore_Fresh_Response at 548 has no Request counterpart among these members.
        /// PVPStoreInfo_Notify follows it at 549.
        /// </summary>
        [global::ProtoBuf.ProtoMember(548, IsRequired = false, Name = @"m_stZone_PVPStore_Fresh_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_PVPStore_Fresh_Response m_stZone_PVPStore_Fresh_Response
        {
            get { return _m_stZone_PVPStore_Fresh_Response; }
            set { _m_stZone_PVPStore_Fresh_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(549, IsRequired = false, Name = @"m_stZone_PVPStoreInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_PVPStoreInfo_Notify m_stZone_PVPStoreInfo_Notify
        {
            get { return _m_stZone_PVPStoreInfo_Notify; }
            set { _m_stZone_PVPStoreInfo_Notify = value; }
        }
        /// <summary>
        /// WrestBuyCount uses 550 and 551, and WrestRecoverTime_Notify follows at 552. Numbers 553
        /// and 554 are skipped before the BlackMarket members begin at 555.
        /// </summary>
        [global::ProtoBuf.ProtoMember(550, IsRequired = false, Name = @"m_stZone_WrestBuyCount_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_WrestBuyCount_Request m_stZone_WrestBuyCount_Request
        {
            get { return _m_stZone_WrestBuyCount_Request; }
            set { _m_stZone_WrestBuyCount_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(551, IsRequired = false, Name = @"m_stZone_WrestBuyCount_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_WrestBuyCount_Response m_stZone_WrestBuyCount_Response
        {
            get { return _m_stZone_WrestBuyCount_Response; }
            set { _m_stZone_WrestBuyCount_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(552, IsRequired = false, Name = @"m_stZone_WrestRecoverTime_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_WrestRecoverTime_Notify m_stZone_WrestRecoverTime_Notify
        {
            get { return _m_stZone_WrestRecoverTime_Notify; }
            set { _m_stZone_WrestRecoverTime_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(555, IsRequired = false, Name = @"m_stZone_BuyBlackMarket_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuyBlackMarket_Request m_stZone_BuyBlackMarket_Request
        {
            get { return _m_stZone_BuyBlackMarket_Request; }
            // BuyBlackMarket at 555/556 and UpdateBlackMarket at 557/558 close the block as two
            // adjacent Request and Response pairs.
            set { _m_stZone_BuyBlackMarket_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(556, IsRequired = false, Name = @"m_stZone_BuyBlackMarket_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_BuyBlackMarket_Response m_stZone_BuyBlackMarket_Response
        {
            get { return _m_stZone_BuyBlackMarket_Response; }
            set { _m_stZone_BuyBlackMarket_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(557, IsRequired = false, Name = @"m_stZone_UpdateBlackMarket_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_UpdateBlackMarket_Request m_stZone_UpdateBlackMarket_Request
        {
            get { return _m_stZone_UpdateBlackMarket_Request; }
            set { _m_stZone_UpdateBlackMarket_Request = value; }
        }
        /// <summary>
        /// Field 558 is the highest number in this block. Its key is 558 × 8 + 2 = 4466, the varint
        /// bytes F2 22, which is still two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(558, IsRequired = false, Name = @"m_stZone_UpdateBlackMarket_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_UpdateBlackMarket_Response m_stZone_UpdateBlackMarket_Response
        {
            get { return _m_stZone_UpdateBlackMarket_Response; }
            // Like every setter here, this one overwrites any previous value without merging.
            // Assigning a second payload replaces the first outright, and nothing of the first
            // remains in the body.
            set { _m_stZone_UpdateBlackMarket_Response = value; }
        }
    }
}
