/*
 * Defines protobuf-net message contracts for guild calls and WrestCompose calls, mostly as request
 * and response class pairs, with SingleComposeData and WrestComposeList nested inside them as
 * submessages. Each class keeps plain fields behind properties, and protobuf-net maps each
 * property to a wire tag from its ProtoMember attribute. The tag numbers, not the property names
 * or their order, decide the bytes on the wire. Optional scalars equal to their DefaultValue are
 * left out when writing, and repeated fields are read-only lists that decoding appends to. Each
 * class also keeps an extension object for fields its contract does not list.
 */
namespace GameProtocol
{
	/// <summary>
	/// One entry of WrestComposeList.stData. It has three optional int fields at tags 1 to 3 and
	/// two byte[] fields at tags 4 and 5. The byte arrays are never decoded here; they are written
	/// as length-delimited bytes exactly as given.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleComposeData")]
	public class SingleComposeData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This is the public parameterless constructor that protobuf-net calls when it builds an
		/// instance during decoding, so any field initializers in a class like this run before the
		/// decoded values are applied.
		/// </summary>
		public SingleComposeData() {}
		
		private int _iRoleid;
		/// <summary>
		/// Tag 1 is varint-encoded. A value of 0 equals the DefaultValue and is not written, so a
		/// reader cannot tell 0 from absent. A value such as 300 goes out as the key byte 0x08,
		/// then the varint bytes 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleid
		{
			get { return _iRoleid; }
			set { _iRoleid = value; }
		}
		private int _iLevel;
		/// <summary>
		/// TwosComplement keeps plain varint encoding rather than ZigZag. A negative value such as
		/// -1 is therefore sign-extended and takes ten bytes after the key byte 0x10, while small
		/// positive levels take one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLevel
		{
			get { return _iLevel; }
			set { _iLevel = value; }
		}
		private int _iProtectTime;
		/// <summary>
		/// Same rules as tags 1 and 2: a 32-bit int, omitted when 0, and read back as 0 when the
		/// tag is missing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iProtectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iProtectTime
		{
			get { return _iProtectTime; }
			set { _iProtectTime = value; }
		}
		private byte[] _strCompose;
		/// <summary>
		/// Carried as raw bytes, not as a string, under tag 4 with key byte 0x22. A null array
		/// matches DefaultValue(null) and is omitted. A reader that never sees tag 4 leaves the
		/// property null, so callers must null-check before using it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strCompose", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] strCompose
		{
			get { return _strCompose; }
			set { _strCompose = value; }
		}
		private byte[] _strChips;
		/// <summary>
		/// Tag 5, key byte 0x2A, with the same null handling as strCompose. The getter hands out
		/// the stored array itself, so a caller that edits its contents changes what will be
		/// serialized.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strChips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] strChips
		{
			get { return _strChips; }
			set { _strChips = value; }
		}
		/// <summary>
		/// Starts null and is filled lazily through Extensible.GetExtensionObject. Fields read from
		/// the wire with tags this contract does not declare are kept here and written back on
		/// re-serialization, so they survive a decode and encode round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// An explicit interface implementation, so it is reachable only through IExtensible. With
		/// createIfMissing false, it returns whatever is stored, which is null if nothing has been
		/// kept yet.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A wrapper message around one repeated field, so the whole list can be embedded as a single
	/// submessage in the fetch response and the update request.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WrestComposeList")]
	public class WrestComposeList : global::ProtoBuf.IExtensible
	{
		public WrestComposeList() {}
		
		/// <summary>
		/// Readonly and created with the object, so stData is never null. Each element is written
		/// as its own tag-1 length-delimited record, so an empty list adds no bytes at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GameProtocol.SingleComposeData> _stData = new global::System.Collections.Generic.List<GameProtocol.SingleComposeData>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameProtocol.SingleComposeData> stData
		{
			// There is no setter: callers fill or clear the list in place. Merging decoded bytes
			// into an instance that already holds entries appends after them rather than replacing
			// them.
			get { return _stData; }
		}
    	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only iZoneid. Because 0 is the default, a request for zone 0 serializes to an empty
	/// byte array, and an empty input decodes back to zone 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchWrestCompose_Request")]
	public class World_FetchWrestCompose_Request : global::ProtoBuf.IExtensible
	{
		public World_FetchWrestCompose_Request() {}
		
