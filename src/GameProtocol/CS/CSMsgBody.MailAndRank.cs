#pragma warning disable 1591, 0612, 3021

namespace GameProtocol.CS
{
    public partial class CSMsgBody : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 276 with wire type 2 (length-delimited) gives the key (276 &lt;&lt; 3) | 2 = 2210.
        /// As a varint that is 2210 = 17 * 128 + 34, written as 0xA2 0x11. Every tag from 16 to
        /// 2047 needs a two-byte key, so each property in this block pays the same key overhead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(276, IsRequired = false, Name = @"m_stWorld_Offline_FightData_Resp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_Offline_FightData_Resp m_stWorld_Offline_FightData_Resp
        {
            // The getter returns the backing field unchanged. A freshly constructed body therefore
            // reads null here until a value is assigned or deserialized into it.
            get { return _m_stWorld_Offline_FightData_Resp; }
            // A null value is not written. Assigning null therefore drops tag 276 from the next
            // serialized output, and a receiver reads the property back as null.
            set { _m_stWorld_Offline_FightData_Resp = value; }
        }
        /// <summary>
        /// IsRequired = false lets a decoder accept a stream that lacks tag 277. The property then
        /// keeps its default of null instead of raising an error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(277, IsRequired = false, Name = @"m_stZone_UpdateTaskSchedule_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_UpdateTaskSchedule_Notify m_stZone_UpdateTaskSchedule_Notify
        {
            get { return _m_stZone_UpdateTaskSchedule_Notify; }
            set { _m_stZone_UpdateTaskSchedule_Notify = value; }
        }
        /// <summary>
        /// DataFormat.Default on a class-typed member writes the nested object as its own
        /// sub-message, with its byte length ahead of its content. A decoder can therefore skip the
        /// whole body without understanding it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(278, IsRequired = false, Name = @"m_stZone_ResetDailyTask_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ResetDailyTask_Notify m_stZone_ResetDailyTask_Notify
        {
            get { return _m_stZone_ResetDailyTask_Notify; }
            set { _m_stZone_ResetDailyTask_Notify = value; }
        }
        /// <summary>
        /// The Name string matches the property name and is not written into the binary stream.
        /// Renaming the property keeps wire compatibility, but changing 279 does not, because only
        /// the number identifies the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(279, IsRequired = false, Name = @"m_stZone_OrderForm_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_OrderForm_Notify m_stZone_OrderForm_Notify
        {
            get { return _m_stZone_OrderForm_Notify; }
            set { _m_stZone_OrderForm_Notify = value; }
        }
        /// <summary>
        /// The Request and Response types here sit on adjacent tags, 280 and 281. They are linked
        /// only by number and naming; neither accessor refers to the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(280, IsRequired = false, Name = @"m_stZone_OffLineFormQuery_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_OffLineFormQuery_Request m_stZone_OffLineFormQuery_Request
        {
            get { return _m_stZone_OffLineFormQuery_Request; }
            set { _m_stZone_OffLineFormQuery_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(281, IsRequired = false, Name = @"m_stZone_OffLineFormQuery_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_OffLineFormQuery_Response m_stZone_OffLineFormQuery_Response
        {
            get { return _m_stZone_OffLineFormQuery_Response; }
            set { _m_stZone_OffLineFormQuery_Response = value; }
        }
        /// <summary>
        /// The setter neither validates nor copies. It stores a reference to the caller's object,
        /// so later changes to that object appear when this body is serialized.
        /// </summary>
        [global::ProtoBuf.ProtoMember(282, IsRequired = false, Name = @"m_stWorld_OffLineFormStateUpdate_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_OffLineFormStateUpdate_Request m_stWorld_OffLineFormStateUpdate_Request
        {
            get { return _m_stWorld_OffLineFormStateUpdate_Request; }
            set { _m_stWorld_OffLineFormStateUpdate_Request = value; }
        }
        /// <summary>
        /// Tags 282 and 283 can both be non-null at once, because the setters do not clear one
        /// another. Which body to act on is decided by whoever reads this object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(283, IsRequired = false, Name = @"m_stWorld_OffLineFormStateUpdate_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_OffLineFormStateUpdate_Response m_stWorld_OffLineFormStateUpdate_Response
        {
            get { return _m_stWorld_OffLineFormStateUpdate_Response; }
            set { _m_stWorld_OffLineFormStateUpdate_Response = value; }
        }
        /// <summary>
        /// Tag 284 gives the key 284 * 8 + 2 = 2274 = 17 * 128 + 98, written as 0xE2 0x11. This is
        /// the same two-byte size as tag 276.
        /// </summary>
        [global::ProtoBuf.ProtoMember(284, IsRequired = false, Name = @"m_stZone_RechargeInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RechargeInfo_Notify m_stZone_RechargeInfo_Notify
        {
            get { return _m_stZone_RechargeInfo_Notify; }
            set { _m_stZone_RechargeInfo_Notify = value; }
        }
        /// <summary>
        /// If tag 285 appears more than once in one stream, protobuf merges the later occurrence
        /// into the existing nested object instead of replacing it. Fields of World_UpdateChips_Req
        /// can therefore accumulate across repeats.
        /// </summary>
        [global::ProtoBuf.ProtoMember(285, IsRequired = false, Name = @"m_stWorld_UpdateChips_Req", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateChips_Req m_stWorld_UpdateChips_Req
        {
            get { return _m_stWorld_UpdateChips_Req; }
            set { _m_stWorld_UpdateChips_Req = value; }
        }
        [global::ProtoBuf.ProtoMember(286, IsRequired = false, Name = @"m_stWorld_UpdateChips_Resp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_UpdateChips_Resp m_stWorld_UpdateChips_Resp
        {
            get { return _m_stWorld_UpdateChips_Resp; }
            set { _m_stWorld_UpdateChips_Resp = value; }
        }
        /// <summary>
        /// DefaultValue(null) equals the CLR default for a reference type, so it does not change
        /// which values are emitted. Null is omitted and any non-null object is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(287, IsRequired = false, Name = @"m_stZone_FetchOrderID_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchOrderID_Request m_stZone_FetchOrderID_Request
        {
            get { return _m_stZone_FetchOrderID_Request; }
            set { _m_stZone_FetchOrderID_Request = value; }
        }
        /// <summary>
        /// Tag 288 gives the key 288 * 8 + 2 = 2306 = 18 * 128 + 2, written as 0x82 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(288, IsRequired = false, Name = @"m_stZone_FetchOrderID_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchOrderID_Response m_stZone_FetchOrderID_Response
        {
            get { return _m_stZone_FetchOrderID_Response; }
            set { _m_stZone_FetchOrderID_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(289, IsRequired = false, Name = @"m_stWorld_AddOrder_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_AddOrder_Request m_stWorld_AddOrder_Request
        {
            // Reading the property has no side effect. A test such as m_stWorld_AddOrder_Request
            // != null is therefore enough to see whether tag 289 arrived in the decoded body.
            get { return _m_stWorld_AddOrder_Request; }
            set { _m_stWorld_AddOrder_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(290, IsRequired = false, Name = @"m_stWorld_AddOrder_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public World_AddOrder_Response m_stWorld_AddOrder_Response
        {
            get { return _m_stWorld_AddOrder_Response; }
            set { _m_stWorld_AddOrder_Response = value; }
        }
        /// <summary>
        /// Tag 291 follows 290 with no gap. A new member must take an unused number rather than
        /// shifting these. Otherwise, peers built against the current numbering will decode data
        /// into the wrong properties or types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(291, IsRequired = false, Name = @"m_stZone_LoginServer_Response_Part2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_LoginServer_Response_Part2 m_stZone_LoginServer_Response_Part2
        {
            get { return _m_stZone_LoginServer_Response_Part2; }
            set { _m_stZone_LoginServer_Response_Part2 = value; }
        }
        [global::ProtoBuf.ProtoMember(292, IsRequired = false, Name = @"m_stZone_NewHandBook_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_NewHandBook_Notify m_stZone_NewHandBook_Notify
        {
            get { return _m_stZone_NewHandBook_Notify; }
            set { _m_stZone_NewHandBook_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(293, IsRequired = false, Name = @"m_stZone_FetchItem_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchItem_Response m_stZone_FetchItem_Response
        {
            get { return _m_stZone_FetchItem_Response; }
            set { _m_stZone_FetchItem_Response = value; }
        }
        /// <summary>
        /// Tags 294 through 302 are consecutive. No number is free between them, so a new body
        /// placed near this group in the source still needs a tag outside that run.
        /// </summary>
        [global::ProtoBuf.ProtoMember(294, IsRequired = false, Name = @"m_stZone_FetchMailList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchMailList_Request m_stZone_FetchMailList_Request
        {
            get { return _m_stZone_FetchMailList_Request; }
            set { _m_stZone_FetchMailList_Request = value; }
        }
        /// <summary>
        /// On decode, a tag-295 field with zero length still produces a non-null
        /// Zone_FetchMailList_Response whose own members are at their defaults. An empty body is
        /// therefore distinguishable from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(295, IsRequired = false, Name = @"m_stZone_FetchMailList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchMailList_Response m_stZone_FetchMailList_Response
        {
            get { return _m_stZone_FetchMailList_Response; }
            set { _m_stZone_FetchMailList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(296, IsRequired = false, Name = @"m_stZone_NewMail_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_NewMail_Notify m_stZone_NewMail_Notify
        {
            get { return _m_stZone_NewMail_Notify; }
            set { _m_stZone_NewMail_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(297, IsRequired = false, Name = @"m_stZone_ReadMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ReadMail_Request m_stZone_ReadMail_Request
        {
            get { return _m_stZone_ReadMail_Request; }
            set { _m_stZone_ReadMail_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(298, IsRequired = false, Name = @"m_stZone_ReadMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ReadMail_Response m_stZone_ReadMail_Response
        {
            get { return _m_stZone_ReadMail_Response; }
            set { _m_stZone_ReadMail_Response = value; }
        }
        /// <summary>
        /// Tag 299 gives the key 299 * 8 + 2 = 2394 = 18 * 128 + 90, written as 0xDA 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(299, IsRequired = false, Name = @"m_stZone_RecvAttachments_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RecvAttachments_Request m_stZone_RecvAttachments_Request
        {
            get { return _m_stZone_RecvAttachments_Request; }
            set { _m_stZone_RecvAttachments_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(300, IsRequired = false, Name = @"m_stZone_RecvAttachments_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RecvAttachments_Response m_stZone_RecvAttachments_Response
        {
            get { return _m_stZone_RecvAttachments_Response; }
            set { _m_stZone_RecvAttachments_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(301, IsRequired = false, Name = @"m_stZone_DeleteMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_DeleteMail_Request m_stZone_DeleteMail_Request
        {
            get { return _m_stZone_DeleteMail_Request; }
            set { _m_stZone_DeleteMail_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(302, IsRequired = false, Name = @"m_stZone_DeleteMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_DeleteMail_Response m_stZone_DeleteMail_Response
        {
            get { return _m_stZone_DeleteMail_Response; }
            set { _m_stZone_DeleteMail_Response = value; }
        }
        /// <summary>
        /// No property in this block uses tag 305; tags 303 and 304 are followed directly by 306.
        /// protobuf-net treats a field numbered 305 as unknown and can keep it through the
        /// IExtensible interface the class declares.
        /// </summary>
        [global::ProtoBuf.ProtoMember(303, IsRequired = false, Name = @"m_stMail_CreateNewMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Mail_CreateNewMail_Request m_stMail_CreateNewMail_Request
        {
            get { return _m_stMail_CreateNewMail_Request; }
            set { _m_stMail_CreateNewMail_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(304, IsRequired = false, Name = @"m_stMail_CreateNewMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Mail_CreateNewMail_Response m_stMail_CreateNewMail_Response
        {
            get { return _m_stMail_CreateNewMail_Response; }
            set { _m_stMail_CreateNewMail_Response = value; }
        }
        /// <summary>
        /// Tag 306 resumes the numbering after the unused 305. Giving 305 to a new type is only
        /// wire-compatible if every peer reading these bodies agrees on what that number carries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(306, IsRequired = false, Name = @"m_stMail_ApplyAttachment_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Mail_ApplyAttachment_Request m_stMail_ApplyAttachment_Request
        {
            get { return _m_stMail_ApplyAttachment_Request; }
            set { _m_stMail_ApplyAttachment_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(307, IsRequired = false, Name = @"m_stMail_ApplyAttachment_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Mail_ApplyAttachment_Response m_stMail_ApplyAttachment_Response
        {
            get { return _m_stMail_ApplyAttachment_Response; }
            set { _m_stMail_ApplyAttachment_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(308, IsRequired = false, Name = @"m_stMailDB_CreateNewMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_CreateNewMail_Request m_stMailDB_CreateNewMail_Request
        {
            get { return _m_stMailDB_CreateNewMail_Request; }
            set { _m_stMailDB_CreateNewMail_Request = value; }
        }
        /// <summary>
        /// The Name and property here end in lowercase "response", while the type is
        /// MailDB_CreateNewMail_Response. Only the tag reaches the binary stream, so the casing has
        /// no effect on encoding. Code must still use the property name exactly as written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(309, IsRequired = false, Name = @"m_stMailDB_CreateNewMail_response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_CreateNewMail_Response m_stMailDB_CreateNewMail_response
        {
            get { return _m_stMailDB_CreateNewMail_response; }
            set { _m_stMailDB_CreateNewMail_response = value; }
        }
        [global::ProtoBuf.ProtoMember(310, IsRequired = false, Name = @"m_stMailDB_FetchMailList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_FetchMailList_Request m_stMailDB_FetchMailList_Request
        {
            get { return _m_stMailDB_FetchMailList_Request; }
            set { _m_stMailDB_FetchMailList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(311, IsRequired = false, Name = @"m_stMailDB_FetchMailList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_FetchMailList_Response m_stMailDB_FetchMailList_Response
        {
            get { return _m_stMailDB_FetchMailList_Response; }
            set { _m_stMailDB_FetchMailList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(312, IsRequired = false, Name = @"m_stMailDB_FetchOneMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_FetchOneMail_Request m_stMailDB_FetchOneMail_Request
        {
            get { return _m_stMailDB_FetchOneMail_Request; }
            set { _m_stMailDB_FetchOneMail_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(313, IsRequired = false, Name = @"m_stMailDB_FetchOneMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_FetchOneMail_Response m_stMailDB_FetchOneMail_Response
        {
            get { return _m_stMailDB_FetchOneMail_Response; }
            set { _m_stMailDB_FetchOneMail_Response = value; }
        }
        /// <summary>
        /// The property and its wire Name are m_stMailDB_CheckNewMail_Request, while the type is
        /// MailDB_CheckNewMailList_Request. Callers reach it by the property name, and the encoding
        /// depends only on tag 314.
        /// </summary>
        [global::ProtoBuf.ProtoMember(314, IsRequired = false, Name = @"m_stMailDB_CheckNewMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_CheckNewMailList_Request m_stMailDB_CheckNewMail_Request
        {
            get { return _m_stMailDB_CheckNewMail_Request; }
            set { _m_stMailDB_CheckNewMail_Request = value; }
        }
        /// <summary>
        /// Tag 315 has the same property-name and type-name difference as 314: the property lacks
        /// "List" and the type has it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(315, IsRequired = false, Name = @"m_stMailDB_CheckNewMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_CheckNewMailList_Response m_stMailDB_CheckNewMail_Response
        {
            get { return _m_stMailDB_CheckNewMail_Response; }
            set { _m_stMailDB_CheckNewMail_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(316, IsRequired = false, Name = @"m_stMailDB_UpdateMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_UpdateMail_Request m_stMailDB_UpdateMail_Request
        {
            get { return _m_stMailDB_UpdateMail_Request; }
            set { _m_stMailDB_UpdateMail_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(317, IsRequired = false, Name = @"m_stMailDB_UpdateMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_UpdateMail_Response m_stMailDB_UpdateMail_Response
        {
            get { return _m_stMailDB_UpdateMail_Response; }
            set { _m_stMailDB_UpdateMail_Response = value; }
        }
        /// <summary>
        /// Tag 318 gives the key 318 * 8 + 2 = 2546 = 19 * 128 + 114, written as 0xF2 0x13.
        /// </summary>
        [global::ProtoBuf.ProtoMember(318, IsRequired = false, Name = @"m_stZone_ExtraAward_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ExtraAward_Notify m_stZone_ExtraAward_Notify
        {
            get { return _m_stZone_ExtraAward_Notify; }
            set { _m_stZone_ExtraAward_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(319, IsRequired = false, Name = @"m_stZone_DeleteMail_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_DeleteMail_Notify m_stZone_DeleteMail_Notify
        {
            get { return _m_stZone_DeleteMail_Notify; }
            set { _m_stZone_DeleteMail_Notify = value; }
        }
        /// <summary>
        /// Tags 320 through 329 follow the same request and response layout. Each property is
        /// independent, so one body may carry any subset of them, including none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(320, IsRequired = false, Name = @"m_stZone_SelfRank_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_SelfRank_Request m_stZone_SelfRank_Request
        {
            get { return _m_stZone_SelfRank_Request; }
            set { _m_stZone_SelfRank_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(321, IsRequired = false, Name = @"m_stZone_SelfRank_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_SelfRank_Response m_stZone_SelfRank_Response
        {
            get { return _m_stZone_SelfRank_Response; }
            set { _m_stZone_SelfRank_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(322, IsRequired = false, Name = @"m_stZone_RankList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RankList_Request m_stZone_RankList_Request
        {
            get { return _m_stZone_RankList_Request; }
            set { _m_stZone_RankList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(323, IsRequired = false, Name = @"m_stZone_RankList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RankList_Response m_stZone_RankList_Response
        {
            get { return _m_stZone_RankList_Response; }
            set { _m_stZone_RankList_Response = value; }
        }
        /// <summary>
        /// The RankDB_ properties (324 to 329) use the same optional, null-default contract as the
        /// Zone_ ones. On the wire, only the tag number tells them apart from their Zone_
        /// neighbours.
        /// </summary>
        [global::ProtoBuf.ProtoMember(324, IsRequired = false, Name = @"m_stRankDB_UpdateRank_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankDB_UpdateRank_Request m_stRankDB_UpdateRank_Request
        {
            get { return _m_stRankDB_UpdateRank_Request; }
            set { _m_stRankDB_UpdateRank_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(325, IsRequired = false, Name = @"m_stRankDB_UpdateRank_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankDB_UpdateRank_Response m_stRankDB_UpdateRank_Response
        {
            get { return _m_stRankDB_UpdateRank_Response; }
            set { _m_stRankDB_UpdateRank_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(326, IsRequired = false, Name = @"m_stRankDB_FetchSelfRank_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankDB_FetchSelfRank_Request m_stRankDB_FetchSelfRank_Request
        {
            get { return _m_stRankDB_FetchSelfRank_Request; }
            set { _m_stRankDB_FetchSelfRank_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(327, IsRequired = false, Name = @"m_stRankDB_FetchSelfRank_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankDB_FetchSelfRank_Response m_stRankDB_FetchSelfRank_Response
        {
            get { return _m_stRankDB_FetchSelfRank_Response; }
            set { _m_stRankDB_FetchSelfRank_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(328, IsRequired = false, Name = @"m_stRankDB_FetchRankList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankDB_FetchRankList_Request m_stRankDB_FetchRankList_Request
        {
            get { return _m_stRankDB_FetchRankList_Request; }
            set { _m_stRankDB_FetchRankList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(329, IsRequired = false, Name = @"m_stRankDB_FetchRankList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RankDB_FetchRankList_Response m_stRankDB_FetchRankList_Response
        {
            get { return _m_stRankDB_FetchRankList_Response; }
            set { _m_stRankDB_FetchRankList_Response = value; }
        }
        /// <summary>
        /// Tags 330 and 331 are ordinary optional members. Their accessors behave like every other
        /// accessor here, so they are serialized whenever they are non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(330, IsRequired = false, Name = @"m_stZone_TestMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_TestMail_Request m_stZone_TestMail_Request
        {
            get { return _m_stZone_TestMail_Request; }
            set { _m_stZone_TestMail_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(331, IsRequired = false, Name = @"m_stZone_TestMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_TestMail_Response m_stZone_TestMail_Response
        {
            get { return _m_stZone_TestMail_Response; }
            set { _m_stZone_TestMail_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(332, IsRequired = false, Name = @"m_stZone_ActiveTalent_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ActiveTalent_Request m_stZone_ActiveTalent_Request
        {
            get { return _m_stZone_ActiveTalent_Request; }
            set { _m_stZone_ActiveTalent_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(333, IsRequired = false, Name = @"m_stZone_ActiveTalent_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_ActiveTalent_Response m_stZone_ActiveTalent_Response
        {
            get { return _m_stZone_ActiveTalent_Response; }
            set { _m_stZone_ActiveTalent_Response = value; }
        }
        /// <summary>
        /// Tags 334 and 335 carry MailDB_ types apart from the run at 308 to 317. Members of one
        /// type family are therefore not contiguous here, and a member must be found by its tag,
        /// not its neighbours.
        /// </summary>
        [global::ProtoBuf.ProtoMember(334, IsRequired = false, Name = @"m_stMailDB_FetchMailNum_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_FetchMailNum_Request m_stMailDB_FetchMailNum_Request
        {
            get { return _m_stMailDB_FetchMailNum_Request; }
            set { _m_stMailDB_FetchMailNum_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(335, IsRequired = false, Name = @"m_stMailDB_FetchMailNum_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailDB_FetchMailNum_Response m_stMailDB_FetchMailNum_Response
        {
            get { return _m_stMailDB_FetchMailNum_Response; }
            set { _m_stMailDB_FetchMailNum_Response = value; }
        }
        /// <summary>
        /// Tags 336 to 342 continue the sequence with no gap.
        /// </summary>
        [global::ProtoBuf.ProtoMember(336, IsRequired = false, Name = @"m_stZone_FetchTailorInfo_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchTailorInfo_Request m_stZone_FetchTailorInfo_Request
        {
            get { return _m_stZone_FetchTailorInfo_Request; }
            set { _m_stZone_FetchTailorInfo_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(337, IsRequired = false, Name = @"m_stZone_FetchTailorInfo_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_FetchTailorInfo_Response m_stZone_FetchTailorInfo_Response
        {
            get { return _m_stZone_FetchTailorInfo_Response; }
            set { _m_stZone_FetchTailorInfo_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(338, IsRequired = false, Name = @"m_stZone_GetTailorMatrial_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GetTailorMatrial_Request m_stZone_GetTailorMatrial_Request
        {
            get { return _m_stZone_GetTailorMatrial_Request; }
            set { _m_stZone_GetTailorMatrial_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(339, IsRequired = false, Name = @"m_stZone_GetTailorMatrial_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_GetTailorMatrial_Response m_stZone_GetTailorMatrial_Response
        {
            get { return _m_stZone_GetTailorMatrial_Response; }
            set { _m_stZone_GetTailorMatrial_Response = value; }
        }
        /// <summary>
        /// The setter replaces any previous object outright. A value decoded earlier for tag 340 is
        /// not merged with one assigned later through this property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(340, IsRequired = false, Name = @"m_stZone_RefreshTailorMatrial_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RefreshTailorMatrial_Request m_stZone_RefreshTailorMatrial_Request
        {
            get { return _m_stZone_RefreshTailorMatrial_Request; }
            set { _m_stZone_RefreshTailorMatrial_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(341, IsRequired = false, Name = @"m_stZone_RefreshTailorMatrial_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_RefreshTailorMatrial_Response m_stZone_RefreshTailorMatrial_Response
        {
            get { return _m_stZone_RefreshTailorMatrial_Response; }
            set { _m_stZone_RefreshTailorMatrial_Response = value; }
        }
        /// <summary>
        /// Tag 342 is the highest in this block. Its key is 342 * 8 + 2 = 2738 = 21 * 128 + 50,
        /// written as 0xB2 0x15, which is still inside the two-byte range that ends at tag 2047.
        /// </summary>
        [global::ProtoBuf.ProtoMember(342, IsRequired = false, Name = @"m_stZone_TailorBluePrint_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Zone_TailorBluePrint_Notify m_stZone_TailorBluePrint_Notify
        {
            // Like every accessor above, this getter and setter touch only their own field.
            // Reading or assigning one body never changes another property of the same CSMsgBody.
            get { return _m_stZone_TailorBluePrint_Notify; }
            set { _m_stZone_TailorBluePrint_Notify = value; }
        }
    }
}

#pragma warning restore 1591, 0612, 3021
