/*
 * Declares one slice of the partial CSMsgBody protobuf-net message, in which each property maps
 * one nested message type to a fixed wire field number. protobuf-net writes and reads these
 * properties through their get/set pairs. Every member here is optional with a null default, so a
 * serialized body carries only the sub-messages whose properties are non-null. On the wire the
 * field number identifies each sub-message, not the property name. Because the class is partial,
 * these numbers share one numbering space with every other part of CSMsgBody, and all parts are
 * serialized together as a single message.
 */
using System.ComponentModel;
using System.Reflection.Emit;
using ProtoBuf;
namespace GameProtocol.CS
{
    public partial class CSMsgBody : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field 559 is written as the tag (559 &lt;&lt; 3) | 2 = 4474, which fits in a two-byte
        /// varint. The nested message's bytes follow with a length prefix. DataFormat.Default is
        /// what selects this length-prefixed form for a sub-message rather than a group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(559, IsRequired = false, Name = @"m_stZone_UpdateBlackMarket_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_UpdateBlackMarket_Notify m_stZone_UpdateBlackMarket_Notify
        {
            // Returns whatever the setter or the deserializer stored last. The value is null when
            // field 559 was absent from the incoming bytes. Reading never creates an empty message
            // on demand, so a caller that wants to fill this sub-message must assign an instance
            // first.
            get { return _m_stZone_UpdateBlackMarket_Notify; }
            // Assigning null removes the sub-message from the next serialization, because
            // protobuf-net writes nothing for a null optional member. Assigning a new instance
            // replaces the previous one outright.
            set { _m_stZone_UpdateBlackMarket_Notify = value; }
        }

        /// <summary>
        /// IsRequired = false lets a body without field 560 deserialize without error; the property
        /// then keeps the null given by DefaultValue. Setting it to an instance whose own members
        /// are all at their defaults still writes the field. That costs 2 tag bytes plus 1 length
        /// byte of 0, 3 bytes in all, and the receiver sees a non-null but empty message rather
        /// than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(560, IsRequired = false, Name = @"m_stZone_GMCreateMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GMCreateMail_Request m_stZone_GMCreateMail_Request
        {
            // Code that consumes a decoded body must test this for null before reading the nested
            // request. A missing field 560 and a sender that never set it look the same here.
            get { return _m_stZone_GMCreateMail_Request; }
            set { _m_stZone_GMCreateMail_Request = value; }
        }
        /// <summary>
        /// The Name string is metadata for protobuf-net, used for example in schema output; the
        /// binary stream holds only the number 561. Renaming the property or the Name therefore
        /// leaves existing bytes readable, while changing 561 makes old data land on a different
        /// member or none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(561, IsRequired = false, Name = @"m_stWorld_FetchOrder_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public World_FetchOrder_Request m_stWorld_FetchOrder_Request
        {
            // Pass-through getter with no side effects; it returns the stored reference unchanged.
            get { return _m_stWorld_FetchOrder_Request; }
            set { _m_stWorld_FetchOrder_Request = value; }
        }

        /// <summary>
        /// If field 562 appears more than once in one stream, protobuf-net merges the later
        /// occurrence into the instance already held here, as protobuf does for embedded messages,
        /// instead of replacing it. Set-once semantics should not be assumed for decoded data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(562, IsRequired = false, Name = @"m_stWorld_FetchOrder_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public World_FetchOrder_Response m_stWorld_FetchOrder_Response
        {
            // The setter is the path protobuf-net uses to store a newly decoded instance, so it
            // must stay public and non-throwing for field 562 to be read back.
            get { return _m_stWorld_FetchOrder_Response; }
            set { _m_stWorld_FetchOrder_Response = value; }
        }
        /// <summary>
        /// Nothing in this class ties one property to another. A sender may set this member
        /// together with any others in the body, and each non-null one is written under its own
        /// number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(563, IsRequired = false, Name = @"m_stWorld_UpdateCharge_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public World_UpdateCharge_Notify m_stWorld_UpdateCharge_Notify
        {
            get { return _m_stWorld_UpdateCharge_Notify; }
            set { _m_stWorld_UpdateCharge_Notify = value; }
        }
        /// <summary>
        /// Fields may arrive in any order in the stream. protobuf-net assigns each one as it meets
        /// its number, so no property here relies on another having been read first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(564, IsRequired = false, Name = @"m_stZone_ReloginServer_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ReloginServer_Request m_stZone_ReloginServer_Request
        {
            get { return _m_stZone_ReloginServer_Request; }
            set { _m_stZone_ReloginServer_Request = value; }
        }

