/*
 * Declares sixty-six optional message-body slots in this part of the partial CSMsgBody class,
 * bound to protobuf tags 136 through 201. Each slot is a private field behind a plain get/set
 * property. protobuf-net reads the ProtoMember attributes to map each property to its tag. When
 * writing, it emits every non-null slot as a length-prefixed embedded message; when reading, it
 * fills a slot only if that tag appears in the input, so otherwise the slot keeps its null
 * initializer. The slots share no state and need no call order, and the class declares
 * IExtensible, protobuf-net's hook for carrying fields it has no member for.
 */
namespace GameProtocol.CS
{
		using global::System;
	using IExtensible = global::ProtoBuf.IExtensible;
	
	public partial class CSMsgBody : global::ProtoBuf.IExtensible
	{


		/// <summary>
		/// Backing store for tag 136. A null here means the slot is absent: an outgoing body that
		/// never assigns it writes nothing for this tag, and an incoming body without the tag
		/// leaves it null.
		/// </summary>
		private Zone_DropEquipRefine_Request _m_stZone_DropEquipRefine_Request = null;
		/// <summary>
		/// The tag number, not the Name string, identifies this member on the wire. With wire type
		/// 2 the key is (136 &lt;&lt; 3) | 2 = 1090, sent as the varint bytes 0xC2 0x08. Changing
		/// 136 breaks decoding against any peer still using the old number, while renaming the
		/// property leaves the encoding unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"m_stZone_DropEquipRefine_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_DropEquipRefine_Request m_stZone_DropEquipRefine_Request
		{
			// Returns the stored instance itself rather than a copy, so edits made through the
			// returned object change what this body will serialize.
			get { return _m_stZone_DropEquipRefine_Request; }
			// Stores the caller's reference as given, and assigning null drops the slot from the
			// next serialization. protobuf-net also goes through this setter to install the
			// instance it creates when the tag arrives and the slot was null.
			set { _m_stZone_DropEquipRefine_Request = value; }
		}
		/// <summary>
		/// Tags in this part run consecutively from 136 to 201 with no gaps, so a new slot has to
		/// take a number that no member of CSMsgBody already uses.
		/// </summary>
		private Zone_DropEquipRefine_Response _m_stZone_DropEquipRefine_Response = null;
		/// <summary>
		/// IsRequired = false lets protobuf-net accept input that lacks tag 137 without error; the
		/// property then keeps its null initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(137, IsRequired = false, Name=@"m_stZone_DropEquipRefine_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_DropEquipRefine_Response m_stZone_DropEquipRefine_Response
		{
			get { return _m_stZone_DropEquipRefine_Response; }
			set { _m_stZone_DropEquipRefine_Response = value; }
		}
		/// <summary>
		/// The explicit null initializer and DefaultValue(null) agree on the default, and
		/// protobuf-net writes nothing for a null reference, so an unassigned slot adds no bytes to
		/// the output.
		/// </summary>
		private Zone_EquipDecompose_Request _m_stZone_EquipDecompose_Request = null;
		/// <summary>
		/// DataFormat.Default on a class-typed member makes protobuf-net write the nested object as
		/// a length-delimited embedded message (wire type 2), not as a start/end group.
		/// </summary>
		[global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"m_stZone_EquipDecompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_EquipDecompose_Request m_stZone_EquipDecompose_Request
		{
			get { return _m_stZone_EquipDecompose_Request; }
			set { _m_stZone_EquipDecompose_Request = value; }
		}
		/// <summary>
		/// Each slot is independent storage, so a request and its response, such as tags 138 and
		/// 139, can both be set on one body, and both will be written.
		/// </summary>
		private Zone_EquipDecompose_Response _m_stZone_EquipDecompose_Response = null;
		[global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"m_stZone_EquipDecompose_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_EquipDecompose_Response m_stZone_EquipDecompose_Response
		{
			get { return _m_stZone_EquipDecompose_Response; }
			set { _m_stZone_EquipDecompose_Response = value; }
		}
		/// <summary>
		/// Only the property touches this field, so the meaning of a filled tag 140 slot rests with
		/// the code that assigns or inspects it.
		/// </summary>
		private Zone_FeedBack_Response _m_stZone_FeedBack_Response = null;
		[global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"m_stZone_FeedBack_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_FeedBack_Response m_stZone_FeedBack_Response
		{
			get { return _m_stZone_FeedBack_Response; }
			set { _m_stZone_FeedBack_Response = value; }
		}
		/// <summary>
		/// protobuf-net recurses into Zone_UseItem_Request when writing this slot, so that type
		/// must itself be one the serializer can handle.
		/// </summary>
		private Zone_UseItem_Request _m_stZone_UseItem_Request = null;
		[global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"m_stZone_UseItem_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_UseItem_Request m_stZone_UseItem_Request
		{
			get { return _m_stZone_UseItem_Request; }
			set { _m_stZone_UseItem_Request = value; }
		}
		/// <summary>
		/// The length prefix before the nested payload is a varint: a payload under 128 bytes costs
		/// one length byte, while a 200-byte payload is prefixed with 0xC8 0x01.
		/// </summary>
		private Zone_UseItem_Response _m_stZone_UseItem_Response = null;
		[global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"m_stZone_UseItem_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_UseItem_Response m_stZone_UseItem_Response
		{
			get { return _m_stZone_UseItem_Response; }
			set { _m_stZone_UseItem_Response = value; }
		}
		/// <summary>
		/// If the request object has nothing of its own to write, it still goes out as key plus
		/// zero length. (143 &lt;&lt; 3) | 2 = 1146 gives 0xFA 0x08, then 0x00, three bytes in all,
		/// and the receiver gets a non-null empty object rather than null.
		/// </summary>
		private Zone_HeartBeat_Request _m_stZone_HeartBeat_Request = null;
		[global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"m_stZone_HeartBeat_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_HeartBeat_Request m_stZone_HeartBeat_Request
		{
			get { return _m_stZone_HeartBeat_Request; }
			set { _m_stZone_HeartBeat_Request = value; }
		}
		/// <summary>
		/// A receiver tells an absent tag 144 from a present but empty one only by testing this
		/// property for null.
		/// </summary>
		private Zone_HeartBeat_Response _m_stZone_HeartBeat_Response = null;
		[global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"m_stZone_HeartBeat_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_HeartBeat_Response m_stZone_HeartBeat_Response
		{
			get { return _m_stZone_HeartBeat_Response; }
			set { _m_stZone_HeartBeat_Response = value; }
		}
		/// <summary>
		/// Assigning one request object to two bodies makes them share it; each body writes
		/// whatever state that object holds at the moment it is serialized.
		/// </summary>
		private Zone_MallBuyItem_Request _m_stZone_MallBuyItem_Request = null;
		[global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"m_stZone_MallBuyItem_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MallBuyItem_Request m_stZone_MallBuyItem_Request
		{
			get { return _m_stZone_MallBuyItem_Request; }
			set { _m_stZone_MallBuyItem_Request = value; }
		}
		/// <summary>
		/// When data is deserialized into an existing body whose slot is already set, protobuf-net
		/// reads the current object through the getter and merges the incoming fields into it.
		/// Values left from an earlier message can therefore survive into the result.
		/// </summary>
		private Zone_MallBuyItem_Response _m_stZone_MallBuyItem_Response = null;
		[global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"m_stZone_MallBuyItem_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MallBuyItem_Response m_stZone_MallBuyItem_Response
		{
			get { return _m_stZone_MallBuyItem_Response; }
			set { _m_stZone_MallBuyItem_Response = value; }
		}
		/// <summary>
		/// Name repeats the property name for schema output such as generated .proto text. The
		/// binary encoding never contains it, so the string has no effect on what peers exchange.
		/// </summary>
		private Zone_CheckGiftCdk_Request _m_stZone_CheckGiftCdk_Request = null;
		[global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"m_stZone_CheckGiftCdk_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_CheckGiftCdk_Request m_stZone_CheckGiftCdk_Request
		{
			get { return _m_stZone_CheckGiftCdk_Request; }
			set { _m_stZone_CheckGiftCdk_Request = value; }
		}
		/// <summary>
		/// Every tag from 16 through 2047 takes a two-byte key, so each slot in this part adds
		/// exactly two key bytes plus its length prefix and payload.
		/// </summary>
		private Zone_CheckGiftCdk_Response _m_stZone_CheckGiftCdk_Response = null;
		[global::ProtoBuf.ProtoMember(148, IsRequired = false, Name=@"m_stZone_CheckGiftCdk_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_CheckGiftCdk_Response m_stZone_CheckGiftCdk_Response
		{
			get { return _m_stZone_CheckGiftCdk_Response; }
			set { _m_stZone_CheckGiftCdk_Response = value; }
		}
		/// <summary>
		/// The setter does no locking, so a body shared between threads needs outside coordination
		/// when slots are assigned and serialized at the same time.
		/// </summary>
		private Zone_UseGiftCdk_Request _m_stZone_UseGiftCdk_Request = null;
		[global::ProtoBuf.ProtoMember(149, IsRequired = false, Name=@"m_stZone_UseGiftCdk_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_UseGiftCdk_Request m_stZone_UseGiftCdk_Request
		{
			get { return _m_stZone_UseGiftCdk_Request; }
			set { _m_stZone_UseGiftCdk_Request = value; }
		}
		/// <summary>
		/// Tag 150 pairs with the request at 149; the order in which members are declared in the
		/// class has no bearing on which tag each one uses.
		/// </summary>
		private Zone_UseGiftCdk_Response _m_stZone_UseGiftCdk_Response = null;
		[global::ProtoBuf.ProtoMember(150, IsRequired = false, Name=@"m_stZone_UseGiftCdk_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_UseGiftCdk_Response m_stZone_UseGiftCdk_Response
		{
			get { return _m_stZone_UseGiftCdk_Response; }
			set { _m_stZone_UseGiftCdk_Response = value; }
		}
		/// <summary>
		/// The World_ slots at 151 to 154 use the same layout as the Zone_ ones; the prefix lives
		/// only in the type and property names, never in the encoding.
		/// </summary>
		private World_FetchGiftCdk_Request _m_stWorld_FetchGiftCdk_Request = null;
		[global::ProtoBuf.ProtoMember(151, IsRequired = false, Name=@"m_stWorld_FetchGiftCdk_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public World_FetchGiftCdk_Request m_stWorld_FetchGiftCdk_Request
		{
			get { return _m_stWorld_FetchGiftCdk_Request; }
			set { _m_stWorld_FetchGiftCdk_Request = value; }
		}
		/// <summary>
		/// If the input carries tag 152 twice, protobuf rules merge the second embedded message
		/// into the first instead of keeping only the last one.
		/// </summary>
		private World_FetchGiftCdk_Response _m_stWorld_FetchGiftCdk_Response = null;
		[global::ProtoBuf.ProtoMember(152, IsRequired = false, Name=@"m_stWorld_FetchGiftCdk_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public World_FetchGiftCdk_Response m_stWorld_FetchGiftCdk_Response
		{
			get { return _m_stWorld_FetchGiftCdk_Response; }
			set { _m_stWorld_FetchGiftCdk_Response = value; }
		}
		private World_UpdateGiftCdk_Request _m_stWorld_UpdateGiftCdk_Request = null;
		[global::ProtoBuf.ProtoMember(153, IsRequired = false, Name=@"m_stWorld_UpdateGiftCdk_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public World_UpdateGiftCdk_Request m_stWorld_UpdateGiftCdk_Request
		{
			get { return _m_stWorld_UpdateGiftCdk_Request; }
			set { _m_stWorld_UpdateGiftCdk_Request = value; }
		}
		/// <summary>
		/// Like every slot here, tag 154 is skipped on writing while null and left null on reading
		/// when absent, so code that reads it must check for null first.
		/// </summary>
		private World_UpdateGiftCdk_Response _m_stWorld_UpdateGiftCdk_Response = null;
		[global::ProtoBuf.ProtoMember(154, IsRequired = false, Name=@"m_stWorld_UpdateGiftCdk_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public World_UpdateGiftCdk_Response m_stWorld_UpdateGiftCdk_Response
		{
			get { return _m_stWorld_UpdateGiftCdk_Response; }
			set { _m_stWorld_UpdateGiftCdk_Response = value; }
		}
		/// <summary>
		/// For tag 155 the key is (155 &lt;&lt; 3) | 2 = 1242, sent as 0xDA 0x09.
		/// </summary>
		private Zone_Sweep_Request _m_stZone_Sweep_Request = null;
		[global::ProtoBuf.ProtoMember(155, IsRequired = false, Name=@"m_stZone_Sweep_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_Sweep_Request m_stZone_Sweep_Request
		{
			get { return _m_stZone_Sweep_Request; }
			set { _m_stZone_Sweep_Request = value; }
		}
		private Zone_Sweep_Response _m_stZone_Sweep_Response = null;
		[global::ProtoBuf.ProtoMember(156, IsRequired = false, Name=@"m_stZone_Sweep_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_Sweep_Response m_stZone_Sweep_Response
		{
			get { return _m_stZone_Sweep_Response; }
			set { _m_stZone_Sweep_Response = value; }
		}
		/// <summary>
		/// Assigning null to a slot after a send keeps a reused body from writing the same
		/// sub-message again on the next send.
		/// </summary>
		private Zone_ResetSweepCD_Request _m_stZone_ResetSweepCD_Request = null;
		[global::ProtoBuf.ProtoMember(157, IsRequired = false, Name=@"m_stZone_ResetSweepCD_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ResetSweepCD_Request m_stZone_ResetSweepCD_Request
		{
			get { return _m_stZone_ResetSweepCD_Request; }
			set { _m_stZone_ResetSweepCD_Request = value; }
		}
		private Zone_ResetSweepCD_Response _m_stZone_ResetSweepCD_Response = null;
		[global::ProtoBuf.ProtoMember(158, IsRequired = false, Name=@"m_stZone_ResetSweepCD_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ResetSweepCD_Response m_stZone_ResetSweepCD_Response
		{
			get { return _m_stZone_ResetSweepCD_Response; }
			set { _m_stZone_ResetSweepCD_Response = value; }
		}
		/// <summary>
		/// The getter and setter are plain pass-throughs with no side effects, so reading a slot
		/// never creates an instance; a null stays null until something assigns it.
		/// </summary>
		private Zone_UpdateFunGuideStep_Request _m_stZone_UpdateFunGuideStep_Request = null;
		[global::ProtoBuf.ProtoMember(159, IsRequired = false, Name=@"m_stZone_UpdateFunGuideStep_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_UpdateFunGuideStep_Request m_stZone_UpdateFunGuideStep_Request
		{
			get { return _m_stZone_UpdateFunGuideStep_Request; }
			set { _m_stZone_UpdateFunGuideStep_Request = value; }
		}
		private Zone_UpdateFunGuideStep_Response _m_stZone_UpdateFunGuideStep_Response = null;
		[global::ProtoBuf.ProtoMember(160, IsRequired = false, Name=@"m_stZone_UpdateFunGuideStep_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_UpdateFunGuideStep_Response m_stZone_UpdateFunGuideStep_Response
		{
			get { return _m_stZone_UpdateFunGuideStep_Response; }
			set { _m_stZone_UpdateFunGuideStep_Response = value; }
		}
		/// <summary>
		/// A notify slot has the same shape as the request and response slots. The suffix affects
		/// only the names, and the serializer treats tag 161 like any other embedded message.
		/// </summary>
		private Zone_ClearItemDailyBuy_Notify _m_stZone_ClearItemDailyBuy_Notify = null;
		[global::ProtoBuf.ProtoMember(161, IsRequired = false, Name=@"m_stZone_ClearItemDailyBuy_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ClearItemDailyBuy_Notify m_stZone_ClearItemDailyBuy_Notify
		{
			get { return _m_stZone_ClearItemDailyBuy_Notify; }
			set { _m_stZone_ClearItemDailyBuy_Notify = value; }
		}
		/// <summary>
		/// Tags 162 and 163 hold RegAuth_ types but sit in the same body as the Zone_ slots, so one
		/// CSMsgBody type can carry either kind.
		/// </summary>
		private RegAuth_ServerList_Request _m_stRegAuth_ServerList_Request = null;
		[global::ProtoBuf.ProtoMember(162, IsRequired = false, Name=@"m_stRegAuth_ServerList_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_ServerList_Request m_stRegAuth_ServerList_Request
		{
			get { return _m_stRegAuth_ServerList_Request; }
			set { _m_stRegAuth_ServerList_Request = value; }
		}
		private RegAuth_ServerList_Response _m_stRegAuth_ServerList_Response = null;
		[global::ProtoBuf.ProtoMember(163, IsRequired = false, Name=@"m_stRegAuth_ServerList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_ServerList_Response m_stRegAuth_ServerList_Response
		{
			get { return _m_stRegAuth_ServerList_Response; }
			set { _m_stRegAuth_ServerList_Response = value; }
		}
		/// <summary>
		/// The value assigned here is written as-is at serialization time; nothing in this class
		/// checks its contents or links it to the slot at tag 165.
		/// </summary>
		private Zone_MysShopBuyItem_Request _m_stZone_MysShopBuyItem_Request = null;
		[global::ProtoBuf.ProtoMember(164, IsRequired = false, Name=@"m_stZone_MysShopBuyItem_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MysShopBuyItem_Request m_stZone_MysShopBuyItem_Request
		{
			get { return _m_stZone_MysShopBuyItem_Request; }
			set { _m_stZone_MysShopBuyItem_Request = value; }
		}
		/// <summary>
		/// Response slot for tag 165; it is written only if the code building the reply assigns it.
		/// </summary>
		private Zone_MysShopBuyItem_Response _m_stZone_MysShopBuyItem_Response = null;
		[global::ProtoBuf.ProtoMember(165, IsRequired = false, Name=@"m_stZone_MysShopBuyItem_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MysShopBuyItem_Response m_stZone_MysShopBuyItem_Response
		{
			get { return _m_stZone_MysShopBuyItem_Response; }
			set { _m_stZone_MysShopBuyItem_Response = value; }
		}
		/// <summary>
		/// Tags 166 through 169 group one request, one response and two notify slots, but each is
		/// still read and written on its own.
		/// </summary>
		private Zone_MysShopUpdate_Request _m_stZone_MysShopUpdate_Request = null;
		[global::ProtoBuf.ProtoMember(166, IsRequired = false, Name=@"m_stZone_MysShopUpdate_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MysShopUpdate_Request m_stZone_MysShopUpdate_Request
		{
			get { return _m_stZone_MysShopUpdate_Request; }
			set { _m_stZone_MysShopUpdate_Request = value; }
		}
		private Zone_MysShopUpdate_Response _m_stZone_MysShopUpdate_Response = null;
		[global::ProtoBuf.ProtoMember(167, IsRequired = false, Name=@"m_stZone_MysShopUpdate_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MysShopUpdate_Response m_stZone_MysShopUpdate_Response
		{
			get { return _m_stZone_MysShopUpdate_Response; }
			set { _m_stZone_MysShopUpdate_Response = value; }
		}
		private Zone_MysShopUpdate_Notify _m_stZone_MysShopUpdate_Notify = null;
		[global::ProtoBuf.ProtoMember(168, IsRequired = false, Name=@"m_stZone_MysShopUpdate_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MysShopUpdate_Notify m_stZone_MysShopUpdate_Notify
		{
			get { return _m_stZone_MysShopUpdate_Notify; }
			set { _m_stZone_MysShopUpdate_Notify = value; }
		}
		private Zone_MysShopUpdateFreeTimes_Notify _m_stZone_MysShopUpdateFreeTimes_Notify = null;
		[global::ProtoBuf.ProtoMember(169, IsRequired = false, Name=@"m_stZone_MysShopUpdateFreeTimes_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_MysShopUpdateFreeTimes_Notify m_stZone_MysShopUpdateFreeTimes_Notify
		{
			get { return _m_stZone_MysShopUpdateFreeTimes_Notify; }
			set { _m_stZone_MysShopUpdateFreeTimes_Notify = value; }
		}
		/// <summary>
		/// The ExtractHero pair at 170 and 171 behaves like the others: set the request before
		/// serializing, and after deserializing check the response for null.
		/// </summary>
		private Zone_ExtractHero_Request _m_stZone_ExtractHero_Request = null;
		[global::ProtoBuf.ProtoMember(170, IsRequired = false, Name=@"m_stZone_ExtractHero_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ExtractHero_Request m_stZone_ExtractHero_Request
		{
			get { return _m_stZone_ExtractHero_Request; }
			set { _m_stZone_ExtractHero_Request = value; }
		}
		private Zone_ExtractHero_Response _m_stZone_ExtractHero_Response = null;
		[global::ProtoBuf.ProtoMember(171, IsRequired = false, Name=@"m_stZone_ExtractHero_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ExtractHero_Response m_stZone_ExtractHero_Response
		{
			get { return _m_stZone_ExtractHero_Response; }
			set { _m_stZone_ExtractHero_Response = value; }
		}
		/// <summary>
		/// Tags 172 and 173 are separate slots, so a body can carry both, and the receiver decides
		/// how to apply them; nothing here relates one to the other.
		/// </summary>
		private Zone_DelHero_Notify _m_stZone_DelHero_Notify = null;
		[global::ProtoBuf.ProtoMember(172, IsRequired = false, Name=@"m_stZone_DelHero_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_DelHero_Notify m_stZone_DelHero_Notify
		{
			get { return _m_stZone_DelHero_Notify; }
			set { _m_stZone_DelHero_Notify = value; }
		}
		private Zone_AddHero_Notify _m_stZone_AddHero_Notify = null;
		[global::ProtoBuf.ProtoMember(173, IsRequired = false, Name=@"m_stZone_AddHero_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_AddHero_Notify m_stZone_AddHero_Notify
		{
			get { return _m_stZone_AddHero_Notify; }
			set { _m_stZone_AddHero_Notify = value; }
		}
		private Zone_HeroDecompose_Request _m_stZone_HeroDecompose_Request = null;
		[global::ProtoBuf.ProtoMember(174, IsRequired = false, Name=@"m_stZone_HeroDecompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_HeroDecompose_Request m_stZone_HeroDecompose_Request
		{
			get { return _m_stZone_HeroDecompose_Request; }
			set { _m_stZone_HeroDecompose_Request = value; }
		}
		private Zone_HeroDecompose_Response _m_stZone_HeroDecompose_Response = null;
		[global::ProtoBuf.ProtoMember(175, IsRequired = false, Name=@"m_stZone_HeroDecompose_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_HeroDecompose_Response m_stZone_HeroDecompose_Response
		{
			get { return _m_stZone_HeroDecompose_Response; }
			set { _m_stZone_HeroDecompose_Response = value; }
		}
		private Zone_ReviveHero_Request _m_stZone_ReviveHero_Request = null;
		[global::ProtoBuf.ProtoMember(176, IsRequired = false, Name=@"m_stZone_ReviveHero_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ReviveHero_Request m_stZone_ReviveHero_Request
		{
			get { return _m_stZone_ReviveHero_Request; }
			set { _m_stZone_ReviveHero_Request = value; }
		}
		private Zone_ReviveHero_Response _m_stZone_ReviveHero_Response = null;
		[global::ProtoBuf.ProtoMember(177, IsRequired = false, Name=@"m_stZone_ReviveHero_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ReviveHero_Response m_stZone_ReviveHero_Response
		{
			get { return _m_stZone_ReviveHero_Response; }
			set { _m_stZone_ReviveHero_Response = value; }
		}
		/// <summary>
		/// The request at tag 178 and the response at tag 179 share no state; assigning one never
		/// touches the other's backing field.
		/// </summary>
		private Zone_ResDecompose_Request _m_stZone_ResDecompose_Request = null;
		[global::ProtoBuf.ProtoMember(178, IsRequired = false, Name=@"m_stZone_ResDecompose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ResDecompose_Request m_stZone_ResDecompose_Request
		{
			get { return _m_stZone_ResDecompose_Request; }
			set { _m_stZone_ResDecompose_Request = value; }
		}
		private Zone_ResDecompose_Response _m_stZone_ResDecompose_Response = null;
		[global::ProtoBuf.ProtoMember(179, IsRequired = false, Name=@"m_stZone_ResDecompose_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_ResDecompose_Response m_stZone_ResDecompose_Response
		{
			get { return _m_stZone_ResDecompose_Response; }
			set { _m_stZone_ResDecompose_Response = value; }
		}
		/// <summary>
		/// The GM slots at 180 to 188 use the same optional layout, so a message carrying one of
		/// them is decoded by the same CSMsgBody as every other slot.
		/// </summary>
		private RegAuth_GMAccountLogin_Request _m_stRegAuth_GMAccountLogin_Request = null;
		[global::ProtoBuf.ProtoMember(180, IsRequired = false, Name=@"m_stRegAuth_GMAccountLogin_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_GMAccountLogin_Request m_stRegAuth_GMAccountLogin_Request
		{
			get { return _m_stRegAuth_GMAccountLogin_Request; }
			set { _m_stRegAuth_GMAccountLogin_Request = value; }
		}
		private RegAuth_GMAccountLogin_Response _m_stRegAuth_GMAccountLogin_Response = null;
		[global::ProtoBuf.ProtoMember(181, IsRequired = false, Name=@"m_stRegAuth_GMAccountLogin_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_GMAccountLogin_Response m_stRegAuth_GMAccountLogin_Response
		{
			get { return _m_stRegAuth_GMAccountLogin_Response; }
			set { _m_stRegAuth_GMAccountLogin_Response = value; }
		}
		/// <summary>
		/// Tag 182 has no response slot right after it; tag 183 starts the AddGM request.
		/// </summary>
		private RegAuth_AuthFetchRole_GM_Request _m_stRegAuth_AuthFetchRole_GM_Request = null;
		[global::ProtoBuf.ProtoMember(182, IsRequired = false, Name=@"m_stRegAuth_AuthFetchRole_GM_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_AuthFetchRole_GM_Request m_stRegAuth_AuthFetchRole_GM_Request
		{
			get { return _m_stRegAuth_AuthFetchRole_GM_Request; }
			set { _m_stRegAuth_AuthFetchRole_GM_Request = value; }
		}
		private RegAuth_AddGM_Request _m_stRegAuth_AddGM_Request = null;
		[global::ProtoBuf.ProtoMember(183, IsRequired = false, Name=@"m_stRegAuth_AddGM_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_AddGM_Request m_stRegAuth_AddGM_Request
		{
			get { return _m_stRegAuth_AddGM_Request; }
			set { _m_stRegAuth_AddGM_Request = value; }
		}
		private RegAuth_AddGM_Response _m_stRegAuth_AddGM_Response = null;
		[global::ProtoBuf.ProtoMember(184, IsRequired = false, Name=@"m_stRegAuth_AddGM_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_AddGM_Response m_stRegAuth_AddGM_Response
		{
			get { return _m_stRegAuth_AddGM_Response; }
			set { _m_stRegAuth_AddGM_Response = value; }
		}
		private RegAuth_DelGM_Request _m_stRegAuth_DelGM_Request = null;
		[global::ProtoBuf.ProtoMember(185, IsRequired = false, Name=@"m_stRegAuth_DelGM_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_DelGM_Request m_stRegAuth_DelGM_Request
		{
			get { return _m_stRegAuth_DelGM_Request; }
			set { _m_stRegAuth_DelGM_Request = value; }
		}
		private RegAuth_DelGM_Response _m_stRegAuth_DelGM_Response = null;
		[global::ProtoBuf.ProtoMember(186, IsRequired = false, Name=@"m_stRegAuth_DelGM_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_DelGM_Response m_stRegAuth_DelGM_Response
		{
			get { return _m_stRegAuth_DelGM_Response; }
			set { _m_stRegAuth_DelGM_Response = value; }
		}
		private RegAuth_AlterGM_Request _m_stRegAuth_AlterGM_Request = null;
		[global::ProtoBuf.ProtoMember(187, IsRequired = false, Name=@"m_stRegAuth_AlterGM_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_AlterGM_Request m_stRegAuth_AlterGM_Request
		{
			get { return _m_stRegAuth_AlterGM_Request; }
			set { _m_stRegAuth_AlterGM_Request = value; }
		}
		private RegAuth_AlterGM_Response _m_stRegAuth_AlterGM_Response = null;
		[global::ProtoBuf.ProtoMember(188, IsRequired = false, Name=@"m_stRegAuth_AlterGM_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RegAuth_AlterGM_Response m_stRegAuth_AlterGM_Response
		{
			get { return _m_stRegAuth_AlterGM_Response; }
			set { _m_stRegAuth_AlterGM_Response = value; }
		}
		/// <summary>
		/// For tag 189 the key is (189 &lt;&lt; 3) | 2 = 1514, written as 0xEA 0x0B.
		/// </summary>
		private Zone_EquipReborn_Request _m_stZone_EquipReborn_Request = null;
		[global::ProtoBuf.ProtoMember(189, IsRequired = false, Name=@"m_stZone_EquipReborn_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_EquipReborn_Request m_stZone_EquipReborn_Request
		{
			get { return _m_stZone_EquipReborn_Request; }
			set { _m_stZone_EquipReborn_Request = value; }
		}
		private Zone_EquipReborn_Response _m_stZone_EquipReborn_Response = null;
		[global::ProtoBuf.ProtoMember(190, IsRequired = false, Name=@"m_stZone_EquipReborn_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_EquipReborn_Response m_stZone_EquipReborn_Response
		{
			get { return _m_stZone_EquipReborn_Response; }
			set { _m_stZone_EquipReborn_Response = value; }
		}
		/// <summary>
		/// As on every slot, IsRequired = false means a body lacking tag 191 decodes normally with
		/// this property left null.
		/// </summary>
		private Zone_SetLittleBuddy_Request _m_stZone_SetLittleBuddy_Request = null;
		[global::ProtoBuf.ProtoMember(191, IsRequired = false, Name=@"m_stZone_SetLittleBuddy_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_SetLittleBuddy_Request m_stZone_SetLittleBuddy_Request
		{
			get { return _m_stZone_SetLittleBuddy_Request; }
			set { _m_stZone_SetLittleBuddy_Request = value; }
		}
		private Zone_SetLittleBuddy_Response _m_stZone_SetLittleBuddy_Response = null;
		[global::ProtoBuf.ProtoMember(192, IsRequired = false, Name=@"m_stZone_SetLittleBuddy_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_SetLittleBuddy_Response m_stZone_SetLittleBuddy_Response
		{
			get { return _m_stZone_SetLittleBuddy_Response; }
			set { _m_stZone_SetLittleBuddy_Response = value; }
		}
		/// <summary>
		/// Tags 193 and 194 are response slots placed back to back; each stays null unless its own
		/// tag appears in the input.
		/// </summary>
		private Zone_FreshFightList_Response _m_stZone_FreshFightList_Response = null;
		[global::ProtoBuf.ProtoMember(193, IsRequired = false, Name=@"m_stZone_FreshFightList_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_FreshFightList_Response m_stZone_FreshFightList_Response
		{
			get { return _m_stZone_FreshFightList_Response; }
			set { _m_stZone_FreshFightList_Response = value; }
		}
		private Zone_FightBaseData_Response _m_stZone_FightBaseData_Response = null;
		[global::ProtoBuf.ProtoMember(194, IsRequired = false, Name=@"m_stZone_FightBaseData_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_FightBaseData_Response m_stZone_FightBaseData_Response
		{
			get { return _m_stZone_FightBaseData_Response; }
			set { _m_stZone_FightBaseData_Response = value; }
		}
		/// <summary>
		/// Requests and responses for one operation can coexist on a body; the serializer writes
		/// tag 195 and tag 196 independently when both are non-null.
		/// </summary>
		private Zone_FightSomeOne_Request _m_stZone_FightSomeOne_Request = null;
		[global::ProtoBuf.ProtoMember(195, IsRequired = false, Name=@"m_stZone_FightSomeOne_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_FightSomeOne_Request m_stZone_FightSomeOne_Request
		{
			get { return _m_stZone_FightSomeOne_Request; }
			set { _m_stZone_FightSomeOne_Request = value; }
		}
		private Zone_FightSomeOne_Response _m_stZone_FightSomeOne_Response = null;
		[global::ProtoBuf.ProtoMember(196, IsRequired = false, Name=@"m_stZone_FightSomeOne_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_FightSomeOne_Response m_stZone_FightSomeOne_Response
		{
			get { return _m_stZone_FightSomeOne_Response; }
			set { _m_stZone_FightSomeOne_Response = value; }
		}
		/// <summary>
		/// Tag 197 stays null on any body whose input omitted it, including one decoded from a
		/// zero-length buffer, where every slot in this part remains null.
		/// </summary>
		private Zone_GetFightEveryDayAward_Response _m_stZone_GetFightEveryDayAward_Response = null;
		[global::ProtoBuf.ProtoMember(197, IsRequired = false, Name=@"m_stZone_GetFightEveryDayAward_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_GetFightEveryDayAward_Response m_stZone_GetFightEveryDayAward_Response
		{
			get { return _m_stZone_GetFightEveryDayAward_Response; }
			set { _m_stZone_GetFightEveryDayAward_Response = value; }
		}
		/// <summary>
		/// The PVPStore pair at 198 and 199 follows the same rules: null means absent, and the
		/// setter is the only way the backing field changes.
		/// </summary>
		private Zone_PVPStore_Buy_Request _m_stZone_PVPStore_Buy_Request = null;
		[global::ProtoBuf.ProtoMember(198, IsRequired = false, Name=@"m_stZone_PVPStore_Buy_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_PVPStore_Buy_Request m_stZone_PVPStore_Buy_Request
		{
			get { return _m_stZone_PVPStore_Buy_Request; }
			set { _m_stZone_PVPStore_Buy_Request = value; }
		}
		private Zone_PVPStore_Buy_Response _m_stZone_PVPStore_Buy_Response = null;
		[global::ProtoBuf.ProtoMember(199, IsRequired = false, Name=@"m_stZone_PVPStore_Buy_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_PVPStore_Buy_Response m_stZone_PVPStore_Buy_Response
		{
			get { return _m_stZone_PVPStore_Buy_Response; }
			set { _m_stZone_PVPStore_Buy_Response = value; }
		}
		/// <summary>
		/// For tag 200 the key is (200 &lt;&lt; 3) | 2 = 1602, sent as 0xC2 0x0C.
		/// </summary>
		private Zone_PVPRankList_Notify _m_stZone_PVPRankList_Notify = null;
		[global::ProtoBuf.ProtoMember(200, IsRequired = false, Name=@"m_stZone_PVPRankList_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_PVPRankList_Notify m_stZone_PVPRankList_Notify
		{
			get { return _m_stZone_PVPRankList_Notify; }
			set { _m_stZone_PVPRankList_Notify = value; }
		}
		/// <summary>
		/// Tag 201 is the highest number in this part. Its key, (201 &lt;&lt; 3) | 2 = 1610, is
		/// sent as 0xCA 0x0C, still inside the two-byte range that runs up to tag 2047.
		/// </summary>
		private Zone_PVPHistory_Response _m_stZone_PVPHistory_Response = null;
		[global::ProtoBuf.ProtoMember(201, IsRequired = false, Name=@"m_stZone_PVPHistory_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Zone_PVPHistory_Response m_stZone_PVPHistory_Response
		{
			// Returns null when tag 201 was absent from the decoded input, so callers must test
			// the result before dereferencing it.
			get { return _m_stZone_PVPHistory_Response; }
			set { _m_stZone_PVPHistory_Response = value; }
		}
	}
	
}
