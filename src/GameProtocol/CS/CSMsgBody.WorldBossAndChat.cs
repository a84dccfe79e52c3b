/*
 * Adds sixty-six optional nested-message slots to the partial CSMsgBody class, using protobuf
 * field numbers 343 through 408 with no gaps. Each slot has a private field that starts at null
 * and a public property whose getter and setter pass that reference through unchanged. A sender
 * fills in the slots it needs and serializes the body. protobuf-net writes each non-null slot as a
 * length-prefixed nested message under its number and skips the null ones. A receiver gets back
 * only the slots present in the stream, and every other slot stays null. The slot types fall under
 * the Zone_, World_ and MailDB_ type-name prefixes.
 */
namespace GameProtocol.CS
{
	public partial class CSMsgBody : ProtoBuf.IExtensible
	{
		/// <summary>
		/// The backing field starts at null, so a newly constructed body carries no tag 343. The
		/// serializer emits this slot only after a Zone_TailorMatrial_Notify instance has been
		/// assigned.
		/// </summary>
		private Zone_TailorMatrial_Notify _m_stZone_TailorMatrial_Notify = null;
		/// <summary>
		/// Only the number 343 in this attribute reaches the wire. protobuf-net forms the key as
		/// (343 &lt;&lt; 3) | 2 = 2746, which varint-encodes to two bytes, followed by the nested
		/// message's length and bytes. Changing the number breaks decoding with any peer that still
		/// uses 343. The number must also stay unique among every ProtoMember of CSMsgBody,
		/// including those declared in its other partial files.
		/// </summary>
		[ProtoBuf.ProtoMember(343, IsRequired = false, Name="m_stZone_TailorMatrial_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_TailorMatrial_Notify m_stZone_TailorMatrial_Notify
		{
			// The getter returns the stored reference itself, not a copy. Code that reads this
			// property and then edits the returned object changes what the next serialization of
			// this body writes.
			get { return _m_stZone_TailorMatrial_Notify; }
			// The setter does no check and no copy. Assigning null drops tag 343 from later
			// output. An assigned object stays shared with the code that created it, so that
			// code's later changes also show up here.
			set { _m_stZone_TailorMatrial_Notify = value; }
		}
		private Zone_RefreshTailorReward_Request _m_stZone_RefreshTailorReward_Request = null;
		/// <summary>
		/// IsRequired = false means a stream without tag 344 deserializes without error and leaves
		/// this property null. Any handler that reads it must test for null before dereferencing.
		/// </summary>
		[ProtoBuf.ProtoMember(344, IsRequired = false, Name="m_stZone_RefreshTailorReward_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_RefreshTailorReward_Request m_stZone_RefreshTailorReward_Request
		{
			get { return _m_stZone_RefreshTailorReward_Request; }
			set { _m_stZone_RefreshTailorReward_Request = value; }
		}
		private Zone_RefreshTailorReward_Response _m_stZone_RefreshTailorReward_Response = null;
		/// <summary>
		/// DefaultValue(null) matches the null initializer on the backing field above. protobuf-net
		/// does not write a value equal to a member's declared default. For a reference-type
		/// member, null is never written in any case. Keeping the attribute and the initializer in
		/// step keeps the in-memory default and the assumed wire default the same.
		/// </summary>
		[ProtoBuf.ProtoMember(345, IsRequired = false, Name="m_stZone_RefreshTailorReward_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_RefreshTailorReward_Response m_stZone_RefreshTailorReward_Response
		{
			// Reads see whatever the last deserialization or assignment left here. Between those
			// events the value does not change on its own, because the accessor computes nothing.
			get { return _m_stZone_RefreshTailorReward_Response; }
			set { _m_stZone_RefreshTailorReward_Response = value; }
		}
		private Zone_GetTailorReward_Request _m_stZone_GetTailorReward_Request = null;
		/// <summary>
		/// The Name string feeds protobuf-net's naming and schema output, not the binary stream.
		/// Renaming the property or this string leaves encoded messages compatible as long as the
		/// number 346 stays the same.
		/// </summary>
		[ProtoBuf.ProtoMember(346, IsRequired = false, Name="m_stZone_GetTailorReward_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_GetTailorReward_Request m_stZone_GetTailorReward_Request
		{
			get { return _m_stZone_GetTailorReward_Request; }
			set { _m_stZone_GetTailorReward_Request = value; }
		}
		private Zone_GetTailorReward_Response _m_stZone_GetTailorReward_Response = null;
		/// <summary>
		/// With DataFormat.Default, a class-typed member is written as a length-delimited field
		/// (wire type 2): the key, then a varint byte count, then the nested message's own fields.
		/// Switching to DataFormat.Group would change the encoding and break peers that expect the
		/// length prefix.
		/// </summary>
		[ProtoBuf.ProtoMember(347, IsRequired = false, Name="m_stZone_GetTailorReward_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_GetTailorReward_Response m_stZone_GetTailorReward_Response
		{
			get { return _m_stZone_GetTailorReward_Response; }
			set { _m_stZone_GetTailorReward_Response = value; }
		}
		private Zone_FightWorldBoss_Request _m_stZone_FightWorldBoss_Request = null;
		/// <summary>
		/// Tag 348 gets key 348 * 8 + 2 = 2786, again two bytes. Every number in this file, from
		/// 343 to 408, produces a two-byte key, because 343 * 8 = 2744 is at least 128 and 408 * 8
		/// + 7 = 3271 is below 16384.
		/// </summary>
		[ProtoBuf.ProtoMember(348, IsRequired = false, Name="m_stZone_FightWorldBoss_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FightWorldBoss_Request m_stZone_FightWorldBoss_Request
		{
			get { return _m_stZone_FightWorldBoss_Request; }
			// An empty but non-null Zone_FightWorldBoss_Request is still written. That costs two
			// key bytes plus one zero length byte, three bytes in all. A receiver can therefore
			// tell "sent with no fields" apart from "not sent", which comes back as null.
			set { _m_stZone_FightWorldBoss_Request = value; }
		}
		private Zone_WorldBossHurt_Upload _m_stZone_WorldBossHurt_Upload = null;
		[ProtoBuf.ProtoMember(349, IsRequired = false, Name="m_stZone_WorldBossHurt_Upload", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_WorldBossHurt_Upload m_stZone_WorldBossHurt_Upload
		{
			get { return _m_stZone_WorldBossHurt_Upload; }
			set { _m_stZone_WorldBossHurt_Upload = value; }
		}
		private Zone_EnterWorldBoss_Response _m_stZone_EnterWorldBoss_Response = null;
		/// <summary>
		/// The numbers do not pair requests with responses: 350 holds a response, and neither 349
		/// nor 351 is its request. No slot's number can be derived from another slot's number, so
		/// each one must be read from its own attribute.
		/// </summary>
		[ProtoBuf.ProtoMember(350, IsRequired = false, Name="m_stZone_EnterWorldBoss_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_EnterWorldBoss_Response m_stZone_EnterWorldBoss_Response
		{
			get { return _m_stZone_EnterWorldBoss_Response; }
			set { _m_stZone_EnterWorldBoss_Response = value; }
		}
		private Zone_FightWorldBoss_Response _m_stZone_FightWorldBoss_Response = null;
		[ProtoBuf.ProtoMember(351, IsRequired = false, Name="m_stZone_FightWorldBoss_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FightWorldBoss_Response m_stZone_FightWorldBoss_Response
		{
			get { return _m_stZone_FightWorldBoss_Response; }
			set { _m_stZone_FightWorldBoss_Response = value; }
		}
		private Zone_FinWorldBoss_Response _m_stZone_FinWorldBoss_Response = null;
		[ProtoBuf.ProtoMember(352, IsRequired = false, Name="m_stZone_FinWorldBoss_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FinWorldBoss_Response m_stZone_FinWorldBoss_Response
		{
			get { return _m_stZone_FinWorldBoss_Response; }
			set { _m_stZone_FinWorldBoss_Response = value; }
		}
		private Zone_KillWorldBoss_Notify _m_stZone_KillWorldBoss_Notify = null;
		/// <summary>
		/// If tag 353 appears twice in one stream, protobuf merge rules apply. The second
		/// occurrence is merged into the object built from the first instead of replacing it, so
		/// repeated fields inside it accumulate and scalar fields take the later value.
		/// </summary>
		[ProtoBuf.ProtoMember(353, IsRequired = false, Name="m_stZone_KillWorldBoss_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_KillWorldBoss_Notify m_stZone_KillWorldBoss_Notify
		{
			get { return _m_stZone_KillWorldBoss_Notify; }
			set { _m_stZone_KillWorldBoss_Notify = value; }
		}
		private Zone_WorldBossRank_Notify _m_stZone_WorldBossRank_Notify = null;
		[ProtoBuf.ProtoMember(354, IsRequired = false, Name="m_stZone_WorldBossRank_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_WorldBossRank_Notify m_stZone_WorldBossRank_Notify
		{
			get { return _m_stZone_WorldBossRank_Notify; }
			set { _m_stZone_WorldBossRank_Notify = value; }
		}
		private Zone_WorldBossBlood_Response _m_stZone_WorldBossBlood_Response = null;
		[ProtoBuf.ProtoMember(355, IsRequired = false, Name="m_stZone_WorldBossBlood_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_WorldBossBlood_Response m_stZone_WorldBossBlood_Response
		{
			get { return _m_stZone_WorldBossBlood_Response; }
			set { _m_stZone_WorldBossBlood_Response = value; }
		}
		private Zone_WorldBossClearCD_Response _m_stZone_WorldBossClearCD_Response = null;
		/// <summary>
		/// The abbreviations and casing in this type name carry no meaning on the wire. The slot is
		/// identified by 356 alone, and the type only decides which class the nested bytes are
		/// decoded into.
		/// </summary>
		[ProtoBuf.ProtoMember(356, IsRequired = false, Name="m_stZone_WorldBossClearCD_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_WorldBossClearCD_Response m_stZone_WorldBossClearCD_Response
		{
			get { return _m_stZone_WorldBossClearCD_Response; }
			set { _m_stZone_WorldBossClearCD_Response = value; }
		}
		private Zone_EnterConqTower_Response _m_stZone_EnterConqTower_Response = null;
		[ProtoBuf.ProtoMember(357, IsRequired = false, Name="m_stZone_EnterConqTower_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_EnterConqTower_Response m_stZone_EnterConqTower_Response
		{
			get { return _m_stZone_EnterConqTower_Response; }
			set { _m_stZone_EnterConqTower_Response = value; }
		}
		private Zone_ConqTowerReset_Request _m_stZone_ConqTowerReset_Request = null;
		[ProtoBuf.ProtoMember(358, IsRequired = false, Name="m_stZone_ConqTowerReset_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ConqTowerReset_Request m_stZone_ConqTowerReset_Request
		{
			get { return _m_stZone_ConqTowerReset_Request; }
			set { _m_stZone_ConqTowerReset_Request = value; }
		}
		private Zone_ConqTowerReset_Response _m_stZone_ConqTowerReset_Response = null;
		[ProtoBuf.ProtoMember(359, IsRequired = false, Name="m_stZone_ConqTowerReset_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ConqTowerReset_Response m_stZone_ConqTowerReset_Response
		{
			get { return _m_stZone_ConqTowerReset_Response; }
			set { _m_stZone_ConqTowerReset_Response = value; }
		}
		private Zone_SweepConqTower_response _m_stZone_SweepConqTower_response = null;
		/// <summary>
		/// The lowercase _response in this type and property name must be spelled exactly this way
		/// by any code that refers to it. Serialization sees only the number 360, so the casing
		/// does not affect encoded data.
		/// </summary>
		[ProtoBuf.ProtoMember(360, IsRequired = false, Name="m_stZone_SweepConqTower_response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_SweepConqTower_response m_stZone_SweepConqTower_response
		{
			get { return _m_stZone_SweepConqTower_response; }
			set { _m_stZone_SweepConqTower_response = value; }
		}
		private Zone_CancelSweep_Response _m_stZone_CancelSweep_Response = null;
		[ProtoBuf.ProtoMember(361, IsRequired = false, Name="m_stZone_CancelSweep_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_CancelSweep_Response m_stZone_CancelSweep_Response
		{
			get { return _m_stZone_CancelSweep_Response; }
			set { _m_stZone_CancelSweep_Response = value; }
		}
		private Zone_FinSweepTower_Notify _m_stZone_FinSweepTower_Notify = null;
		/// <summary>
		/// Tag 362 is a notify slot with no request or response beside it in this file. Its
		/// presence in a decoded body is the only signal it carries, beyond the fields inside the
		/// nested message.
		/// </summary>
		[ProtoBuf.ProtoMember(362, IsRequired = false, Name="m_stZone_FinSweepTower_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FinSweepTower_Notify m_stZone_FinSweepTower_Notify
		{
			get { return _m_stZone_FinSweepTower_Notify; }
			set { _m_stZone_FinSweepTower_Notify = value; }
		}
		private Zone_FetchFriendInfo_Request _m_stZone_FetchFriendInfo_Request = null;
		/// <summary>
		/// Tags 363 through 368 hold Zone_ and World_ types whose names differ only in prefix. They
		/// are distinct classes at distinct numbers, so bytes sent under one number always decode
		/// into that number's type and never land in the other slot.
		/// </summary>
		[ProtoBuf.ProtoMember(363, IsRequired = false, Name="m_stZone_FetchFriendInfo_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FetchFriendInfo_Request m_stZone_FetchFriendInfo_Request
		{
			get { return _m_stZone_FetchFriendInfo_Request; }
			set { _m_stZone_FetchFriendInfo_Request = value; }
		}
		private Zone_FetchFriendInfo_Response _m_stZone_FetchFriendInfo_Response = null;
		[ProtoBuf.ProtoMember(364, IsRequired = false, Name="m_stZone_FetchFriendInfo_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FetchFriendInfo_Response m_stZone_FetchFriendInfo_Response
		{
			get { return _m_stZone_FetchFriendInfo_Response; }
			set { _m_stZone_FetchFriendInfo_Response = value; }
		}
		private World_UpdateFriendInfo_Request _m_stWorld_UpdateFriendInfo_Request = null;
		[ProtoBuf.ProtoMember(365, IsRequired = false, Name="m_stWorld_UpdateFriendInfo_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_UpdateFriendInfo_Request m_stWorld_UpdateFriendInfo_Request
		{
			get { return _m_stWorld_UpdateFriendInfo_Request; }
			set { _m_stWorld_UpdateFriendInfo_Request = value; }
		}
		private World_UpdateFriendInfo_Response _m_stWorld_UpdateFriendInfo_Response = null;
		[ProtoBuf.ProtoMember(366, IsRequired = false, Name="m_stWorld_UpdateFriendInfo_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_UpdateFriendInfo_Response m_stWorld_UpdateFriendInfo_Response
		{
			get { return _m_stWorld_UpdateFriendInfo_Response; }
			set { _m_stWorld_UpdateFriendInfo_Response = value; }
		}
		private World_FetchFriendInfo_Request _m_stWorld_FetchFriendInfo_Request = null;
		[ProtoBuf.ProtoMember(367, IsRequired = false, Name="m_stWorld_FetchFriendInfo_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_FetchFriendInfo_Request m_stWorld_FetchFriendInfo_Request
		{
			get { return _m_stWorld_FetchFriendInfo_Request; }
			set { _m_stWorld_FetchFriendInfo_Request = value; }
		}
		private World_FetchFriendInfo_Response _m_stWorld_FetchFriendInfo_Response = null;
		[ProtoBuf.ProtoMember(368, IsRequired = false, Name="m_stWorld_FetchFriendInfo_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_FetchFriendInfo_Response m_stWorld_FetchFriendInfo_Response
		{
			get { return _m_stWorld_FetchFriendInfo_Response; }
			set { _m_stWorld_FetchFriendInfo_Response = value; }
		}
		private MailDB_GMQueryMail_Request _m_stMailDB_GMQueryMail_Request = null;
		/// <summary>
		/// The MailDB_ slots take tags 369 through 372. Tag 369 gives key 369 * 8 + 2 = 2954. As
		/// everywhere in this file, the number, not the prefix, routes the bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(369, IsRequired = false, Name="m_stMailDB_GMQueryMail_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public MailDB_GMQueryMail_Request m_stMailDB_GMQueryMail_Request
		{
			get { return _m_stMailDB_GMQueryMail_Request; }
			set { _m_stMailDB_GMQueryMail_Request = value; }
		}
		private MailDB_GMQueryMail_Response _m_stMailDB_GMQueryMail_Response = null;
		[ProtoBuf.ProtoMember(370, IsRequired = false, Name="m_stMailDB_GMQueryMail_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public MailDB_GMQueryMail_Response m_stMailDB_GMQueryMail_Response
		{
			get { return _m_stMailDB_GMQueryMail_Response; }
			set { _m_stMailDB_GMQueryMail_Response = value; }
		}
		private MailDB_InsertNewMailGM_Request _m_stMailDB_InsertNewMailGM_Request = null;
		[ProtoBuf.ProtoMember(371, IsRequired = false, Name="m_stMailDB_InsertNewMailGM_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public MailDB_InsertNewMailGM_Request m_stMailDB_InsertNewMailGM_Request
		{
			get { return _m_stMailDB_InsertNewMailGM_Request; }
			set { _m_stMailDB_InsertNewMailGM_Request = value; }
		}
		private MailDB_InsertNewMailGM_Response _m_stMailDB_InsertNewMailGM_Response = null;
		[ProtoBuf.ProtoMember(372, IsRequired = false, Name="m_stMailDB_InsertNewMailGM_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public MailDB_InsertNewMailGM_Response m_stMailDB_InsertNewMailGM_Response
		{
			get { return _m_stMailDB_InsertNewMailGM_Response; }
			set { _m_stMailDB_InsertNewMailGM_Response = value; }
		}
		private Zone_BuyGrowPlan_Request _m_stZone_BuyGrowPlan_Request = null;
		/// <summary>
		/// Tags 373 and 374 are adjacent request and response types, but nothing in these accessors
		/// links them. Setting one leaves the other untouched, and each is written or skipped on
		/// its own null test.
		/// </summary>
		[ProtoBuf.ProtoMember(373, IsRequired = false, Name="m_stZone_BuyGrowPlan_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_BuyGrowPlan_Request m_stZone_BuyGrowPlan_Request
		{
			get { return _m_stZone_BuyGrowPlan_Request; }
			set { _m_stZone_BuyGrowPlan_Request = value; }
		}
		private Zone_BuyGrowPlan_Response _m_stZone_BuyGrowPlan_Response = null;
		[ProtoBuf.ProtoMember(374, IsRequired = false, Name="m_stZone_BuyGrowPlan_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_BuyGrowPlan_Response m_stZone_BuyGrowPlan_Response
		{
			get { return _m_stZone_BuyGrowPlan_Response; }
			set { _m_stZone_BuyGrowPlan_Response = value; }
		}
		private Zone_GetGrowPlanPart_Request _m_stZone_GetGrowPlanPart_Request = null;
		[ProtoBuf.ProtoMember(375, IsRequired = false, Name="m_stZone_GetGrowPlanPart_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_GetGrowPlanPart_Request m_stZone_GetGrowPlanPart_Request
		{
			get { return _m_stZone_GetGrowPlanPart_Request; }
			set { _m_stZone_GetGrowPlanPart_Request = value; }
		}
		private Zone_GetGrowPlanPart_Response _m_stZone_GetGrowPlanPart_Response = null;
		[ProtoBuf.ProtoMember(376, IsRequired = false, Name="m_stZone_GetGrowPlanPart_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_GetGrowPlanPart_Response m_stZone_GetGrowPlanPart_Response
		{
			get { return _m_stZone_GetGrowPlanPart_Response; }
			set { _m_stZone_GetGrowPlanPart_Response = value; }
		}
		private Zone_LogEvent_Request _m_stZone_LogEvent_Request = null;
		/// <summary>
		/// Tag 377 holds a request type that has no response slot in this file. A body can carry it
		/// alone, and the receiver sees every other slot here as null.
		/// </summary>
		[ProtoBuf.ProtoMember(377, IsRequired = false, Name="m_stZone_LogEvent_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_LogEvent_Request m_stZone_LogEvent_Request
		{
			get { return _m_stZone_LogEvent_Request; }
			set { _m_stZone_LogEvent_Request = value; }
		}
		private Zone_ActivityRecharge_Notify _m_stZone_ActivityRecharge_Notify = null;
		[ProtoBuf.ProtoMember(378, IsRequired = false, Name="m_stZone_ActivityRecharge_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ActivityRecharge_Notify m_stZone_ActivityRecharge_Notify
		{
			get { return _m_stZone_ActivityRecharge_Notify; }
			set { _m_stZone_ActivityRecharge_Notify = value; }
		}
		private Zone_ActivityGetReward_Request _m_stZone_ActivityGetReward_Request = null;
		[ProtoBuf.ProtoMember(379, IsRequired = false, Name="m_stZone_ActivityGetReward_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ActivityGetReward_Request m_stZone_ActivityGetReward_Request
		{
			get { return _m_stZone_ActivityGetReward_Request; }
			set { _m_stZone_ActivityGetReward_Request = value; }
		}
		private Zone_ActivityGetReward_Response _m_stZone_ActivityGetReward_Response = null;
		[ProtoBuf.ProtoMember(380, IsRequired = false, Name="m_stZone_ActivityGetReward_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ActivityGetReward_Response m_stZone_ActivityGetReward_Response
		{
			get { return _m_stZone_ActivityGetReward_Response; }
			set { _m_stZone_ActivityGetReward_Response = value; }
		}
		private Zone_TalkMsg_Request _m_stZone_TalkMsg_Request = null;
		/// <summary>
		/// Tags 381 and 382 are separate slots, so a single body can hold both a request and a
		/// response. Each one is serialized whenever it is non-null, independently of the other.
		/// </summary>
		[ProtoBuf.ProtoMember(381, IsRequired = false, Name="m_stZone_TalkMsg_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_TalkMsg_Request m_stZone_TalkMsg_Request
		{
			get { return _m_stZone_TalkMsg_Request; }
			set { _m_stZone_TalkMsg_Request = value; }
		}
		private Zone_TalkMsg_Response _m_stZone_TalkMsg_Response = null;
		[ProtoBuf.ProtoMember(382, IsRequired = false, Name="m_stZone_TalkMsg_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_TalkMsg_Response m_stZone_TalkMsg_Response
		{
			get { return _m_stZone_TalkMsg_Response; }
			set { _m_stZone_TalkMsg_Response = value; }
		}
		private Zone_PlyEvtBulletin_Notify _m_stZone_PlyEvtBulletin_Notify = null;
		[ProtoBuf.ProtoMember(383, IsRequired = false, Name="m_stZone_PlyEvtBulletin_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_PlyEvtBulletin_Notify m_stZone_PlyEvtBulletin_Notify
		{
			get { return _m_stZone_PlyEvtBulletin_Notify; }
			set { _m_stZone_PlyEvtBulletin_Notify = value; }
		}
		private Zone_Bulletin_Notify _m_stZone_Bulletin_Notify = null;
		/// <summary>
		/// Tags 383 and 384 hold two different notify types next to each other. Assigning one does
		/// not clear the other, so a reused body keeps an earlier notify unless that slot is set
		/// back to null.
		/// </summary>
		[ProtoBuf.ProtoMember(384, IsRequired = false, Name="m_stZone_Bulletin_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_Bulletin_Notify m_stZone_Bulletin_Notify
		{
			get { return _m_stZone_Bulletin_Notify; }
			set { _m_stZone_Bulletin_Notify = value; }
		}
		private Zone_FriendEvtDel_Notify _m_stZone_FriendEvtDel_Notify = null;
		[ProtoBuf.ProtoMember(385, IsRequired = false, Name="m_stZone_FriendEvtDel_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_FriendEvtDel_Notify m_stZone_FriendEvtDel_Notify
		{
			get { return _m_stZone_FriendEvtDel_Notify; }
			set { _m_stZone_FriendEvtDel_Notify = value; }
		}
		private World_UpdateWorldBoss_Request _m_stWorld_UpdateWorldBoss_Request = null;
		[ProtoBuf.ProtoMember(386, IsRequired = false, Name="m_stWorld_UpdateWorldBoss_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_UpdateWorldBoss_Request m_stWorld_UpdateWorldBoss_Request
		{
			get { return _m_stWorld_UpdateWorldBoss_Request; }
			set { _m_stWorld_UpdateWorldBoss_Request = value; }
		}
		private World_FetchWorldBoss_Request _m_stWorld_FetchWorldBoss_Request = null;
		/// <summary>
		/// Tag 387 gives key 387 * 8 + 2 = 3098. Protobuf reserves field numbers 19000 through
		/// 19999 and allows numbers up to 536870911, so this block of numbers sits well inside the
		/// usable range.
		/// </summary>
		[ProtoBuf.ProtoMember(387, IsRequired = false, Name="m_stWorld_FetchWorldBoss_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_FetchWorldBoss_Request m_stWorld_FetchWorldBoss_Request
		{
			get { return _m_stWorld_FetchWorldBoss_Request; }
			set { _m_stWorld_FetchWorldBoss_Request = value; }
		}
		private World_FetchWorldBoss_Response _m_stWorld_FetchWorldBoss_Response = null;
		[ProtoBuf.ProtoMember(388, IsRequired = false, Name="m_stWorld_FetchWorldBoss_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_FetchWorldBoss_Response m_stWorld_FetchWorldBoss_Response
		{
			get { return _m_stWorld_FetchWorldBoss_Response; }
			set { _m_stWorld_FetchWorldBoss_Response = value; }
		}
		private World_ClearWorldBoss_Request _m_stWorld_ClearWorldBoss_Request = null;
		[ProtoBuf.ProtoMember(389, IsRequired = false, Name="m_stWorld_ClearWorldBoss_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_ClearWorldBoss_Request m_stWorld_ClearWorldBoss_Request
		{
			get { return _m_stWorld_ClearWorldBoss_Request; }
			set { _m_stWorld_ClearWorldBoss_Request = value; }
		}
		private Zone_GetTowerAward_Response _m_stZone_GetTowerAward_Response = null;
		[ProtoBuf.ProtoMember(390, IsRequired = false, Name="m_stZone_GetTowerAward_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_GetTowerAward_Response m_stZone_GetTowerAward_Response
		{
			get { return _m_stZone_GetTowerAward_Response; }
			set { _m_stZone_GetTowerAward_Response = value; }
		}
		private World_UpdateWorldChat_Request _m_stWorld_UpdateWorldChat_Request = null;
		[ProtoBuf.ProtoMember(391, IsRequired = false, Name="m_stWorld_UpdateWorldChat_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_UpdateWorldChat_Request m_stWorld_UpdateWorldChat_Request
		{
			get { return _m_stWorld_UpdateWorldChat_Request; }
			set { _m_stWorld_UpdateWorldChat_Request = value; }
		}
		private World_FetchWorldChat_Request _m_stWorld_FetchWorldChat_Request = null;
		/// <summary>
		/// When a stream is merged into an existing CSMsgBody, a tag missing from the stream leaves
		/// this property's earlier value in place. Reusing one body for several messages carries
		/// old slots forward until they are set to null.
		/// </summary>
		[ProtoBuf.ProtoMember(392, IsRequired = false, Name="m_stWorld_FetchWorldChat_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_FetchWorldChat_Request m_stWorld_FetchWorldChat_Request
		{
			get { return _m_stWorld_FetchWorldChat_Request; }
			set { _m_stWorld_FetchWorldChat_Request = value; }
		}
		private World_FetchWorldChat_Response _m_stWorld_FetchWorldChat_Response = null;
		[ProtoBuf.ProtoMember(393, IsRequired = false, Name="m_stWorld_FetchWorldChat_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_FetchWorldChat_Response m_stWorld_FetchWorldChat_Response
		{
			get { return _m_stWorld_FetchWorldChat_Response; }
			set { _m_stWorld_FetchWorldChat_Response = value; }
		}
		private Zone_StarUpHero_Request _m_stZone_StarUpHero_Request = null;
		[ProtoBuf.ProtoMember(394, IsRequired = false, Name="m_stZone_StarUpHero_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_StarUpHero_Request m_stZone_StarUpHero_Request
		{
			get { return _m_stZone_StarUpHero_Request; }
			set { _m_stZone_StarUpHero_Request = value; }
		}
		private Zone_StarUpHero_Response _m_stZone_StarUpHero_Response = null;
		[ProtoBuf.ProtoMember(395, IsRequired = false, Name="m_stZone_StarUpHero_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_StarUpHero_Response m_stZone_StarUpHero_Response
		{
			get { return _m_stZone_StarUpHero_Response; }
			set { _m_stZone_StarUpHero_Response = value; }
		}
		private Zone_ExtractBestHero_Request _m_stZone_ExtractBestHero_Request = null;
		/// <summary>
		/// Tags 394 through 399 form three request and response pairs in consecutive order.
		/// Inserting a new slot between them would require renumbering, which breaks every peer
		/// already encoding with these numbers.
		/// </summary>
		[ProtoBuf.ProtoMember(396, IsRequired = false, Name="m_stZone_ExtractBestHero_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ExtractBestHero_Request m_stZone_ExtractBestHero_Request
		{
			get { return _m_stZone_ExtractBestHero_Request; }
			set { _m_stZone_ExtractBestHero_Request = value; }
		}
		private Zone_ExtractBestHero_Response _m_stZone_ExtractBestHero_Response = null;
		[ProtoBuf.ProtoMember(397, IsRequired = false, Name="m_stZone_ExtractBestHero_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ExtractBestHero_Response m_stZone_ExtractBestHero_Response
		{
			get { return _m_stZone_ExtractBestHero_Response; }
			set { _m_stZone_ExtractBestHero_Response = value; }
		}
		private Zone_BestHeroRankList_Request _m_stZone_BestHeroRankList_Request = null;
		[ProtoBuf.ProtoMember(398, IsRequired = false, Name="m_stZone_BestHeroRankList_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_BestHeroRankList_Request m_stZone_BestHeroRankList_Request
		{
			get { return _m_stZone_BestHeroRankList_Request; }
			set { _m_stZone_BestHeroRankList_Request = value; }
		}
		private Zone_BestHeroRankList_Response _m_stZone_BestHeroRankList_Response = null;
		[ProtoBuf.ProtoMember(399, IsRequired = false, Name="m_stZone_BestHeroRankList_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_BestHeroRankList_Response m_stZone_BestHeroRankList_Response
		{
			get { return _m_stZone_BestHeroRankList_Response; }
			set { _m_stZone_BestHeroRankList_Response = value; }
		}
		private World_UpdateActData_Request _m_stWorld_UpdateActData_Request = null;
		/// <summary>
		/// Tags 400 through 403 are World_ request and response pairs. Like every slot here, each
		/// one deserializes to null when absent and to a fresh instance when present, unless the
		/// merge case above applies.
		/// </summary>
		[ProtoBuf.ProtoMember(400, IsRequired = false, Name="m_stWorld_UpdateActData_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_UpdateActData_Request m_stWorld_UpdateActData_Request
		{
			get { return _m_stWorld_UpdateActData_Request; }
			set { _m_stWorld_UpdateActData_Request = value; }
		}
		private World_UpdateActData_Response _m_stWorld_UpdateActData_Response = null;
		[ProtoBuf.ProtoMember(401, IsRequired = false, Name="m_stWorld_UpdateActData_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_UpdateActData_Response m_stWorld_UpdateActData_Response
		{
			get { return _m_stWorld_UpdateActData_Response; }
			set { _m_stWorld_UpdateActData_Response = value; }
		}
		private World_CreateActData_Request _m_stWorld_CreateActData_Request = null;
		[ProtoBuf.ProtoMember(402, IsRequired = false, Name="m_stWorld_CreateActData_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_CreateActData_Request m_stWorld_CreateActData_Request
		{
			get { return _m_stWorld_CreateActData_Request; }
			set { _m_stWorld_CreateActData_Request = value; }
		}
		private World_CreateActData_Response _m_stWorld_CreateActData_Response = null;
		[ProtoBuf.ProtoMember(403, IsRequired = false, Name="m_stWorld_CreateActData_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public World_CreateActData_Response m_stWorld_CreateActData_Response
		{
			get { return _m_stWorld_CreateActData_Response; }
			set { _m_stWorld_CreateActData_Response = value; }
		}
		private Zone_ActivityList_Request _m_stZone_ActivityList_Request = null;
		[ProtoBuf.ProtoMember(404, IsRequired = false, Name="m_stZone_ActivityList_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ActivityList_Request m_stZone_ActivityList_Request
		{
			get { return _m_stZone_ActivityList_Request; }
			set { _m_stZone_ActivityList_Request = value; }
		}
		private Zone_ActivityList_Response _m_stZone_ActivityList_Response = null;
		/// <summary>
		/// Tag 405 is one of the few response slots in this file with its request at the number
		/// just before it, 404. That ordering is a convention of the numbering, not something the
		/// code checks.
		/// </summary>
		[ProtoBuf.ProtoMember(405, IsRequired = false, Name="m_stZone_ActivityList_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_ActivityList_Response m_stZone_ActivityList_Response
		{
			get { return _m_stZone_ActivityList_Response; }
			set { _m_stZone_ActivityList_Response = value; }
		}
		private Zone_Activity_Notify _m_stZone_Activity_Notify = null;
		[ProtoBuf.ProtoMember(406, IsRequired = false, Name="m_stZone_Activity_Notify", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_Activity_Notify m_stZone_Activity_Notify
		{
			get { return _m_stZone_Activity_Notify; }
			set { _m_stZone_Activity_Notify = value; }
		}
		private Zone_SoundChat_Request _m_stZone_SoundChat_Request = null;
		/// <summary>
		/// Tag 407 gives key 407 * 8 + 2 = 3258. Its payload follows as a varint length and then
		/// the nested message's bytes, exactly like the other slots.
		/// </summary>
		[ProtoBuf.ProtoMember(407, IsRequired = false, Name="m_stZone_SoundChat_Request", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_SoundChat_Request m_stZone_SoundChat_Request
		{
			get { return _m_stZone_SoundChat_Request; }
			set { _m_stZone_SoundChat_Request = value; }
		}
		private Zone_SoundChat_Response _m_stZone_SoundChat_Response = null;
		/// <summary>
		/// Tag 408 is the highest number in this file, with key 3266 still fitting in two bytes. A
		/// new slot must use a number that no ProtoMember anywhere in CSMsgBody already uses. Up to
		/// 2047, the key still takes two bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(408, IsRequired = false, Name="m_stZone_SoundChat_Response", DataFormat=ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue(null)]
		public Zone_SoundChat_Response m_stZone_SoundChat_Response
		{
			get { return _m_stZone_SoundChat_Response; }
			set { _m_stZone_SoundChat_Response = value; }
		}
	}
}