        /// <summary>
        /// Field 565 encodes to the tag (565 &lt;&lt; 3) | 2 = 4522. That is above 127 and below
        /// 16384, so the tag takes two bytes, like every number from 16 to 2047.
        /// </summary>
        [global::ProtoBuf.ProtoMember(565, IsRequired = false, Name = @"m_stZone_ReloginServer_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ReloginServer_Response m_stZone_ReloginServer_Response
        {
            get { return _m_stZone_ReloginServer_Response; }
            set { _m_stZone_ReloginServer_Response = value; }
        }
        /// <summary>
        /// Decoding leaves this null unless field 566 is present, so a handler for a body that may
        /// or may not carry this request has to branch on null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(566, IsRequired = false, Name = @"m_stZone_FreshMasterFightList_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FreshMasterFightList_Request m_stZone_FreshMasterFightList_Request
        {
            get { return _m_stZone_FreshMasterFightList_Request; }
            set { _m_stZone_FreshMasterFightList_Request = value; }
        }
        /// <summary>
        /// Field 567 is a separate member from 568. Setting one neither sets nor clears the other,
        /// and both can be present in the same body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(567, IsRequired = false, Name = @"m_stZone_ClearPVPCD_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ClearPVPCD_Request m_stZone_ClearPVPCD_Request
        {
            get { return _m_stZone_ClearPVPCD_Request; }
            set { _m_stZone_ClearPVPCD_Request = value; }
        }

        [global::ProtoBuf.ProtoMember(568, IsRequired = false, Name = @"m_stZone_ClearPVPCD_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ClearPVPCD_Response m_stZone_ClearPVPCD_Response
        {
            // Pass-through getter; there is no lazy creation, so a null here means no sub-message
            // is held.
            get { return _m_stZone_ClearPVPCD_Response; }
            set { _m_stZone_ClearPVPCD_Response = value; }
        }
        /// <summary>
        /// Field 569 reads and writes independently of field 577, even though the two types share a
        /// stem in their names. Each is matched only by its own number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(569, IsRequired = false, Name = @"m_stZone_FetchMailTable_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FetchMailTable_Response m_stZone_FetchMailTable_Response
        {
            get { return _m_stZone_FetchMailTable_Response; }
            set { _m_stZone_FetchMailTable_Response = value; }
        }
        /// <summary>
        /// This member uses field number 56170. Its tag is (56170 &lt;&lt; 3) | 2 = 449362, which
        /// needs a three-byte varint, one byte more than the 5xx tags around it. A peer must use
        /// the same number for the value to reach this property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56170, IsRequired = false, Name = @"m_stZone_FetchOneMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FetchOneMail_Request m_stZone_FetchOneMail_Request
        {
            get { return _m_stZone_FetchOneMail_Request; }
            set { _m_stZone_FetchOneMail_Request = value; }
        }

        /// <summary>
        /// This member uses field number 5671. Its tag is (5671 &lt;&lt; 3) | 2 = 45370, which is
        /// above 16383, so it too takes three bytes. Numbers in any part of CSMsgBody must stay
        /// distinct from 5671 and 56170 as well as from the 5xx–6xx run.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5671, IsRequired = false, Name = @"m_stZone_FetchOneMail_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FetchOneMail_Response m_stZone_FetchOneMail_Response
        {
            get { return _m_stZone_FetchOneMail_Response; }
            set { _m_stZone_FetchOneMail_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(572, IsRequired = false, Name = @"m_stZone_UpdateMailStatu_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_UpdateMailStatu_Request m_stZone_UpdateMailStatu_Request
        {
            get { return _m_stZone_UpdateMailStatu_Request; }
            set { _m_stZone_UpdateMailStatu_Request = value; }
        }
        /// <summary>
        /// Removing a member does not make old bytes unreadable. A stream carrying field 573 would
        /// then hold an unknown number, and protobuf-net keeps such fields in the IExtensible
        /// extension object, where they can be carried back out on re-serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(573, IsRequired = false, Name = @"m_stWorld_FetchLevelUin_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public World_FetchLevelUin_Request m_stWorld_FetchLevelUin_Request
        {
            // Returns null for any body that did not carry field 573. The caller decides whether
            // absence is an error.
            get { return _m_stWorld_FetchLevelUin_Request; }
            set { _m_stWorld_FetchLevelUin_Request = value; }
        }

        [global::ProtoBuf.ProtoMember(574, IsRequired = false, Name = @"m_stWorld_FetchLevelUin_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public World_FetchLevelUin_Response m_stWorld_FetchLevelUin_Response
        {
            get { return _m_stWorld_FetchLevelUin_Response; }
            set { _m_stWorld_FetchLevelUin_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(575, IsRequired = false, Name = @"m_stWorld_UpdateLevelStatu_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public World_UpdateLevelStatu_Notify m_stWorld_UpdateLevelStatu_Notify
        {
            get { return _m_stWorld_UpdateLevelStatu_Notify; }
            set { _m_stWorld_UpdateLevelStatu_Notify = value; }
        }
        /// <summary>
        /// Field 576 holds the request that adds a single mail, and 585 holds a separate all-role
        /// mail request. They are distinct members with distinct types, so a sender picks one by
        /// setting that property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(576, IsRequired = false, Name = @"m_stZone_AddNewMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_AddNewMail_Request m_stZone_AddNewMail_Request
        {
            get { return _m_stZone_AddNewMail_Request; }
            set { _m_stZone_AddNewMail_Request = value; }
        }

        /// <summary>
        /// Field 577 is numbered after its response type at 569. Field numbers here carry no order
        /// between request and response, and serialization depends only on which properties are
        /// non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(577, IsRequired = false, Name = @"m_stZone_FetchMailTable_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FetchMailTable_Request m_stZone_FetchMailTable_Request
        {
            get { return _m_stZone_FetchMailTable_Request; }
            set { _m_stZone_FetchMailTable_Request = value; }
        }
        /// <summary>
        /// Field 578 holds Zone_RevokeMail_Request, while 579 holds the distinct type
        /// Mail_RevokeMail_Request. The two are decoded independently, and setting one has no
        /// effect on the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(578, IsRequired = false, Name = @"m_stZone_RevokeMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_RevokeMail_Request m_stZone_RevokeMail_Request
        {
            get { return _m_stZone_RevokeMail_Request; }
            set { _m_stZone_RevokeMail_Request = value; }
        }
        /// <summary>
        /// Because DefaultValue is null and the type is a message, the only way to omit field 579
        /// is to leave or set this property at null. An empty instance is still written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(579, IsRequired = false, Name = @"m_stMail_RevokeMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Mail_RevokeMail_Request m_stMail_RevokeMail_Request
        {
            get { return _m_stMail_RevokeMail_Request; }
            set { _m_stMail_RevokeMail_Request = value; }
        }

        /// <summary>
        /// Field 580 and the next two members, 581 and 582, are independent optional fields. A body
        /// may carry any subset of them, including none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(580, IsRequired = false, Name = @"m_stZone_ImdtCompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ImdtCompose_Request m_stZone_ImdtCompose_Request
        {
            get { return _m_stZone_ImdtCompose_Request; }
            set { _m_stZone_ImdtCompose_Request = value; }
        }

        [global::ProtoBuf.ProtoMember(581, IsRequired = false, Name = @"m_stZone_ImdtCompose_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ImdtCompose_Response m_stZone_ImdtCompose_Response
        {
            get { return _m_stZone_ImdtCompose_Response; }
            set { _m_stZone_ImdtCompose_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(582, IsRequired = false, Name = @"m_stZone_FinCompose_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FinCompose_Notify m_stZone_FinCompose_Notify
        {
            get { return _m_stZone_FinCompose_Notify; }
            set { _m_stZone_FinCompose_Notify = value; }
        }
        /// <summary>
        /// Setting this member to null before sending stops field 583 from being written. The
        /// receiver then cannot tell this from a sender that never set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(583, IsRequired = false, Name = @"m_stZone_PveCrossReset_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_PveCrossReset_Notify m_stZone_PveCrossReset_Notify
        {
            get { return _m_stZone_PveCrossReset_Notify; }
            set { _m_stZone_PveCrossReset_Notify = value; }
        }

        [global::ProtoBuf.ProtoMember(584, IsRequired = false, Name = @"m_stZone_ClearFunBuyRecord_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ClearFunBuyRecord_Notify m_stZone_ClearFunBuyRecord_Notify
        {
            get { return _m_stZone_ClearFunBuyRecord_Notify; }
            set { _m_stZone_ClearFunBuyRecord_Notify = value; }
        }

        /// <summary>
        /// Field 585 decodes into a fresh or merged Zone_AllRoleMail_Request instance through this
        /// setter. A repeated field 585 in one stream merges into the same object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(585, IsRequired = false, Name = @"m_stZone_AllRoleMail_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_AllRoleMail_Request m_stZone_AllRoleMail_Request
        {
            get { return _m_stZone_AllRoleMail_Request; }
            set { _m_stZone_AllRoleMail_Request = value; }
        }
        /// <summary>
        /// Fields 586 through 589 form one contiguous run of achievement messages. Any new member
        /// must take a number not already used in any part of the class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(586, IsRequired = false, Name = @"m_stZone_AchievementUpdate_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_AchievementUpdate_Notify m_stZone_AchievementUpdate_Notify
        {
            get { return _m_stZone_AchievementUpdate_Notify; }
            set { _m_stZone_AchievementUpdate_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(587, IsRequired = false, Name = @"m_stZone_GetAchievementReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GetAchievementReward_Request m_stZone_GetAchievementReward_Request
        {
            get { return _m_stZone_GetAchievementReward_Request; }
            set { _m_stZone_GetAchievementReward_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(588, IsRequired = false, Name = @"m_stZone_GetAchievementReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GetAchievementReward_Response m_stZone_GetAchievementReward_Response
        {
            get { return _m_stZone_GetAchievementReward_Response; }
            set { _m_stZone_GetAchievementReward_Response = value; }
        }

        [global::ProtoBuf.ProtoMember(589, IsRequired = false, Name = @"m_stZone_ActiveAchievement_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActiveAchievement_Notify m_stZone_ActiveAchievement_Notify
        {
            get { return _m_stZone_ActiveAchievement_Notify; }
            set { _m_stZone_ActiveAchievement_Notify = value; }
        }

        /// <summary>
        /// Zone_RevokeMail_Notify at field 590 is a third, separate type alongside fields 578 and
        /// 579. Setting any one of the three leaves the others untouched.
        /// </summary>
        [global::ProtoBuf.ProtoMember(590, IsRequired = false, Name = @"m_stZone_RevokeMail_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_RevokeMail_Notify m_stZone_RevokeMail_Notify
        {
            get { return _m_stZone_RevokeMail_Notify; }
            set { _m_stZone_RevokeMail_Notify = value; }
        }

        /// <summary>
        /// Field 591 stands alone in this part. The numbers around it, 592 to 599, hold other
        /// types, so decoding 591 never fills any of those properties.
        /// </summary>
        [global::ProtoBuf.ProtoMember(591, IsRequired = false, Name = @"m_stZone_ResetAnabasis_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ResetAnabasis_Response m_stZone_ResetAnabasis_Response
        {
            get { return _m_stZone_ResetAnabasis_Response; }
            set { _m_stZone_ResetAnabasis_Response = value; }
        }
        /// <summary>
        /// Field 592 has its own Zone_StartAnabasis_Request instance. The getter and setter only
        /// move that reference, with no validation of its contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(592, IsRequired = false, Name = @"m_stZone_StartAnabasis_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_StartAnabasis_Request m_stZone_StartAnabasis_Request
        {
            get { return _m_stZone_StartAnabasis_Request; }
            set { _m_stZone_StartAnabasis_Request = value; }
        }

        [global::ProtoBuf.ProtoMember(593, IsRequired = false, Name = @"m_stZone_StartAnabasis_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_StartAnabasis_Response m_stZone_StartAnabasis_Response
        {
            get { return _m_stZone_StartAnabasis_Response; }
            set { _m_stZone_StartAnabasis_Response = value; }
        }
        /// <summary>
        /// Field 594 sits next to 595 in number only. The serializer treats them as unrelated
        /// optional members, each written when non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(594, IsRequired = false, Name = @"m_stZone_FinAnabasis_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FinAnabasis_Request m_stZone_FinAnabasis_Request
        {
            get { return _m_stZone_FinAnabasis_Request; }
            set { _m_stZone_FinAnabasis_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(595, IsRequired = false, Name = @"m_stZone_FinAnabasis_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FinAnabasis_Response m_stZone_FinAnabasis_Response
        {
            get { return _m_stZone_FinAnabasis_Response; }
            set { _m_stZone_FinAnabasis_Response = value; }
        }

        /// <summary>
        /// Nothing in this part takes field number 596 in a request type; this property is the only
        /// member under that number here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(596, IsRequired = false, Name = @"m_stZone_GetAnabasisAward_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GetAnabasisAward_Response m_stZone_GetAnabasisAward_Response
        {
            get { return _m_stZone_GetAnabasisAward_Response; }
            set { _m_stZone_GetAnabasisAward_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(597, IsRequired = false, Name = @"m_stZone_AnabasisStore_Buy_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_AnabasisStore_Buy_Request m_stZone_AnabasisStore_Buy_Request
        {
            get { return _m_stZone_AnabasisStore_Buy_Request; }
            set { _m_stZone_AnabasisStore_Buy_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(598, IsRequired = false, Name = @"m_stZone_AnabasisStore_Buy_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_AnabasisStore_Buy_Response m_stZone_AnabasisStore_Buy_Response
        {
            get { return _m_stZone_AnabasisStore_Buy_Response; }
            set { _m_stZone_AnabasisStore_Buy_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(599, IsRequired = false, Name = @"m_stZone_AnabasisStore_Fresh_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_AnabasisStore_Fresh_Response m_stZone_AnabasisStore_Fresh_Response
        {
            get { return _m_stZone_AnabasisStore_Fresh_Response; }
            set { _m_stZone_AnabasisStore_Fresh_Response = value; }
        }
        /// <summary>
        /// Field 600 encodes to the tag (600 &lt;&lt; 3) | 2 = 4802, still a two-byte varint. All
        /// the 5xx and 6xx numbers in this part up to 624 stay in the two-byte range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(600, IsRequired = false, Name = @"m_stRegAuth_GMNotice_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public RegAuth_GMNotice_Request m_stRegAuth_GMNotice_Request
        {
            get { return _m_stRegAuth_GMNotice_Request; }
            set { _m_stRegAuth_GMNotice_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(601, IsRequired = false, Name = @"m_stRegAuth_Notice_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public RegAuth_Notice_Notify m_stRegAuth_Notice_Notify
        {
            get { return _m_stRegAuth_Notice_Notify; }
            set { _m_stRegAuth_Notice_Notify = value; }
        }

        /// <summary>
        /// Both the property and its Name string are m_RegAuth_LoadNotice_Request, without the st
        /// used by the other members. Code or schemas that look this member up by name must use
        /// that spelling, while the wire still identifies it only by 602.
        /// </summary>
        [global::ProtoBuf.ProtoMember(602, IsRequired = false, Name = @"m_RegAuth_LoadNotice_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public RegAuth_LoadNotice_Request m_RegAuth_LoadNotice_Request
        {
            get { return _m_RegAuth_LoadNotice_Request; }
            set { _m_RegAuth_LoadNotice_Request = value; }
        }
        /// <summary>
        /// Field 603 is read back through this setter. A body carrying only field 602 leaves this
        /// property null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(603, IsRequired = false, Name = @"m_stRegAuth_LoadNotice_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public RegAuth_LoadNotice_Response m_stRegAuth_LoadNotice_Response
        {
            get { return _m_stRegAuth_LoadNotice_Response; }
            set { _m_stRegAuth_LoadNotice_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(604, IsRequired = false, Name = @"m_stZone_ActivityInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActivityInfo_Notify m_stZone_ActivityInfo_Notify
        {
            get { return _m_stZone_ActivityInfo_Notify; }
            set { _m_stZone_ActivityInfo_Notify = value; }
        }
        /// <summary>
        /// Fields 605 and 606 each hold one refine message. Each is serialized only when its
        /// property is non-null, and neither is derived from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(605, IsRequired = false, Name = @"m_stZone_NewEquipRefine_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_NewEquipRefine_Request m_stZone_NewEquipRefine_Request
        {
            get { return _m_stZone_NewEquipRefine_Request; }
            set { _m_stZone_NewEquipRefine_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(606, IsRequired = false, Name = @"m_stZone_NewEquipRefine_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_NewEquipRefine_Response m_stZone_NewEquipRefine_Response
        {
            get { return _m_stZone_NewEquipRefine_Response; }
            set { _m_stZone_NewEquipRefine_Response = value; }
        }
        /// <summary>
        /// Fields 607 through 610 are four separate optional members. A body can carry several of
        /// them at once, and protobuf-net writes each non-null one under its own number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(607, IsRequired = false, Name = @"m_stZone_GM_ActivityList_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GM_ActivityList_Request m_stZone_GM_ActivityList_Request
        {
            get { return _m_stZone_GM_ActivityList_Request; }
            set { _m_stZone_GM_ActivityList_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(608, IsRequired = false, Name = @"m_stZone_GM_ActivityList_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GM_ActivityList_Response m_stZone_GM_ActivityList_Response
        {
            get { return _m_stZone_GM_ActivityList_Response; }
            set { _m_stZone_GM_ActivityList_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(609, IsRequired = false, Name = @"m_stZone_GM_ChangeActivity_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GM_ChangeActivity_Notify m_stZone_GM_ChangeActivity_Notify
        {
            get { return _m_stZone_GM_ChangeActivity_Notify; }
            set { _m_stZone_GM_ChangeActivity_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(610, IsRequired = false, Name = @"m_stZone_GM_AddActivity_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GM_AddActivity_Notify m_stZone_GM_AddActivity_Notify
        {
            get { return _m_stZone_GM_AddActivity_Notify; }
            set { _m_stZone_GM_AddActivity_Notify = value; }
        }
        /// <summary>
        /// Field 611 is decoded into this property alone. Because it is a message, repeated
        /// occurrences in one stream merge rather than overwrite.
        /// </summary>
        [global::ProtoBuf.ProtoMember(611, IsRequired = false, Name = @"m_stZone_RedPointAll_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_RedPointAll_Notify m_stZone_RedPointAll_Notify
        {
            get { return _m_stZone_RedPointAll_Notify; }
            set { _m_stZone_RedPointAll_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(612, IsRequired = false, Name = @"m_stZone_GuildFightValueRank_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GuildFightValueRank_Request m_stZone_GuildFightValueRank_Request
        {
            get { return _m_stZone_GuildFightValueRank_Request; }
            set { _m_stZone_GuildFightValueRank_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(613, IsRequired = false, Name = @"m_stZone_GuildFightValueRank_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GuildFightValueRank_Response m_stZone_GuildFightValueRank_Response
        {
            get { return _m_stZone_GuildFightValueRank_Response; }
            set { _m_stZone_GuildFightValueRank_Response = value; }
        }
        /// <summary>
        /// Fields 614 through 621 come as number-adjacent pairs of request and response types. Each
        /// of the eight is an independent optional member with no shared state between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(614, IsRequired = false, Name = @"m_stZone_ActScoreRank_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActScoreRank_Request m_stZone_ActScoreRank_Request
        {
            get { return _m_stZone_ActScoreRank_Request; }
            set { _m_stZone_ActScoreRank_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(615, IsRequired = false, Name = @"m_stZone_ActScoreRank_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActScoreRank_Response m_stZone_ActScoreRank_Response
        {
            get { return _m_stZone_ActScoreRank_Response; }
            set { _m_stZone_ActScoreRank_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(616, IsRequired = false, Name = @"m_stZone_ActExtractReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActExtractReward_Request m_stZone_ActExtractReward_Request
        {
            get { return _m_stZone_ActExtractReward_Request; }
            set { _m_stZone_ActExtractReward_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(617, IsRequired = false, Name = @"m_stZone_ActExtractReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActExtractReward_Response m_stZone_ActExtractReward_Response
        {
            get { return _m_stZone_ActExtractReward_Response; }
            set { _m_stZone_ActExtractReward_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(618, IsRequired = false, Name = @"m_stZone_GetActRankReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GetActRankReward_Request m_stZone_GetActRankReward_Request
        {
            get { return _m_stZone_GetActRankReward_Request; }
            set { _m_stZone_GetActRankReward_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(619, IsRequired = false, Name = @"m_stZone_GetActRankReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_GetActRankReward_Response m_stZone_GetActRankReward_Response
        {
            get { return _m_stZone_GetActRankReward_Response; }
            set { _m_stZone_GetActRankReward_Response = value; }
        }
        /// <summary>
        /// Field 620's getter returns null unless the property was set or decoded. A caller filling
        /// a request must assign a new Zone_ActExchange_Request before setting its contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(620, IsRequired = false, Name = @"m_stZone_ActExchange_Request", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActExchange_Request m_stZone_ActExchange_Request
        {
            get { return _m_stZone_ActExchange_Request; }
            set { _m_stZone_ActExchange_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(621, IsRequired = false, Name = @"m_stZone_ActExchange_Response", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActExchange_Response m_stZone_ActExchange_Response
        {
            get { return _m_stZone_ActExchange_Response; }
            set { _m_stZone_ActExchange_Response = value; }
        }

        /// <summary>
        /// Field 622 encodes to the tag (622 &lt;&lt; 3) | 2 = 4978, a two-byte varint, followed by
        /// the nested message's length and bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(622, IsRequired = false, Name = @"m_stZone_FirstTag_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_FirstTag_Notify m_stZone_FirstTag_Notify
        {
            get { return _m_stZone_FirstTag_Notify; }
            set { _m_stZone_FirstTag_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(623, IsRequired = false, Name = @"m_stZone_ActExchangeInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ActExchangeInfo_Notify m_stZone_ActExchangeInfo_Notify
        {
            get { return _m_stZone_ActExchangeInfo_Notify; }
            set { _m_stZone_ActExchangeInfo_Notify = value; }
        }
        /// <summary>
        /// Field 624 has tag 4994. A new member needs a number not already used in this part or any
        /// other part of CSMsgBody, because protobuf-net rejects duplicate field numbers when it
        /// builds the type's model.
        /// </summary>
        [global::ProtoBuf.ProtoMember(624, IsRequired = false, Name = @"m_stZone_ArchaeologyInfo_Notify", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public Zone_ArchaeologyInfo_Notify m_stZone_ArchaeologyInfo_Notify
        {
            get { return _m_stZone_ArchaeologyInfo_Notify; }
            set { _m_stZone_ArchaeologyInfo_Notify = value; }
        }
    }
}