		private int _iZoneid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iZoneid
		{
			get { return _iZoneid; }
			set { _iZoneid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// iResult is at tag 1, the list at tag 2 and iZoneid at tag 3. The zone field uses a different
	/// tag here than in the request, where it is tag 1. Request bytes decoded as this class would
	/// therefore put the zone into iResult.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchWrestCompose_Response")]
	public class World_FetchWrestCompose_Response : global::ProtoBuf.IExtensible
	{
		public World_FetchWrestCompose_Response() {}
		
		/// <summary>
		/// Tag 1 holds iResult in every response class in this file. Its values are not interpreted
		/// here, and a 0 is omitted on the wire like any other int default.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// Null unless set or received. Unlike the repeated lists, this is a single optional
		/// submessage, so callers must check stList for null before reading stList.stData.
		/// </summary>
		private GameProtocol.WrestComposeList _stList;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.WrestComposeList stList
		{
			get { return _stList; }
			set { _stList = value; }
		}
		private int _iZoneid;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iZoneid
		{
			get { return _iZoneid; }
			set { _iZoneid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Sends a whole WrestComposeList under tag 1. If stList is left null, the message encodes to
	/// zero bytes and a reader gets a null stList, not an empty list.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateWrestCompose_Request")]
	public class World_UpdateWrestCompose_Request : global::ProtoBuf.IExtensible
	{
		public World_UpdateWrestCompose_Request() {}
		
		private GameProtocol.WrestComposeList _stList;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.WrestComposeList stList
		{
			get { return _stList; }
			set { _stList = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// No field is marked required, so an all-default request is accepted by protobuf-net and
	/// decodes with iWorldId, iReqUin and iReqReason all 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchGuildList_Request")]
	public class World_FetchGuildList_Request : global::ProtoBuf.IExtensible
	{
		public World_FetchGuildList_Request() {}
		
		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		private int _iReqReason;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iReqReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqReason
		{
			get { return _iReqReason; }
			set { _iReqReason = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Repeats iWorldId and iReqUin from the request, but each sits one tag higher (2 and 3)
	/// because iResult takes tag 1. The guild list comes last at tag 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchGuildList_Response")]
	public class World_FetchGuildList_Response : global::ProtoBuf.IExtensible
	{
		public World_FetchGuildList_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		/// <summary>
		/// Repeated GuildInfo submessages under tag 4. Each entry is a separate length-delimited
		/// record, so wire size grows with the entry count. Decoding appends entries in the order
		/// their records appear.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GameProtocol.GuildInfo> _stGuildList = new global::System.Collections.Generic.List<GameProtocol.GuildInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"stGuildList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameProtocol.GuildInfo> stGuildList
		{
			get { return _stGuildList; }
		}
    	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The only field is the name, written under tag 1 as UTF-8 bytes behind a length prefix.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_SearchGuild_Request")]
	public class World_SearchGuild_Request : global::ProtoBuf.IExtensible
	{
		public World_SearchGuild_Request() {}
		
		/// <summary>
		/// Initialized to string.Empty so the property reads as empty, not null, after construction
		/// or after decoding bytes without tag 1. An empty name equals the DefaultValue and is not
		/// written, so searching for "" produces a zero-byte message.
		/// </summary>
		private string _strGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strGuildName
		{
			get { return _strGuildName; }
			set { _strGuildName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This class has no fields at tags 2 and 3. The guild list sits at tag 4, so peers must use 4
	/// for it even though it is the second field declared.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_SearchGuild_Response")]
	public class World_SearchGuild_Response : global::ProtoBuf.IExtensible
	{
		public World_SearchGuild_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// A readonly list filled in place during decoding, like stGuildList in the guild list
		/// response. Results are appended in the order their records appear in the bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GameProtocol.GuildInfo> _stGuildInfo = new global::System.Collections.Generic.List<GameProtocol.GuildInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"stGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameProtocol.GuildInfo> stGuildInfo
		{
			get { return _stGuildInfo; }
		}
    	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Wraps one GUILD_DATA submessage under tag 1. A null stGuildData is omitted, which leaves the
	/// encoded message empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateGuild_Request")]
	public class World_CreateGuild_Request : global::ProtoBuf.IExtensible
	{
		public World_CreateGuild_Request() {}
		
		private GameProtocol.GUILD_DATA _stGuildData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stGuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.GUILD_DATA stGuildData
		{
			get { return _stGuildData; }
			set { _stGuildData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Five optional fields with tags 1 to 5 in declaration order. Any of iGuildId, iPresidentId
	/// and iPresidentUin equal to 0 is dropped from the bytes, so 0 and unset read back the same.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateGuild_Response")]
	public class World_CreateGuild_Response : global::ProtoBuf.IExtensible
	{
		public World_CreateGuild_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		private int _iPresidentId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPresidentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPresidentId
		{
			get { return _iPresidentId; }
			set { _iPresidentId = value; }
		}
		private int _iPresidentUin;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iPresidentUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPresidentUin
		{
			get { return _iPresidentUin; }
			set { _iPresidentUin = value; }
		}
		/// <summary>
		/// Same empty-string default as in the search request: a reader that gets no tag 5 sees
		/// string.Empty. Setting null differs from empty in memory, although neither value puts any
		/// bytes on the wire.
		/// </summary>
		private string _strGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strGuildName
		{
			get { return _strGuildName; }
			set { _strGuildName = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Four int fields at tags 1 to 4. iFetchReason also appears in the response, at tag 5, so the
	/// same value can be carried back unchanged.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchGuild_Request")]
	public class World_FetchGuild_Request : global::ProtoBuf.IExtensible
	{
		public World_FetchGuild_Request() {}
		
		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		private int _iFetchReason;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iFetchReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFetchReason
		{
			get { return _iFetchReason; }
			set { _iFetchReason = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// iResult is at tag 1, the four repeated fields are at tags 2 to 5, and the GUILD_DATA
	/// submessage is at tag 6. The request calls the uin iReqUin, while this class calls it
	/// iFetchUin at tag 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchGuild_Response")]
	public class World_FetchGuild_Response : global::ProtoBuf.IExtensible
	{
		public World_FetchGuild_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		private int _iFetchUin;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iFetchUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFetchUin
		{
			get { return _iFetchUin; }
			set { _iFetchUin = value; }
		}
		private int _iFetchReason;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iFetchReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFetchReason
		{
			get { return _iFetchReason; }
			set { _iFetchReason = value; }
		}
		/// <summary>
		/// Null when the message carries no tag 6, so readers must null-check stGuildData. If tag 6
		/// appears twice in the bytes, protobuf merge rules fold the second copy into the first
		/// instead of replacing it.
		/// </summary>
		private GameProtocol.GUILD_DATA _stGuildData;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stGuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.GUILD_DATA stGuildData
		{
			get { return _stGuildData; }
			set { _stGuildData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same shape as World_CreateGuild_Request, a single GUILD_DATA at tag 1. Bytes of one decode
	/// cleanly as the other, so only the class the receiver picks tells them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateGuild_Request")]
	public class World_UpdateGuild_Request : global::ProtoBuf.IExtensible
	{
		public World_UpdateGuild_Request() {}
		
		private GameProtocol.GUILD_DATA _stGuildData;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stGuildData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.GUILD_DATA stGuildData
		{
			get { return _stGuildData; }
			set { _stGuildData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds only a result code and a guild id, at tags 1 and 2. A response with both values 0
	/// encodes to zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateGuild_Response")]
	public class World_UpdateGuild_Response : global::ProtoBuf.IExtensible
	{
		public World_UpdateGuild_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Three ints at tags 1 to 3, followed by a SELFGUILDINFO submessage at tag 4. The response
	/// class repeats all four fields one tag higher, after iResult.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateSelfGuild_Request")]
	public class World_UpdateSelfGuild_Request : global::ProtoBuf.IExtensible
	{
		public World_UpdateSelfGuild_Request() {}
		
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		private int _iReqRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqRoleId
		{
			get { return _iReqRoleId; }
			set { _iReqRoleId = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		/// <summary>
		/// Null unless assigned. A null value is skipped on write and read back as null, so the
		/// receiver cannot tell "not sent" from "cleared".
		/// </summary>
		private GameProtocol.SELFGUILDINFO _stGuildInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.SELFGUILDINFO stGuildInfo
		{
			get { return _stGuildInfo; }
			set { _stGuildInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateSelfGuild_Response")]
	public class World_UpdateSelfGuild_Response : global::ProtoBuf.IExtensible
	{
		public World_UpdateSelfGuild_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		private int _iReqRoleId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqRoleId
		{
			get { return _iReqRoleId; }
			set { _iReqRoleId = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		/// <summary>
		/// Tag 5 here versus tag 4 in the request. Assigning the request's stGuildInfo object to
		/// this property shares one instance, so later edits through either message show in both.
		/// </summary>
		private GameProtocol.SELFGUILDINFO _stGuildInfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.SELFGUILDINFO stGuildInfo
		{
			get { return _stGuildInfo; }
			set { _stGuildInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Identifies the target by iGuildId and the requester by iReqUin and iReqRoleId. With all
	/// three set to 0, the message has no bytes and decodes as all zeros.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_DeleteGuild_Request")]
	public class World_DeleteGuild_Request : global::ProtoBuf.IExtensible
	{
		public World_DeleteGuild_Request() {}
		
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		private int _iReqRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqRoleId
		{
			get { return _iReqRoleId; }
			set { _iReqRoleId = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Repeats the request's three fields at tags 2 to 4 after iResult at tag 1. This matches the
	/// tag layout of World_UpdateSelfGuild_Response without its submessage.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_DeleteGuild_Response")]
	public class World_DeleteGuild_Response : global::ProtoBuf.IExtensible
	{
		public World_DeleteGuild_Response() {}
		
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iReqUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqUin
		{
			get { return _iReqUin; }
			set { _iReqUin = value; }
		}
		private int _iReqRoleId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iReqRoleId
		{
			get { return _iReqRoleId; }
			set { _iReqRoleId = value; }
		}
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		/// <summary>
		/// Stays null until protobuf-net meets an undeclared tag while reading, or until someone
		/// asks with createIfMissing true. A message with only known fields therefore allocates no
		/// extension store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
