/*
 * Defines a block of optional sub-message slots on the CSMsgBody protocol contract, numbered 625
 * through 691 with 679 not assigned here. Each slot has a private backing field, a public property
 * and protobuf-net attributes giving its wire tag. When the class is serialized, each set slot is
 * written as a length-delimited field under its tag. When it is deserialized, each tag found fills
 * its slot through the property setter. No member reads or writes another, so the slots share no
 * state and need no call order; a sender sets the slots it wants, and a receiver checks which ones
 * came back set.
 */
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;


namespace GameProtocol.CS
{
			public partial class CSMsgBody : IExtensible
		{
					/// <summary>
					/// Backing field for tag 625. It starts at the type's default, so a new
					/// CSMsgBody carries nothing under this tag until the setter runs or
					/// deserialization meets tag 625. Every member below repeats this field,
					/// attribute and property pattern.
					/// </summary>
					private Zone_ArchExtract_Request _m_stZone_ArchExtract_Request = default(Zone_ArchExtract_Request);
		/// <summary>
		/// An attribute argument must be a compile-time constant, so for a class type default(T)
		/// resolves to null here. protobuf-net treats a member equal to its DefaultValue as unset
		/// and leaves it out of the output, so an unused slot costs no bytes.
		/// </summary>
		[DefaultValue(default(Zone_ArchExtract_Request))]
		[ProtoMember(625, IsRequired = false, Name="m_stZone_ArchExtract_Request", DataFormat = DataFormat.Default)]
			public Zone_ArchExtract_Request m_stZone_ArchExtract_Request
			{
				// Returns the stored reference as it is, with no lazy creation. Code reading a
				// received body must check for the default before using the sub-message, because
				// the field stays at its default when tag 625 was absent.
				get { return _m_stZone_ArchExtract_Request; }
				// Stores the value with no validation, copying or change notification. Assigning
				// the default clears the slot, so tag 625 is not written on the next
				// serialization.
				set { _m_stZone_ArchExtract_Request = value; }
			}
					/// <summary>
					/// Tag 626 directly follows its Request counterpart at 625. The tag, not the
					/// property name or declaration order, identifies this member on the wire. The
					/// field key for a length-delimited message is (tag &lt;&lt; 3) | 2, here 626 ×
					/// 8 + 2 = 5010, which encodes as a two-byte varint.
					/// </summary>
					private Zone_ArchExtract_Response _m_stZone_ArchExtract_Response = default(Zone_ArchExtract_Response);
		[DefaultValue(default(Zone_ArchExtract_Response))]
		[ProtoMember(626, IsRequired = false, Name="m_stZone_ArchExtract_Response", DataFormat = DataFormat.Default)]
			public Zone_ArchExtract_Response m_stZone_ArchExtract_Response
			{
				get { return _m_stZone_ArchExtract_Response; }
				set { _m_stZone_ArchExtract_Response = value; }
			}
					/// <summary>
					/// Setting this tag-627 property does not clear any other member. Code that
					/// reuses one CSMsgBody for several sends must reset the slot used before, or
					/// both sub-messages are serialized together in one body.
					/// </summary>
					private Zone_SetAttackForm_Request _m_stZone_SetAttackForm_Request = default(Zone_SetAttackForm_Request);
		[DefaultValue(default(Zone_SetAttackForm_Request))]
		[ProtoMember(627, IsRequired = false, Name="m_stZone_SetAttackForm_Request", DataFormat = DataFormat.Default)]
			public Zone_SetAttackForm_Request m_stZone_SetAttackForm_Request
			{
				get { return _m_stZone_SetAttackForm_Request; }
				set { _m_stZone_SetAttackForm_Request = value; }
			}
					private Zone_SetAttackForm_Response _m_stZone_SetAttackForm_Response = default(Zone_SetAttackForm_Response);
		/// <summary>
		/// IsRequired = false lets the decoder accept input without tag 628, leaving this slot at
		/// its default instead of failing. Nothing here ties a filled response slot to a filled
		/// request slot or checks that either is present.
		/// </summary>
		[DefaultValue(default(Zone_SetAttackForm_Response))]
		[ProtoMember(628, IsRequired = false, Name="m_stZone_SetAttackForm_Response", DataFormat = DataFormat.Default)]
			public Zone_SetAttackForm_Response m_stZone_SetAttackForm_Response
			{
				get { return _m_stZone_SetAttackForm_Response; }
				set { _m_stZone_SetAttackForm_Response = value; }
			}
					/// <summary>
					/// Tag 629 has no neighbour sharing its name stem. Like every slot here, it is
					/// independent, written only when set, and read only by whoever inspects this
					/// property.
					/// </summary>
					private Zone_LineUpInfo_Notify _m_stZone_LineUpInfo_Notify = default(Zone_LineUpInfo_Notify);
		/// <summary>
		/// The Name string repeats the property name but plays no part in the binary encoding,
		/// which uses only the number 629. Renaming the C# property keeps encoded data compatible
		/// as long as the tag is unchanged.
		/// </summary>
		[DefaultValue(default(Zone_LineUpInfo_Notify))]
		[ProtoMember(629, IsRequired = false, Name="m_stZone_LineUpInfo_Notify", DataFormat = DataFormat.Default)]
			public Zone_LineUpInfo_Notify m_stZone_LineUpInfo_Notify
			{
				get { return _m_stZone_LineUpInfo_Notify; }
				set { _m_stZone_LineUpInfo_Notify = value; }
			}
					/// <summary>
					/// DataFormat.Default on a member whose type is itself a contract makes
					/// protobuf-net write it as a nested, length-prefixed message. For example, a
					/// 10-byte inner payload under tag 630 costs 2 key bytes, 1 length byte and 10
					/// payload bytes, 13 bytes in all.
					/// </summary>
					private Zone_CancelLineUp_Request _m_stZone_CancelLineUp_Request = default(Zone_CancelLineUp_Request);
		[DefaultValue(default(Zone_CancelLineUp_Request))]
		[ProtoMember(630, IsRequired = false, Name="m_stZone_CancelLineUp_Request", DataFormat = DataFormat.Default)]
			public Zone_CancelLineUp_Request m_stZone_CancelLineUp_Request
			{
				get { return _m_stZone_CancelLineUp_Request; }
				set { _m_stZone_CancelLineUp_Request = value; }
			}
					/// <summary>
					/// CSMsgBody is partial, so all of its declarations compile into one type.
					/// protobuf-net rejects a duplicate field number when it builds the model for
					/// that type, so tag 631 must stay unique across every member of the class.
					/// </summary>
					private Zone_CancelLineUp_Response _m_stZone_CancelLineUp_Response = default(Zone_CancelLineUp_Response);
		[DefaultValue(default(Zone_CancelLineUp_Response))]
		[ProtoMember(631, IsRequired = false, Name="m_stZone_CancelLineUp_Response", DataFormat = DataFormat.Default)]
			public Zone_CancelLineUp_Response m_stZone_CancelLineUp_Response
			{
				get { return _m_stZone_CancelLineUp_Response; }
				set { _m_stZone_CancelLineUp_Response = value; }
			}
					/// <summary>
					/// If tag 632 occurs more than once in one input, protobuf-net merges the later
					/// occurrence into the instance already held in this field instead of replacing
					/// it. This follows the protobuf rule for embedded messages.
					/// </summary>
					private Zone_QueryUin_Request _m_stZone_QueryUin_Request = default(Zone_QueryUin_Request);
		[DefaultValue(default(Zone_QueryUin_Request))]
		[ProtoMember(632, IsRequired = false, Name="m_stZone_QueryUin_Request", DataFormat = DataFormat.Default)]
			public Zone_QueryUin_Request m_stZone_QueryUin_Request
			{
				get { return _m_stZone_QueryUin_Request; }
				set { _m_stZone_QueryUin_Request = value; }
			}
					/// <summary>
					/// The serializer reaches this field only through the attributed property. Any
					/// logic later added to this getter or setter will therefore also run on every
					/// serialization and deserialization of tag 633.
					/// </summary>
					private Zone_QueryUin_Response _m_stZone_QueryUin_Response = default(Zone_QueryUin_Response);
		[DefaultValue(default(Zone_QueryUin_Response))]
		[ProtoMember(633, IsRequired = false, Name="m_stZone_QueryUin_Response", DataFormat = DataFormat.Default)]
			public Zone_QueryUin_Response m_stZone_QueryUin_Response
			{
				get { return _m_stZone_QueryUin_Response; }
				set { _m_stZone_QueryUin_Response = value; }
			}
					/// <summary>
					/// protobuf-net writes fields in ascending tag order, not declaration order.
					/// Tag 634 is emitted after 633 and before 635 no matter in which order a
					/// caller sets the properties.
					/// </summary>
					private Zone_Update_LastDay_Notify _m_stZone_Update_LastDay_Notify = default(Zone_Update_LastDay_Notify);
		[DefaultValue(default(Zone_Update_LastDay_Notify))]
		[ProtoMember(634, IsRequired = false, Name="m_stZone_Update_LastDay_Notify", DataFormat = DataFormat.Default)]
			public Zone_Update_LastDay_Notify m_stZone_Update_LastDay_Notify
			{
				get { return _m_stZone_Update_LastDay_Notify; }
				set { _m_stZone_Update_LastDay_Notify = value; }
			}
					/// <summary>
					/// The setter keeps the exact reference it is given. Changes a caller makes to
					/// that tag-635 object after assigning it, but before serializing, show up in
					/// the encoded output.
					/// </summary>
					private Zone_DailyFreeFMTimes_Notify _m_stZone_DailyFreeFMTimes_Notify = default(Zone_DailyFreeFMTimes_Notify);
		[DefaultValue(default(Zone_DailyFreeFMTimes_Notify))]
		[ProtoMember(635, IsRequired = false, Name="m_stZone_DailyFreeFMTimes_Notify", DataFormat = DataFormat.Default)]
			public Zone_DailyFreeFMTimes_Notify m_stZone_DailyFreeFMTimes_Notify
			{
				get { return _m_stZone_DailyFreeFMTimes_Notify; }
				set { _m_stZone_DailyFreeFMTimes_Notify = value; }
			}
					/// <summary>
					/// Tag 636 follows the same optional pattern. A receiver decoding a body
					/// without it sees this property at its default, the same as a freshly
					/// constructed CSMsgBody.
					/// </summary>
					private Zone_WeekAwardState_Notify _m_stZone_WeekAwardState_Notify = default(Zone_WeekAwardState_Notify);
		[DefaultValue(default(Zone_WeekAwardState_Notify))]
		[ProtoMember(636, IsRequired = false, Name="m_stZone_WeekAwardState_Notify", DataFormat = DataFormat.Default)]
			public Zone_WeekAwardState_Notify m_stZone_WeekAwardState_Notify
			{
				get { return _m_stZone_WeekAwardState_Notify; }
				set { _m_stZone_WeekAwardState_Notify = value; }
			}
					/// <summary>
					/// Tags 637 and 638 share the HeroBreach name stem and hold consecutive
					/// numbers. Nothing in this code links them, so filling the request slot
					/// neither creates nor reserves the response slot.
					/// </summary>
					private Zone_HeroBreach_Request _m_stZone_HeroBreach_Request = default(Zone_HeroBreach_Request);
		[DefaultValue(default(Zone_HeroBreach_Request))]
		[ProtoMember(637, IsRequired = false, Name="m_stZone_HeroBreach_Request", DataFormat = DataFormat.Default)]
			public Zone_HeroBreach_Request m_stZone_HeroBreach_Request
			{
				get { return _m_stZone_HeroBreach_Request; }
				set { _m_stZone_HeroBreach_Request = value; }
			}
					/// <summary>
					/// During deserialization protobuf-net creates a new instance for tag 638 and
					/// hands it to this setter, unless the field already holds one, in which case
					/// it merges into that instance.
					/// </summary>
					private Zone_HeroBreach_Response _m_stZone_HeroBreach_Response = default(Zone_HeroBreach_Response);
		[DefaultValue(default(Zone_HeroBreach_Response))]
		[ProtoMember(638, IsRequired = false, Name="m_stZone_HeroBreach_Response", DataFormat = DataFormat.Default)]
			public Zone_HeroBreach_Response m_stZone_HeroBreach_Response
			{
				get { return _m_stZone_HeroBreach_Response; }
				set { _m_stZone_HeroBreach_Response = value; }
			}
					/// <summary>
					/// An instance with no fields set is not equal to the null default, so it is
					/// still written. That costs the tag-639 key (5114, two varint bytes) plus a
					/// zero length byte, 3 bytes in total, and lets a receiver see the slot as
					/// present even though it is empty.
					/// </summary>
					private Zone_StartFightFriend_Request _m_stZone_StartFightFriend_Request = default(Zone_StartFightFriend_Request);
		[DefaultValue(default(Zone_StartFightFriend_Request))]
		[ProtoMember(639, IsRequired = false, Name="m_stZone_StartFightFriend_Request", DataFormat = DataFormat.Default)]
			public Zone_StartFightFriend_Request m_stZone_StartFightFriend_Request
			{
				get { return _m_stZone_StartFightFriend_Request; }
				set { _m_stZone_StartFightFriend_Request = value; }
			}
					/// <summary>
					/// Tag 640 sits between the two StartFightFriend and FinishFightFriend pairs.
					/// The pairs are separated by the AnabasisSweep slots at 641 and 642, so tag
					/// numbering here does not group members by name stem.
					/// </summary>
					private Zone_StartFightFriend_Response _m_stZone_StartFightFriend_Response = default(Zone_StartFightFriend_Response);
		[DefaultValue(default(Zone_StartFightFriend_Response))]
		[ProtoMember(640, IsRequired = false, Name="m_stZone_StartFightFriend_Response", DataFormat = DataFormat.Default)]
			public Zone_StartFightFriend_Response m_stZone_StartFightFriend_Response
			{
				get { return _m_stZone_StartFightFriend_Response; }
				set { _m_stZone_StartFightFriend_Response = value; }
			}
					/// <summary>
					/// Tags 641 and 642 form another request/response pair by name. As with the
					/// other pairs, the two slots are encoded and decoded separately, and either
					/// may be present without the other.
					/// </summary>
					private Zone_AnabasisSweep_Request _m_stZone_AnabasisSweep_Request = default(Zone_AnabasisSweep_Request);
		[DefaultValue(default(Zone_AnabasisSweep_Request))]
		[ProtoMember(641, IsRequired = false, Name="m_stZone_AnabasisSweep_Request", DataFormat = DataFormat.Default)]
			public Zone_AnabasisSweep_Request m_stZone_AnabasisSweep_Request
			{
				get { return _m_stZone_AnabasisSweep_Request; }
				set { _m_stZone_AnabasisSweep_Request = value; }
			}
					private Zone_AnabasisSweep_Response _m_stZone_AnabasisSweep_Response = default(Zone_AnabasisSweep_Response);
		[DefaultValue(default(Zone_AnabasisSweep_Response))]
		[ProtoMember(642, IsRequired = false, Name="m_stZone_AnabasisSweep_Response", DataFormat = DataFormat.Default)]
			public Zone_AnabasisSweep_Response m_stZone_AnabasisSweep_Response
			{
				get { return _m_stZone_AnabasisSweep_Response; }
				set { _m_stZone_AnabasisSweep_Response = value; }
			}
					/// <summary>
					/// Tag 643, same pattern. The property exposes the backing field directly, so
					/// two references to one CSMsgBody observe each other's writes to this slot at
					/// once.
					/// </summary>
					private Zone_FinishFightFriend_Request _m_stZone_FinishFightFriend_Request = default(Zone_FinishFightFriend_Request);
		[DefaultValue(default(Zone_FinishFightFriend_Request))]
		[ProtoMember(643, IsRequired = false, Name="m_stZone_FinishFightFriend_Request", DataFormat = DataFormat.Default)]
			public Zone_FinishFightFriend_Request m_stZone_FinishFightFriend_Request
			{
				get { return _m_stZone_FinishFightFriend_Request; }
				set { _m_stZone_FinishFightFriend_Request = value; }
			}
					/// <summary>
					/// Tag 644 closes the FinishFightFriend pair. Clearing it by assigning the
					/// default is the only way to stop it being sent once set, since no reset
					/// method touches these fields here.
					/// </summary>
					private Zone_FinishFightFriend_Response _m_stZone_FinishFightFriend_Response = default(Zone_FinishFightFriend_Response);
		[DefaultValue(default(Zone_FinishFightFriend_Response))]
		[ProtoMember(644, IsRequired = false, Name="m_stZone_FinishFightFriend_Response", DataFormat = DataFormat.Default)]
			public Zone_FinishFightFriend_Response m_stZone_FinishFightFriend_Response
			{
				get { return _m_stZone_FinishFightFriend_Response; }
				set { _m_stZone_FinishFightFriend_Response = value; }
			}
					/// <summary>
					/// This Response sits at tag 645, while its Request counterpart is at 648. Tag
					/// order here does not follow request-before-response, so the tag for a member
					/// cannot be inferred from the names around it.
					/// </summary>
					private Zone_FetchGlobalMail_Response _m_stZone_FetchGlobalMail_Response = default(Zone_FetchGlobalMail_Response);
		[DefaultValue(default(Zone_FetchGlobalMail_Response))]
		[ProtoMember(645, IsRequired = false, Name="m_stZone_FetchGlobalMail_Response", DataFormat = DataFormat.Default)]
			public Zone_FetchGlobalMail_Response m_stZone_FetchGlobalMail_Response
			{
				get { return _m_stZone_FetchGlobalMail_Response; }
				set { _m_stZone_FetchGlobalMail_Response = value; }
			}
					/// <summary>
					/// Tag 646 has no counterpart in this block. It is written or omitted on its
					/// own, depending only on whether this property differs from its default at
					/// serialization time.
					/// </summary>
					private Zone_RevokeGlobalMail_Notify _m_stZone_RevokeGlobalMail_Notify = default(Zone_RevokeGlobalMail_Notify);
		[DefaultValue(default(Zone_RevokeGlobalMail_Notify))]
		[ProtoMember(646, IsRequired = false, Name="m_stZone_RevokeGlobalMail_Notify", DataFormat = DataFormat.Default)]
			public Zone_RevokeGlobalMail_Notify m_stZone_RevokeGlobalMail_Notify
			{
				get { return _m_stZone_RevokeGlobalMail_Notify; }
				set { _m_stZone_RevokeGlobalMail_Notify = value; }
			}
					/// <summary>
					/// Tag 647 comes between the FetchGlobalMail response (645) and request (648).
					/// The numbers are fixed by the attributes, whatever the grouping of names
					/// suggests.
					/// </summary>
					private Zone_AddNewGlobalMail_Request _m_stZone_AddNewGlobalMail_Request = default(Zone_AddNewGlobalMail_Request);
		[DefaultValue(default(Zone_AddNewGlobalMail_Request))]
		[ProtoMember(647, IsRequired = false, Name="m_stZone_AddNewGlobalMail_Request", DataFormat = DataFormat.Default)]
			public Zone_AddNewGlobalMail_Request m_stZone_AddNewGlobalMail_Request
			{
				get { return _m_stZone_AddNewGlobalMail_Request; }
				set { _m_stZone_AddNewGlobalMail_Request = value; }
			}
					/// <summary>
					/// Tag 648 is the request half whose response was numbered earlier at 645.
					/// Swapping the two numbers to restore name order would make older encoded data
					/// decode into the wrong slot.
					/// </summary>
					private Zone_FetchGlobalMail_Request _m_stZone_FetchGlobalMail_Request = default(Zone_FetchGlobalMail_Request);
		[DefaultValue(default(Zone_FetchGlobalMail_Request))]
		[ProtoMember(648, IsRequired = false, Name="m_stZone_FetchGlobalMail_Request", DataFormat = DataFormat.Default)]
			public Zone_FetchGlobalMail_Request m_stZone_FetchGlobalMail_Request
			{
				get { return _m_stZone_FetchGlobalMail_Request; }
				set { _m_stZone_FetchGlobalMail_Request = value; }
			}
					/// <summary>
					/// Tag 649 follows the same optional pattern. Because the class implements
					/// IExtensible, a receiver whose contract lacks some tag keeps that field in
					/// the extension data instead of failing on it.
					/// </summary>
					private Zone_FriendCombatTimes_Notify _m_stZone_FriendCombatTimes_Notify = default(Zone_FriendCombatTimes_Notify);
		[DefaultValue(default(Zone_FriendCombatTimes_Notify))]
		[ProtoMember(649, IsRequired = false, Name="m_stZone_FriendCombatTimes_Notify", DataFormat = DataFormat.Default)]
			public Zone_FriendCombatTimes_Notify m_stZone_FriendCombatTimes_Notify
			{
				get { return _m_stZone_FriendCombatTimes_Notify; }
				set { _m_stZone_FriendCombatTimes_Notify = value; }
			}
					/// <summary>
					/// Tag 650: the getter never returns a placeholder, so a caller that writes
					/// into a sub-object it read from here must first assign one if the slot is
					/// still at its default.
					/// </summary>
					private Zone_NewCombatRecord_Notify _m_stZone_NewCombatRecord_Notify = default(Zone_NewCombatRecord_Notify);
		[DefaultValue(default(Zone_NewCombatRecord_Notify))]
		[ProtoMember(650, IsRequired = false, Name="m_stZone_NewCombatRecord_Notify", DataFormat = DataFormat.Default)]
			public Zone_NewCombatRecord_Notify m_stZone_NewCombatRecord_Notify
			{
				get { return _m_stZone_NewCombatRecord_Notify; }
				set { _m_stZone_NewCombatRecord_Notify = value; }
			}
					/// <summary>
					/// Tag 651, same pattern; it carries no checks of its own, and any constraint
					/// on its content is enforced by whatever reads the property, not by this
					/// class.
					/// </summary>
					private Zone_FightVerify_Notify _m_stZone_FightVerify_Notify = default(Zone_FightVerify_Notify);
		[DefaultValue(default(Zone_FightVerify_Notify))]
		[ProtoMember(651, IsRequired = false, Name="m_stZone_FightVerify_Notify", DataFormat = DataFormat.Default)]
			public Zone_FightVerify_Notify m_stZone_FightVerify_Notify
			{
				get { return _m_stZone_FightVerify_Notify; }
				set { _m_stZone_FightVerify_Notify = value; }
			}
					/// <summary>
					/// Tags 652 through 655 are Response-named members with no Request of the same
					/// stem in this block. Each is read and written independently of the others.
					/// </summary>
					private Zone_FriendList_Response _m_stZone_FriendList_Response = default(Zone_FriendList_Response);
		[DefaultValue(default(Zone_FriendList_Response))]
		[ProtoMember(652, IsRequired = false, Name="m_stZone_FriendList_Response", DataFormat = DataFormat.Default)]
			public Zone_FriendList_Response m_stZone_FriendList_Response
			{
				get { return _m_stZone_FriendList_Response; }
				set { _m_stZone_FriendList_Response = value; }
			}
					private Zone_FriendEvtList_Response _m_stZone_FriendEvtList_Response = default(Zone_FriendEvtList_Response);
		[DefaultValue(default(Zone_FriendEvtList_Response))]
		[ProtoMember(653, IsRequired = false, Name="m_stZone_FriendEvtList_Response", DataFormat = DataFormat.Default)]
			public Zone_FriendEvtList_Response m_stZone_FriendEvtList_Response
			{
				get { return _m_stZone_FriendEvtList_Response; }
				set { _m_stZone_FriendEvtList_Response = value; }
			}
					private Zone_FriendCombatRecord_Response _m_stZone_FriendCombatRecord_Response = default(Zone_FriendCombatRecord_Response);
		[DefaultValue(default(Zone_FriendCombatRecord_Response))]
		[ProtoMember(654, IsRequired = false, Name="m_stZone_FriendCombatRecord_Response", DataFormat = DataFormat.Default)]
			public Zone_FriendCombatRecord_Response m_stZone_FriendCombatRecord_Response
			{
				get { return _m_stZone_FriendCombatRecord_Response; }
				set { _m_stZone_FriendCombatRecord_Response = value; }
			}
					/// <summary>
					/// Tag 655 ends the run of Zone_ members that begins at 625. The next member
					/// switches prefix but continues the same numbering without a gap.
					/// </summary>
					private Zone_SummaryList_Response _m_stZone_SummaryList_Response = default(Zone_SummaryList_Response);
		[DefaultValue(default(Zone_SummaryList_Response))]
		[ProtoMember(655, IsRequired = false, Name="m_stZone_SummaryList_Response", DataFormat = DataFormat.Default)]
			public Zone_SummaryList_Response m_stZone_SummaryList_Response
			{
				get { return _m_stZone_SummaryList_Response; }
				set { _m_stZone_SummaryList_Response = value; }
			}
					/// <summary>
					/// From tag 656 the types carry a World_ prefix instead of Zone_. They share
					/// the same tag space and the same property pattern, and the prefix changes
					/// nothing in how they are encoded.
					/// </summary>
					private World_FetchFriendCombat_Request _m_stWorld_FetchFriendCombat_Request = default(World_FetchFriendCombat_Request);
		[DefaultValue(default(World_FetchFriendCombat_Request))]
		[ProtoMember(656, IsRequired = false, Name="m_stWorld_FetchFriendCombat_Request", DataFormat = DataFormat.Default)]
			public World_FetchFriendCombat_Request m_stWorld_FetchFriendCombat_Request
			{
				get { return _m_stWorld_FetchFriendCombat_Request; }
				set { _m_stWorld_FetchFriendCombat_Request = value; }
			}
					private World_FetchFriendCombat_Response _m_stWorld_FetchFriendCombat_Response = default(World_FetchFriendCombat_Response);
		[DefaultValue(default(World_FetchFriendCombat_Response))]
		[ProtoMember(657, IsRequired = false, Name="m_stWorld_FetchFriendCombat_Response", DataFormat = DataFormat.Default)]
			public World_FetchFriendCombat_Response m_stWorld_FetchFriendCombat_Response
			{
				get { return _m_stWorld_FetchFriendCombat_Response; }
				set { _m_stWorld_FetchFriendCombat_Response = value; }
			}
					/// <summary>
					/// Tags 658 and 659 form the CreateFriendCombat pair. Like the
					/// FetchFriendCombat pair at 656 and 657, each slot is written only when set.
					/// </summary>
					private World_CreateFriendCombat_Request _m_stWorld_CreateFriendCombat_Request = default(World_CreateFriendCombat_Request);
		[DefaultValue(default(World_CreateFriendCombat_Request))]
		[ProtoMember(658, IsRequired = false, Name="m_stWorld_CreateFriendCombat_Request", DataFormat = DataFormat.Default)]
			public World_CreateFriendCombat_Request m_stWorld_CreateFriendCombat_Request
			{
				get { return _m_stWorld_CreateFriendCombat_Request; }
				set { _m_stWorld_CreateFriendCombat_Request = value; }
			}
					private World_CreateFriendCombat_Response _m_stWorld_CreateFriendCombat_Response = default(World_CreateFriendCombat_Response);
		[DefaultValue(default(World_CreateFriendCombat_Response))]
		[ProtoMember(659, IsRequired = false, Name="m_stWorld_CreateFriendCombat_Response", DataFormat = DataFormat.Default)]
			public World_CreateFriendCombat_Response m_stWorld_CreateFriendCombat_Response
			{
				get { return _m_stWorld_CreateFriendCombat_Response; }
				set { _m_stWorld_CreateFriendCombat_Response = value; }
			}
					/// <summary>
					/// Tags 660 and 661 pair a fetch request with its response. Setting both in one
					/// body is allowed by this code, and both would be written, in tag order.
					/// </summary>
					private World_FetchFriendList_Request _m_stWorld_FetchFriendList_Request = default(World_FetchFriendList_Request);
		[DefaultValue(default(World_FetchFriendList_Request))]
		[ProtoMember(660, IsRequired = false, Name="m_stWorld_FetchFriendList_Request", DataFormat = DataFormat.Default)]
			public World_FetchFriendList_Request m_stWorld_FetchFriendList_Request
			{
				get { return _m_stWorld_FetchFriendList_Request; }
				set { _m_stWorld_FetchFriendList_Request = value; }
			}
					private World_FetchFriendList_Response _m_stWorld_FetchFriendList_Response = default(World_FetchFriendList_Response);
		[DefaultValue(default(World_FetchFriendList_Response))]
		[ProtoMember(661, IsRequired = false, Name="m_stWorld_FetchFriendList_Response", DataFormat = DataFormat.Default)]
			public World_FetchFriendList_Response m_stWorld_FetchFriendList_Response
			{
				get { return _m_stWorld_FetchFriendList_Response; }
				set { _m_stWorld_FetchFriendList_Response = value; }
			}
					/// <summary>
					/// Tag 662, same pattern. With every tag here above 15, each set slot costs a
					/// two-byte key in addition to its length prefix and payload.
					/// </summary>
					private World_CreateFriend_Request _m_stWorld_CreateFriend_Request = default(World_CreateFriend_Request);
		[DefaultValue(default(World_CreateFriend_Request))]
		[ProtoMember(662, IsRequired = false, Name="m_stWorld_CreateFriend_Request", DataFormat = DataFormat.Default)]
			public World_CreateFriend_Request m_stWorld_CreateFriend_Request
			{
				get { return _m_stWorld_CreateFriend_Request; }
				set { _m_stWorld_CreateFriend_Request = value; }
			}
					private World_CreateFriend_Response _m_stWorld_CreateFriend_Response = default(World_CreateFriend_Response);
		[DefaultValue(default(World_CreateFriend_Response))]
		[ProtoMember(663, IsRequired = false, Name="m_stWorld_CreateFriend_Response", DataFormat = DataFormat.Default)]
			public World_CreateFriend_Response m_stWorld_CreateFriend_Response
			{
				get { return _m_stWorld_CreateFriend_Response; }
				set { _m_stWorld_CreateFriend_Response = value; }
			}
					/// <summary>
					/// Tags 664 and 665 form the DeleteFriend pair. Their numbers must not change,
					/// because a receiver locates this slot only by tag, never by position or name.
					/// </summary>
					private World_DeleteFriend_Request _m_stWorld_DeleteFriend_Request = default(World_DeleteFriend_Request);
		[DefaultValue(default(World_DeleteFriend_Request))]
		[ProtoMember(664, IsRequired = false, Name="m_stWorld_DeleteFriend_Request", DataFormat = DataFormat.Default)]
			public World_DeleteFriend_Request m_stWorld_DeleteFriend_Request
			{
				get { return _m_stWorld_DeleteFriend_Request; }
				set { _m_stWorld_DeleteFriend_Request = value; }
			}
					private World_DeleteFriend_Response _m_stWorld_DeleteFriend_Response = default(World_DeleteFriend_Response);
		[DefaultValue(default(World_DeleteFriend_Response))]
		[ProtoMember(665, IsRequired = false, Name="m_stWorld_DeleteFriend_Response", DataFormat = DataFormat.Default)]
			public World_DeleteFriend_Response m_stWorld_DeleteFriend_Response
			{
				get { return _m_stWorld_DeleteFriend_Response; }
				set { _m_stWorld_DeleteFriend_Response = value; }
			}
					/// <summary>
					/// Tags 666 to 669 hold the CreateFriendEvt and DeleteFriendEvt pairs in
					/// request-then-response order, unlike the GlobalMail members earlier in the
					/// block.
					/// </summary>
					private World_CreateFriendEvt_Request _m_stWorld_CreateFriendEvt_Request = default(World_CreateFriendEvt_Request);
		[DefaultValue(default(World_CreateFriendEvt_Request))]
		[ProtoMember(666, IsRequired = false, Name="m_stWorld_CreateFriendEvt_Request", DataFormat = DataFormat.Default)]
			public World_CreateFriendEvt_Request m_stWorld_CreateFriendEvt_Request
			{
				get { return _m_stWorld_CreateFriendEvt_Request; }
				set { _m_stWorld_CreateFriendEvt_Request = value; }
			}
					private World_CreateFriendEvt_Response _m_stWorld_CreateFriendEvt_Response = default(World_CreateFriendEvt_Response);
		[DefaultValue(default(World_CreateFriendEvt_Response))]
		[ProtoMember(667, IsRequired = false, Name="m_stWorld_CreateFriendEvt_Response", DataFormat = DataFormat.Default)]
			public World_CreateFriendEvt_Response m_stWorld_CreateFriendEvt_Response
			{
				get { return _m_stWorld_CreateFriendEvt_Response; }
				set { _m_stWorld_CreateFriendEvt_Response = value; }
			}
					private World_DeleteFriendEvt_Request _m_stWorld_DeleteFriendEvt_Request = default(World_DeleteFriendEvt_Request);
		[DefaultValue(default(World_DeleteFriendEvt_Request))]
		[ProtoMember(668, IsRequired = false, Name="m_stWorld_DeleteFriendEvt_Request", DataFormat = DataFormat.Default)]
			public World_DeleteFriendEvt_Request m_stWorld_DeleteFriendEvt_Request
			{
				get { return _m_stWorld_DeleteFriendEvt_Request; }
				set { _m_stWorld_DeleteFriendEvt_Request = value; }
			}
					private World_DeleteFriendEvt_Response _m_stWorld_DeleteFriendEvt_Response = default(World_DeleteFriendEvt_Response);
		[DefaultValue(default(World_DeleteFriendEvt_Response))]
		[ProtoMember(669, IsRequired = false, Name="m_stWorld_DeleteFriendEvt_Response", DataFormat = DataFormat.Default)]
			public World_DeleteFriendEvt_Response m_stWorld_DeleteFriendEvt_Response
			{
				get { return _m_stWorld_DeleteFriendEvt_Response; }
				set { _m_stWorld_DeleteFriendEvt_Response = value; }
			}
					/// <summary>
					/// From tag 670 the members switch to the MineTreasure and Treasure name stems,
					/// still in the Zone_ prefix and still consecutive, with each request directly
					/// followed by its response.
					/// </summary>
					private Zone_MineTreasure_Request _m_stZone_MineTreasure_Request = default(Zone_MineTreasure_Request);
		[DefaultValue(default(Zone_MineTreasure_Request))]
		[ProtoMember(670, IsRequired = false, Name="m_stZone_MineTreasure_Request", DataFormat = DataFormat.Default)]
			public Zone_MineTreasure_Request m_stZone_MineTreasure_Request
			{
				get { return _m_stZone_MineTreasure_Request; }
				set { _m_stZone_MineTreasure_Request = value; }
			}
					private Zone_MineTreasure_Response _m_stZone_MineTreasure_Response = default(Zone_MineTreasure_Response);
		[DefaultValue(default(Zone_MineTreasure_Response))]
		[ProtoMember(671, IsRequired = false, Name="m_stZone_MineTreasure_Response", DataFormat = DataFormat.Default)]
			public Zone_MineTreasure_Response m_stZone_MineTreasure_Response
			{
				get { return _m_stZone_MineTreasure_Response; }
				set { _m_stZone_MineTreasure_Response = value; }
			}
					private Zone_AckInviteTreasure_Request _m_stZone_AckInviteTreasure_Request = default(Zone_AckInviteTreasure_Request);
		[DefaultValue(default(Zone_AckInviteTreasure_Request))]
		[ProtoMember(672, IsRequired = false, Name="m_stZone_AckInviteTreasure_Request", DataFormat = DataFormat.Default)]
			public Zone_AckInviteTreasure_Request m_stZone_AckInviteTreasure_Request
			{
				get { return _m_stZone_AckInviteTreasure_Request; }
				set { _m_stZone_AckInviteTreasure_Request = value; }
			}
					private Zone_AckInviteTreasure_Response _m_stZone_AckInviteTreasure_Response = default(Zone_AckInviteTreasure_Response);
		[DefaultValue(default(Zone_AckInviteTreasure_Response))]
		[ProtoMember(673, IsRequired = false, Name="m_stZone_AckInviteTreasure_Response", DataFormat = DataFormat.Default)]
			public Zone_AckInviteTreasure_Response m_stZone_AckInviteTreasure_Response
			{
				get { return _m_stZone_AckInviteTreasure_Response; }
				set { _m_stZone_AckInviteTreasure_Response = value; }
			}
					/// <summary>
					/// Tag 674 opens the ChangeMineForm pair. The request at 674 and response at
					/// 675 are separate slots, so setting one leaves the other at its default.
					/// </summary>
					private Zone_ChangeMineForm_Request _m_stZone_ChangeMineForm_Request = default(Zone_ChangeMineForm_Request);
		[DefaultValue(default(Zone_ChangeMineForm_Request))]
		[ProtoMember(674, IsRequired = false, Name="m_stZone_ChangeMineForm_Request", DataFormat = DataFormat.Default)]
			public Zone_ChangeMineForm_Request m_stZone_ChangeMineForm_Request
			{
				get { return _m_stZone_ChangeMineForm_Request; }
				set { _m_stZone_ChangeMineForm_Request = value; }
			}
					private Zone_ChangeMineForm_Response _m_stZone_ChangeMineForm_Response = default(Zone_ChangeMineForm_Response);
		[DefaultValue(default(Zone_ChangeMineForm_Response))]
		[ProtoMember(675, IsRequired = false, Name="m_stZone_ChangeMineForm_Response", DataFormat = DataFormat.Default)]
			public Zone_ChangeMineForm_Response m_stZone_ChangeMineForm_Response
			{
				get { return _m_stZone_ChangeMineForm_Response; }
				set { _m_stZone_ChangeMineForm_Response = value; }
			}
					/// <summary>
					/// Tag 676, same pattern. A sub-message's own fields are encoded inside the
					/// length prefix of this slot, so their tags cannot clash with tags of
					/// CSMsgBody.
					/// </summary>
					private Zone_GetMineTreasureAward_Request _m_stZone_GetMineTreasureAward_Request = default(Zone_GetMineTreasureAward_Request);
		[DefaultValue(default(Zone_GetMineTreasureAward_Request))]
		[ProtoMember(676, IsRequired = false, Name="m_stZone_GetMineTreasureAward_Request", DataFormat = DataFormat.Default)]
			public Zone_GetMineTreasureAward_Request m_stZone_GetMineTreasureAward_Request
			{
				get { return _m_stZone_GetMineTreasureAward_Request; }
				set { _m_stZone_GetMineTreasureAward_Request = value; }
			}
					private Zone_GetMineTreasureAward_Response _m_stZone_GetMineTreasureAward_Response = default(Zone_GetMineTreasureAward_Response);
		[DefaultValue(default(Zone_GetMineTreasureAward_Response))]
		[ProtoMember(677, IsRequired = false, Name="m_stZone_GetMineTreasureAward_Response", DataFormat = DataFormat.Default)]
			public Zone_GetMineTreasureAward_Response m_stZone_GetMineTreasureAward_Response
			{
				get { return _m_stZone_GetMineTreasureAward_Response; }
				set { _m_stZone_GetMineTreasureAward_Response = value; }
			}
					/// <summary>
					/// Tag 678 is the last number before the sequence jumps to 680. Tags are the
					/// wire identity, so renumbering any member to close that gap would make
					/// previously encoded data land in the wrong slot or be kept as unknown
					/// extension data.
					/// </summary>
					private Zone_TreasureData_Notify _m_stZone_TreasureData_Notify = default(Zone_TreasureData_Notify);
		[DefaultValue(default(Zone_TreasureData_Notify))]
		[ProtoMember(678, IsRequired = false, Name="m_stZone_TreasureData_Notify", DataFormat = DataFormat.Default)]
			public Zone_TreasureData_Notify m_stZone_TreasureData_Notify
			{
				get { return _m_stZone_TreasureData_Notify; }
				set { _m_stZone_TreasureData_Notify = value; }
			}
					/// <summary>
					/// Tag 680 resumes the numbering after the skipped 679. It and the following
					/// members keep the request-then-response order on consecutive numbers.
					/// </summary>
					private Zone_SearchTreasure_Request _m_stZone_SearchTreasure_Request = default(Zone_SearchTreasure_Request);
		[DefaultValue(default(Zone_SearchTreasure_Request))]
		[ProtoMember(680, IsRequired = false, Name="m_stZone_SearchTreasure_Request", DataFormat = DataFormat.Default)]
			public Zone_SearchTreasure_Request m_stZone_SearchTreasure_Request
			{
				get { return _m_stZone_SearchTreasure_Request; }
				set { _m_stZone_SearchTreasure_Request = value; }
			}
					private Zone_SearchTreasure_Response _m_stZone_SearchTreasure_Response = default(Zone_SearchTreasure_Response);
		[DefaultValue(default(Zone_SearchTreasure_Response))]
		[ProtoMember(681, IsRequired = false, Name="m_stZone_SearchTreasure_Response", DataFormat = DataFormat.Default)]
			public Zone_SearchTreasure_Response m_stZone_SearchTreasure_Response
			{
				get { return _m_stZone_SearchTreasure_Response; }
				set { _m_stZone_SearchTreasure_Response = value; }
			}
					/// <summary>
					/// Tags 682 and 683 form the CheckTreasureForm pair. Like all slots here, they
					/// default to the type's default and are omitted from output until a caller
					/// assigns them.
					/// </summary>
					private Zone_CheckTreasureForm_Request _m_stZone_CheckTreasureForm_Request = default(Zone_CheckTreasureForm_Request);
		[DefaultValue(default(Zone_CheckTreasureForm_Request))]
		[ProtoMember(682, IsRequired = false, Name="m_stZone_CheckTreasureForm_Request", DataFormat = DataFormat.Default)]
			public Zone_CheckTreasureForm_Request m_stZone_CheckTreasureForm_Request
			{
				get { return _m_stZone_CheckTreasureForm_Request; }
				set { _m_stZone_CheckTreasureForm_Request = value; }
			}
					private Zone_CheckTreasureForm_Response _m_stZone_CheckTreasureForm_Response = default(Zone_CheckTreasureForm_Response);
		[DefaultValue(default(Zone_CheckTreasureForm_Response))]
		[ProtoMember(683, IsRequired = false, Name="m_stZone_CheckTreasureForm_Response", DataFormat = DataFormat.Default)]
			public Zone_CheckTreasureForm_Response m_stZone_CheckTreasureForm_Response
			{
				get { return _m_stZone_CheckTreasureForm_Response; }
				set { _m_stZone_CheckTreasureForm_Response = value; }
			}
					/// <summary>
					/// Tags 684 to 687 hold the StartRobTreasure and FinRobTreasure pairs. Nothing
					/// in this class enforces any order between filling the start slots and the
					/// finish slots.
					/// </summary>
					private Zone_StartRobTreasure_Request _m_stZone_StartRobTreasure_Request = default(Zone_StartRobTreasure_Request);
		[DefaultValue(default(Zone_StartRobTreasure_Request))]
		[ProtoMember(684, IsRequired = false, Name="m_stZone_StartRobTreasure_Request", DataFormat = DataFormat.Default)]
			public Zone_StartRobTreasure_Request m_stZone_StartRobTreasure_Request
			{
				get { return _m_stZone_StartRobTreasure_Request; }
				set { _m_stZone_StartRobTreasure_Request = value; }
			}
					private Zone_StartRobTreasure_Response _m_stZone_StartRobTreasure_Response = default(Zone_StartRobTreasure_Response);
		[DefaultValue(default(Zone_StartRobTreasure_Response))]
		[ProtoMember(685, IsRequired = false, Name="m_stZone_StartRobTreasure_Response", DataFormat = DataFormat.Default)]
			public Zone_StartRobTreasure_Response m_stZone_StartRobTreasure_Response
			{
				get { return _m_stZone_StartRobTreasure_Response; }
				set { _m_stZone_StartRobTreasure_Response = value; }
			}
					private Zone_FinRobTreasure_Request _m_stZone_FinRobTreasure_Request = default(Zone_FinRobTreasure_Request);
		[DefaultValue(default(Zone_FinRobTreasure_Request))]
		[ProtoMember(686, IsRequired = false, Name="m_stZone_FinRobTreasure_Request", DataFormat = DataFormat.Default)]
			public Zone_FinRobTreasure_Request m_stZone_FinRobTreasure_Request
			{
				get { return _m_stZone_FinRobTreasure_Request; }
				set { _m_stZone_FinRobTreasure_Request = value; }
			}
					private Zone_FinRobTreasure_Response _m_stZone_FinRobTreasure_Response = default(Zone_FinRobTreasure_Response);
		[DefaultValue(default(Zone_FinRobTreasure_Response))]
		[ProtoMember(687, IsRequired = false, Name="m_stZone_FinRobTreasure_Response", DataFormat = DataFormat.Default)]
			public Zone_FinRobTreasure_Response m_stZone_FinRobTreasure_Response
			{
				get { return _m_stZone_FinRobTreasure_Response; }
				set { _m_stZone_FinRobTreasure_Response = value; }
			}
					/// <summary>
					/// Tags 688 and 689 are two Notify-named members with adjacent numbers. They
					/// are independent slots, so either, both or neither may appear in one body.
					/// </summary>
					private Zone_RobTreasure_Notify _m_stZone_RobTreasure_Notify = default(Zone_RobTreasure_Notify);
		[DefaultValue(default(Zone_RobTreasure_Notify))]
		[ProtoMember(688, IsRequired = false, Name="m_stZone_RobTreasure_Notify", DataFormat = DataFormat.Default)]
			public Zone_RobTreasure_Notify m_stZone_RobTreasure_Notify
			{
				get { return _m_stZone_RobTreasure_Notify; }
				set { _m_stZone_RobTreasure_Notify = value; }
			}
					private Zone_BeRobTreasure_Notify _m_stZone_BeRobTreasure_Notify = default(Zone_BeRobTreasure_Notify);
		[DefaultValue(default(Zone_BeRobTreasure_Notify))]
		[ProtoMember(689, IsRequired = false, Name="m_stZone_BeRobTreasure_Notify", DataFormat = DataFormat.Default)]
			public Zone_BeRobTreasure_Notify m_stZone_BeRobTreasure_Notify
			{
				get { return _m_stZone_BeRobTreasure_Notify; }
				set { _m_stZone_BeRobTreasure_Notify = value; }
			}
					/// <summary>
					/// Tag 690 starts the Tailor_LevelUp pair. Its key is 690 × 8 + 2 = 5522, again
					/// two varint bytes.
					/// </summary>
					private Zone_Tailor_LevelUp_Request _m_stZone_Tailor_LevelUp_Request = default(Zone_Tailor_LevelUp_Request);
		[DefaultValue(default(Zone_Tailor_LevelUp_Request))]
		[ProtoMember(690, IsRequired = false, Name="m_stZone_Tailor_LevelUp_Request", DataFormat = DataFormat.Default)]
			public Zone_Tailor_LevelUp_Request m_stZone_Tailor_LevelUp_Request
			{
				get { return _m_stZone_Tailor_LevelUp_Request; }
				set { _m_stZone_Tailor_LevelUp_Request = value; }
			}
					/// <summary>
					/// Tag 691 is the highest number in this block; its key is 691 × 8 + 2 = 5530.
					/// Keys stay at two bytes up to field number 2047 (key 16378, within the
					/// two-byte limit of 16383), so a member numbered above that would cost a third
					/// key byte each time it is sent.
					/// </summary>
					private Zone_Tailor_LevelUp_Response _m_stZone_Tailor_LevelUp_Response = default(Zone_Tailor_LevelUp_Response);
		[DefaultValue(default(Zone_Tailor_LevelUp_Response))]
		[ProtoMember(691, IsRequired = false, Name="m_stZone_Tailor_LevelUp_Response", DataFormat = DataFormat.Default)]
			public Zone_Tailor_LevelUp_Response m_stZone_Tailor_LevelUp_Response
			{
				get { return _m_stZone_Tailor_LevelUp_Response; }
				// Last setter in this block. Like the others, it only stores the reference, and
				// deserialization calls it when tag 691 is present in the input.
				set { _m_stZone_Tailor_LevelUp_Response = value; }
			}
	}

}
