/*
 * Defines protobuf-net message contracts: plain classes with no logic whose properties map to
 * numbered protobuf fields, which the ProtoBuf library writes and parses. Integer and bool scalars
 * are varint-encoded and left off the wire when they equal their declared default, and nested
 * message types are written as length-delimited sub-messages. List properties are get-only, so the
 * serializer fills the existing list rather than replacing it. Every class keeps a private
 * extension slot through IExtensible so that fields with unknown tag numbers survive a
 * read-then-write round trip. Tag numbers, not declaration order or property names, decide wire
 * compatibility with whatever peer reads these messages.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using System;
namespace GameProtocol
{
	/// <summary>
	/// Declares no fields, so its serialized body is zero bytes unless the extension slot holds
	/// unknown fields; protobuf output carries no type name, so only the surrounding framing can
	/// tell this message apart from any other empty one.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_AnabasisStore_Fresh_Request")]
	public class Zone_AnabasisStore_Fresh_Request : IExtensible
	{

		/// <summary>
		/// Stays null until protobuf-net asks for it with createIfMissing true, which happens when
		/// a read meets a tag this class does not declare; the raw fields kept here are written
		/// back out on the next serialization.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// protobuf-net builds instances through the parameterless constructor by default before
		/// reading fields, so one must remain available if other constructors are ever added.
		/// </summary>
		public Zone_AnabasisStore_Fresh_Request() {}
		
		/// <summary>
		/// Explicit interface implementation; Extensible.GetExtensionObject creates the backing
		/// store in the ref field on demand when createIfMissing is true, and otherwise returns the
		/// current value, which may be null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two scalar fields, tags 1 and 2; if both are zero, the whole message serializes to zero
	/// bytes.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_AnabasisStore_Fresh_Response")]
	public class Zone_AnabasisStore_Fresh_Response : IExtensible
	{
		private int _iResult;
		/// <summary>
		/// TwosComplement is the plain varint int32 encoding: 3 becomes bytes 08 03 (key 0x08 is
		/// tag 1, wire type 0), while a negative value such as -1 is sign-extended and takes ten
		/// bytes, unlike ZigZag. Because IsRequired is false and the default is 0, a zero is not
		/// written at all, so a reader cannot tell an explicit 0 from an absent field.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iResult
		{
			get {return _iResult;}
			set {_iResult = value;}
		}
		private int _iFreshCount;
		/// <summary>
		/// Tag 2 has key byte 0x10; the same omit-when-zero rule applies.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"iFreshCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iFreshCount
		{
			get {return _iFreshCount;}
			set {_iFreshCount = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_WeekAwardState_Notify")]
	public class Zone_WeekAwardState_Notify : IExtensible
	{
		/// <summary>
		/// A null value writes nothing. A non-null value is written as tag 1, wire type 2 (key
		/// 0x0A), followed by its length and bytes, so even an empty instance produces 0A 00, and
		/// null and empty stay distinguishable on the wire.
		/// </summary>
		private WeekAwardDataList _stWeekAwardData = null;
		[ProtoMember(1, IsRequired = false, Name=@"stWeekAwardData", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public WeekAwardDataList stWeekAwardData
		{
			get { return _stWeekAwardData; }
			set { _stWeekAwardData = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs one scalar with a repeated int field; nothing here checks that iSlotId is absent from
	/// iMaterialSlots or that the entries are unique.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_NewEquipRefine_Request")]
	public class Zone_NewEquipRefine_Request : IExtensible
	{
		private int _iSlotId;
		[ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iSlotId
		{
			get {return _iSlotId;}
			set {_iSlotId = value;}
		}
		/// <summary>
		/// Because the field is readonly and the property has only a getter, protobuf-net adds
		/// decoded items to this list instead of assigning a new one. Without IsPacked, each
		/// element is written as its own tagged varint: [5, 7] becomes 10 05 10 07. An empty list
		/// writes nothing and reads back as empty, never null. Order and duplicates are kept, and
		/// merging into an existing instance appends to what is already there.
		/// </summary>
		private readonly List<int> _iMaterialSlots = new List<int>();
		[ProtoMember(2, Name=@"iMaterialSlots", DataFormat = DataFormat.TwosComplement)]
		public List<int> iMaterialSlots
		{
			get { return _iMaterialSlots; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_NewEquipRefine_Response")]
	public class Zone_NewEquipRefine_Response : IExtensible
	{
		/// <summary>
		/// Shares tag 1 and key 0x08 with every other iResult here. Zero is omitted, so a receiver
		/// sees 0 whenever the sender left the field unset.
		/// </summary>
		private int _iResult;
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iResult
		{
			get {return _iResult;}
			set {_iResult = value;}
		}
		private int _iSlotId;
		[ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iSlotId
		{
			get {return _iSlotId;}
			set {_iSlotId = value;}
		}
		/// <summary>
		/// Tag 3 (key 0x18) comes after iSlotId on the wire because protobuf-net writes fields in
		/// ascending tag order.
		/// </summary>
		private int _iRefineLv;
		[ProtoMember(3, IsRequired = false, Name=@"iRefineLv", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iRefineLv
		{
			get {return _iRefineLv;}
			set {_iRefineLv = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_RedPointAll_Notify")]
	public class Zone_RedPointAll_Notify : IExtensible
	{
		/// <summary>
		/// The only field of Zone_RedPointAll_Notify; when iType is 0 the message is empty on the
		/// wire.
		/// </summary>
		private int _iType;
		[ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iType
		{
			get {return _iType;}
			set {_iType = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_GM_ActivityList_Request")]
	public class Zone_GM_ActivityList_Request : IExtensible
	{
		/// <summary>
		/// The initializer matches DefaultValue(""), so an empty string is not written, and a
		/// missing field reads back as "" rather than null because the initializer runs when the
		/// instance is constructed. Assigning null also writes nothing.
		/// </summary>
		private string _strAccount = "";
		[ProtoMember(1, IsRequired = false, Name=@"strAccount", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strAccount
		{
			get {return _strAccount;}
			set {_strAccount = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_GM_ActivityList_Response")]
	public class Zone_GM_ActivityList_Response : IExtensible
	{
		/// <summary>
		/// Each ACTIVITY_DATA element is written as a separate tag-1 length-delimited entry with
		/// key 0x0A. An empty list makes the whole response zero bytes.
		/// </summary>
		private readonly List<ACTIVITY_DATA> _stActivityList = new List<ACTIVITY_DATA>();
		[ProtoMember(1, Name=@"stActivityList", DataFormat = DataFormat.Default)]
		public List<ACTIVITY_DATA> stActivityList
		{
			get { return _stActivityList; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_GM_ChangeActivity_Notify")]
	public class Zone_GM_ChangeActivity_Notify : IExtensible
	{
		/// <summary>
		/// Declared first but given tag 2, while stActivityList holds tag 1. protobuf-net emits tag
		/// 1 first regardless of declaration order, and readers accept fields in any order.
		/// Renumbering either field breaks any peer built against these numbers.
		/// </summary>
		private string _strAccount = "";
		[ProtoMember(2, IsRequired = false, Name=@"strAccount", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strAccount
		{
			get {return _strAccount;}
			set {_strAccount = value;}
		}
		/// <summary>
		/// Holds a single ACTIVITY_DATA, not a list. If tag 1 appears more than once on the wire,
		/// protobuf rules merge the occurrences into this one instance rather than keeping the last
		/// one only.
		/// </summary>
		private ACTIVITY_DATA _stActivityList = null;
		[ProtoMember(1, IsRequired = false, Name=@"stActivityList", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ACTIVITY_DATA stActivityList
		{
			get { return _stActivityList; }
			set { _stActivityList = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The tags and types match Zone_GM_ChangeActivity_Notify exactly, so bytes written from one
	/// parse cleanly as the other; only the type the receiver chooses decides how they are handled.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_GM_AddActivity_Notify")]
	public class Zone_GM_AddActivity_Notify : IExtensible
	{
		private string _strAccount = "";
		[ProtoMember(2, IsRequired = false, Name=@"strAccount", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strAccount
		{
			get {return _strAccount;}
			set {_strAccount = value;}
		}
		private ACTIVITY_DATA _stActivityList = null;
		[ProtoMember(1, IsRequired = false, Name=@"stActivityList", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ACTIVITY_DATA stActivityList
		{
			get { return _stActivityList; }
			set { _stActivityList = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Another field-less message whose payload is empty; see the notes on
	/// Zone_AnabasisStore_Fresh_Request.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Zone_GuildFightValueRank_Request")]
	public class Zone_GuildFightValueRank_Request : IExtensible
	{

		private IExtension extensionObject;
		public Zone_GuildFightValueRank_Request() {}
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_GuildFightValueRank_Response")]
	public class Zone_GuildFightValueRank_Response : IExtensible
	{
		/// <summary>
		/// Declared first but given tag 4, so it is written after the scalar tags 1 to 3. Each
		/// GuildSummary entry starts with key 0x22 (tag 4, wire type 2).
		/// </summary>
		private readonly List<GuildSummary> _stGuildList = new List<GuildSummary>();
		[ProtoMember(4, Name=@"stGuildList", DataFormat = DataFormat.Default)]
		public List<GuildSummary> stGuildList
		{
			get { return _stGuildList; }
		}
		private int _iSelfGuildRank;
		[ProtoMember(1, IsRequired = false, Name=@"iSelfGuildRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iSelfGuildRank
		{
			get {return _iSelfGuildRank;}
			set {_iSelfGuildRank = value;}
		}
		private int _iSelfGuildId;
		[ProtoMember(2, IsRequired = false, Name=@"iSelfGuildId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iSelfGuildId
		{
			get {return _iSelfGuildId;}
			set {_iSelfGuildId = value;}
		}
		private int _iSelfGuildFightVal;
		[ProtoMember(3, IsRequired = false, Name=@"iSelfGuildFightVal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iSelfGuildFightVal
		{
			get {return _iSelfGuildFightVal;}
			set {_iSelfGuildFightVal = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActScoreRank_Request")]
	public class Zone_ActScoreRank_Request : IExtensible
	{
		/// <summary>
		/// A request whose fields are all zero serializes to nothing, the same bytes as a
		/// field-less message.
		/// </summary>
		private int _iBatchId;
		[ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		private int _iActID;
		/// <summary>
		/// Named iActID at tag 2, while Zone_ActScoreRank_Response names it iActId at tag 3. Tags
		/// are scoped per message, so code that copies values between the two must go by property,
		/// not by tag number.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"iActID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iActID
		{
			get {return _iActID;}
			set {_iActID = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActScoreRank_Response")]
	public class Zone_ActScoreRank_Response : IExtensible
	{
		/// <summary>
		/// Tag 6 (key 0x32), written last, after the five scalar fields.
		/// </summary>
		private readonly List<ACTSCORERANKINFO> _stRankList = new List<ACTSCORERANKINFO>();
		[ProtoMember(6, Name=@"stRankList", DataFormat = DataFormat.Default)]
		public List<ACTSCORERANKINFO> stRankList
		{
			get { return _stRankList; }
		}
		private int _iResult;
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iResult
		{
			get {return _iResult;}
			set {_iResult = value;}
		}
		private int _iBatchId;
		[ProtoMember(2, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		private int _iActId;
		[ProtoMember(3, IsRequired = false, Name=@"iActId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iActId
		{
			get {return _iActId;}
			set {_iActId = value;}
		}
		/// <summary>
		/// Tags 4 and 5 hold plain ints with no range checks here; negative values are legal and
		/// each costs ten bytes on the wire.
		/// </summary>
		private int _iMaxRank;
		[ProtoMember(4, IsRequired = false, Name=@"iMaxRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iMaxRank
		{
			get {return _iMaxRank;}
			set {_iMaxRank = value;}
		}
		private int _iSelfRank;
		[ProtoMember(5, IsRequired = false, Name=@"iSelfRank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iSelfRank
		{
			get {return _iSelfRank;}
			set {_iSelfRank = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActExtractReward_Request")]
	public class Zone_ActExtractReward_Request : IExtensible
	{
		private int _iBatchId;
		[ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		private int _iActId;
		[ProtoMember(2, IsRequired = false, Name=@"iActId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iActId
		{
			get {return _iActId;}
			set {_iActId = value;}
		}
		private int _iExtractCount;
		[ProtoMember(3, IsRequired = false, Name=@"iExtractCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iExtractCount
		{
			get {return _iExtractCount;}
			set {_iExtractCount = value;}
		}
		private bool _bFreeExtract;
		/// <summary>
		/// DataFormat.Default encodes a bool as a varint 0 or 1. False is omitted under
		/// DefaultValue(false), and true becomes 20 01 (key 0x20 is tag 4, wire type 0).
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"bFreeExtract", DataFormat = DataFormat.Default)]
		[DefaultValue(default(bool))]
		public bool bFreeExtract
		{
			get {return _bFreeExtract;}
			set {_bFreeExtract = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActExtractReward_Response")]
	public class Zone_ActExtractReward_Response : IExtensible
	{
		private int _iResult;
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iResult
		{
			get {return _iResult;}
			set {_iResult = value;}
		}
		private int _iBatchId;
		[ProtoMember(2, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		private int _iActId;
		[ProtoMember(3, IsRequired = false, Name=@"iActId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iActId
		{
			get {return _iActId;}
			set {_iActId = value;}
		}
		private int _iExtractCount;
		[ProtoMember(4, IsRequired = false, Name=@"iExtractCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iExtractCount
		{
			get {return _iExtractCount;}
			set {_iExtractCount = value;}
		}
		/// <summary>
		/// Tag 5, sent next to iExtractCount at tag 4; no relation between the two counts is
		/// enforced here.
		/// </summary>
		private int _iFreeExtractCount;
		[ProtoMember(5, IsRequired = false, Name=@"iFreeExtractCount", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iFreeExtractCount
		{
			get {return _iFreeExtractCount;}
			set {_iFreeExtractCount = value;}
		}
		/// <summary>
		/// Tag 6 sub-message with key 0x32; null leaves it off the wire, so readers must handle a
		/// null stDropList even when iResult is set.
		/// </summary>
		private DropInfoList _stDropList = null;
		[ProtoMember(6, IsRequired = false, Name=@"stDropList", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_GetActRankReward_Request")]
	public class Zone_GetActRankReward_Request : IExtensible
	{
		/// <summary>
		/// All five fields are independent varints at tags 1 to 5, each dropped when zero; any
		/// consistency between iItemType, iItemID and iItemNum is left to the code that fills them.
		/// </summary>
		private int _iBatchId;
		[ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		private int _iChestId;
		[ProtoMember(2, IsRequired = false, Name=@"iChestId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iChestId
		{
			get {return _iChestId;}
			set {_iChestId = value;}
		}
		private int _iItemType;
		[ProtoMember(3, IsRequired = false, Name=@"iItemType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iItemType
		{
			get {return _iItemType;}
			set {_iItemType = value;}
		}
		private int _iItemID;
		[ProtoMember(4, IsRequired = false, Name=@"iItemID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iItemID
		{
			get {return _iItemID;}
			set {_iItemID = value;}
		}
		private int _iItemNum;
		[ProtoMember(5, IsRequired = false, Name=@"iItemNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iItemNum
		{
			get {return _iItemNum;}
			set {_iItemNum = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_GetActRankReward_Response")]
	public class Zone_GetActRankReward_Response : IExtensible
	{
		private int _iResult;
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iResult
		{
			get {return _iResult;}
			set {_iResult = value;}
		}
		private int _iBatchId;
		[ProtoMember(2, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		/// <summary>
		/// Tag 3 here with key 0x1A, unlike tag 6 in Zone_ActExtractReward_Response, so the two
		/// drop fields cannot be exchanged at the byte level.
		/// </summary>
		private DropInfoList _stDropList = null;
		[ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActExchange_Request")]
	public class Zone_ActExchange_Request : IExtensible
	{
		private int _iBatchId;
		[ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		private int _iExchangeId;
		[ProtoMember(2, IsRequired = false, Name=@"iExchangeId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iExchangeId
		{
			get {return _iExchangeId;}
			set {_iExchangeId = value;}
		}
		/// <summary>
		/// Tags 3 and 4 are two independent repeated fields with element keys 0x18 and 0x20;
		/// nothing here ties the lengths of the two lists together or pairs their entries by
		/// position.
		/// </summary>
		private readonly List<int> _iEquipSlotIds = new List<int>();
		[ProtoMember(3, Name=@"iEquipSlotIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> iEquipSlotIds
		{
			get { return _iEquipSlotIds; }
		}
		/// <summary>
		/// The list is get-only like iEquipSlotIds, so to resend with different content callers
		/// clear or modify this list rather than replacing it.
		/// </summary>
		private readonly List<int> _iHeroIndexs = new List<int>();
		[ProtoMember(4, Name=@"iHeroIndexs", DataFormat = DataFormat.TwosComplement)]
		public List<int> iHeroIndexs
		{
			get { return _iHeroIndexs; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActExchange_Response")]
	public class Zone_ActExchange_Response : IExtensible
	{
		private int _iResult;
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iResult
		{
			get {return _iResult;}
			set {_iResult = value;}
		}
		private int _iBatchId;
		[ProtoMember(2, IsRequired = false, Name=@"iBatchId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iBatchId
		{
			get {return _iBatchId;}
			set {_iBatchId = value;}
		}
		/// <summary>
		/// Tag 3 sub-message; the layout of tags 1 to 3 matches Zone_GetActRankReward_Response, so
		/// those bytes are interchangeable between the two types.
		/// </summary>
		private DropInfoList _stDropList = null;
		[ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_FirstTag_Notify")]
	public class Zone_FirstTag_Notify : IExtensible
	{
		/// <summary>
		/// The only field of its message; a value of 0 leaves Zone_FirstTag_Notify with an empty
		/// payload.
		/// </summary>
		private int _iFirstTag;
		[ProtoMember(1, IsRequired = false, Name=@"iFirstTag", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iFirstTag
		{
			get {return _iFirstTag;}
			set {_iFirstTag = value;}
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"Zone_ActExchangeInfo_Notify")]
	public class Zone_ActExchangeInfo_Notify : IExtensible
	{
		/// <summary>
		/// Null leaves the message empty. A set value is written as a tag-1 sub-message, and
		/// repeated tag-1 occurrences merge into this one instance.
		/// </summary>
		private ACT_EXCHANGE_INFO _stExchangeInfo = null;
		[ProtoMember(1, IsRequired = false, Name=@"stExchangeInfo", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ACT_EXCHANGE_INFO stExchangeInfo
		{
			get { return _stExchangeInfo; }
			set { _stExchangeInfo = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
