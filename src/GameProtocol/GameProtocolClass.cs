/*
 * Defines protobuf-net message contracts for zone traffic: removing a hero, the SmritiHero
 * exchange, item slot updates, mine actions (unlock, quality up, speed up, gold collection),
 * buying and claiming energy, and star and drop rewards. Each class holds data only. protobuf-net
 * reads the ProtoMember tag on each property to write and read fields, and keeps fields it does
 * not recognise in the class's extensionObject so they survive a decode and re-encode. Requests
 * and responses pair by name, and every response shown puts an int result code at tag 1, then the
 * changed state, often as a nested ONESINGLEMINE or DropInfoList. No class shares state with
 * another, so the only ordering need is to set properties before serializing.
 */
namespace GameProtocol
{

	/// <summary>
	/// Notify carrying one hero index. The ProtoContract name labels the type in schema output, but
	/// the encoded bytes hold only tag numbers. With iHeroIdx = 5 the message is two bytes: 0x08
	/// (tag 1, varint wire type) then 0x05. With iHeroIdx = 0 the field equals its default and is
	/// not written, so the message is empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DelHero_Notify")]
	public class Zone_DelHero_Notify : global::ProtoBuf.IExtensible
	{
		
		private int _iHeroIdx;
		/// <summary>
		/// Store for fields whose tags this class does not declare. protobuf-net fills it while
		/// decoding and writes it back while encoding, so extra fields from a peer with a larger
		/// contract are kept rather than dropped. It starts null and is only allocated when needed.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// protobuf-net uses this parameterless constructor to create an instance before it reads
		/// fields into it while decoding.
		/// </summary>
		public Zone_DelHero_Notify() {}
		
		/// <summary>
		/// Explicit IExtensible member that protobuf-net calls. With createIfMissing false it
		/// returns null when no unknown fields were read. With true it allocates the store and
		/// assigns it to extensionObject through the ref argument.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			
		/// <summary>
		/// Tag 1 is this field's identity on the wire, so changing it breaks exchange with peers
		/// using the same contract. TwosComplement is plain varint, so a negative value such as -1
		/// takes ten bytes instead of one. With IsRequired false and a default of 0, a value of 0
		/// is never written, and the receiver cannot tell an explicit 0 from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iHeroIdx
		{
			get { return _iHeroIdx; }
			set { _iHeroIdx = value; }
		}
	}
	
	/// <summary>
	/// Request naming two heroes by id: iSourceHeroid at tag 1 and iDesHeroid at tag 2.
	/// Zone_SmritiHero_Response returns a field of the same name at tag 2 plus a full
	/// SmritiHeroInfo for the destination.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SmritiHero_Request")]
	public class Zone_SmritiHero_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iSourceHeroid;
		private int _iDesHeroid;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_SmritiHero_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSourceHeroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iSourceHeroid
		{
			get { return _iSourceHeroid; }
			set { _iSourceHeroid = value; }
		}
		/// <summary>
		/// The two ids are encoded independently. If iSourceHeroid is left at 0 and iDesHeroid = 7,
		/// only 0x10 0x07 is sent, and the receiver reads iSourceHeroid as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDesHeroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iDesHeroid
		{
			get { return _iDesHeroid; }
			set { _iDesHeroid = value; }
		}
	}

	/// <summary>
	/// Nested message of seven int fields at tags 1 to 7, in declaration order. It is the
	/// DesHeroInfo payload of Zone_SmritiHero_Response. Fields equal to 0 are skipped, so a hero
	/// with only Heroid = 12 and HeroLv = 3 encodes as four bytes: 0x08 0x0C 0x10 0x03.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SmritiHeroInfo")]
	public class SmritiHeroInfo : global::ProtoBuf.IExtensible
	{
		private int _Heroid;
		private int _HeroLv;
		private int _HeroExp;
		private int _HeroFosterLv;
		private int _HeroFosterExp;
		private int _HeroStepLv;
		private int _HeroBlessValue;
		private global::ProtoBuf.IExtension extensionObject;
		
		public SmritiHeroInfo() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		/// <summary>
		/// Every property here uses the same pattern of an optional int with a default of 0. Heroid
		/// = 0 is therefore indistinguishable from an absent id after decoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int Heroid
		{
			get { return _Heroid; }
			set { _Heroid = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeroLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int HeroLv
		{
			get { return _HeroLv; }
			set { _HeroLv = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"HeroExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int HeroExp
		{
			get { return _HeroExp; }
			set { _HeroExp = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"HeroFosterLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int HeroFosterLv
		{
			get { return _HeroFosterLv; }
			set { _HeroFosterLv = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"HeroFosterExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int HeroFosterExp
		{
			get { return _HeroFosterExp; }
			set { _HeroFosterExp = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"HeroStepLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int HeroStepLv
		{
			get { return _HeroStepLv; }
			set { _HeroStepLv = value; }
		}
		/// <summary>
		/// Tag 7 is the highest used here. A new field must take an unused tag. An older peer
		/// reading it keeps it in extensionObject rather than failing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"HeroBlessValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int HeroBlessValue
		{
			get { return _HeroBlessValue; }
			set { _HeroBlessValue = value; }
		}
	}
	
	/// <summary>
	/// Response to Zone_SmritiHero_Request: result at tag 1, the source id at tag 2, and the
	/// destination hero's state as a nested SmritiHeroInfo at tag 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SmritiHero_Response")]
	public class Zone_SmritiHero_Response : global::ProtoBuf.IExtensible
	{
		
		private int _result;
		private int _iSourceHeroid;
		private SmritiHeroInfo _DesHeroInfo;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_SmritiHero_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		/// <summary>
		/// A result of 0 is not written and decodes back as 0, exactly as if the field had never
		/// been sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSourceHeroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iSourceHeroid
		{
			get { return _iSourceHeroid; }
			set { _iSourceHeroid = value; }
		}
		/// <summary>
		/// With DataFormat.Default on a class-typed member, the value is written as a
		/// length-delimited sub-message under tag 3. When DesHeroInfo is null nothing is written.
		/// On decode it stays null unless tag 3 arrives, so readers must check it before reading
		/// its fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DesHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public SmritiHeroInfo DesHeroInfo
		{
			get { return _DesHeroInfo; }
			set { _DesHeroInfo = value; }
		}
	}
	
	/// <summary>
	/// Pairs an item slot id with that slot's ItemInfo. It is the element type of
	/// Zone_Items_Notify.stUpdateSingleItem.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_UpdateSingleItem")]
	public class Zone_UpdateSingleItem : global::ProtoBuf.IExtensible
	{
		
		private int _iItemSlotId;
		private ItemInfo _stItemInfo;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_UpdateSingleItem() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		/// <summary>
		/// Slot id 0 is omitted like any other zero int, so an entry for slot 0 carries only
		/// stItemInfo on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iItemSlotId
		{
			get { return _iItemSlotId; }
			set { _iItemSlotId = value; }
		}
		
		/// <summary>
		/// Null stItemInfo writes no tag 2 and decodes as null. An entry can therefore arrive with
		/// a slot id and no item data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ItemInfo stItemInfo
		{
			get { return _stItemInfo; }
			set { _stItemInfo = value; }
		}
	}
	
	/// <summary>
	/// Batch notify carrying any number of slot updates as one repeated field at tag 1, with no
	/// other fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Items_Notify")]
	public class Zone_Items_Notify : global::ProtoBuf.IExtensible
	{
		
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_Items_Notify() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		/// <summary>
		/// The list is created with the object and has only a getter, so callers add entries rather
		/// than assigning a new list. protobuf-net decodes by appending each incoming entry to this
		/// same instance. Decoding into an instance that already holds entries therefore adds to
		/// them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Zone_UpdateSingleItem> _stUpdateSingleItem = new global::System.Collections.Generic.List<Zone_UpdateSingleItem>();
		/// <summary>
		/// Repeated fields take no IsRequired or DefaultValue. Each element is written as its own
		/// tag 1 length-delimited record in list order, so three updates give three records and an
		/// empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"stUpdateSingleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Zone_UpdateSingleItem> stUpdateSingleItem
		{
			get { return _stUpdateSingleItem; }
		}
	}
	
	/// <summary>
	/// Request carrying only a mine id at tag 1. Zone_UnLockMine_Request,
	/// Zone_GainGoldFromMine_Request and Zone_SpeedUpMine_Request have the same shape. For the same
	/// iMineId their bytes are identical, so the bytes alone do not say which action is meant.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MineQualityUp_Request")]
	public class Zone_MineQualityUp_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iMineId;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_MineQualityUp_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		/// <summary>
		/// An iMineId of 0 is not written, so a request for mine 0 encodes as zero bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iMineId
		{
			get { return _iMineId; }
			set { _iMineId = value; }
		}
	}

	/// <summary>
	/// Response to a quality raise: result at tag 1 and the single affected mine as a nested
	/// ONESINGLEMINE at tag 2, which stays null when not sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MineQualityUp_Response")]
	public class Zone_MineQualityUp_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private ONESINGLEMINE _stSingleMine;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_MineQualityUp_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stSingleMine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ONESINGLEMINE stSingleMine
		{
			get { return _stSingleMine; }
			set { _stSingleMine = value; }
		}
	}
	
	/// <summary>
	/// Same one-field shape as the other mine requests: iMineId at tag 1, omitted when 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_UnLockMine_Request")]
	public class Zone_UnLockMine_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iMineId;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_UnLockMine_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iMineId
		{
			get { return _iMineId; }
			set { _iMineId = value; }
		}
	}

	/// <summary>
	/// Unlike the other mine responses, which return one stSingleMine, this one returns a list of
	/// ONESINGLEMINE entries at tag 2 next to the result.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_UnLockMine_Response")]
	public class Zone_UnLockMine_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_UnLockMine_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		/// <summary>
		/// Same read-only list pattern as Zone_Items_Notify: add to it, don't replace it. Decoding
		/// appends one entry per tag 2 record, and an empty list sends nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ONESINGLEMINE> _stAllMines = new global::System.Collections.Generic.List<ONESINGLEMINE>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stAllMines", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONESINGLEMINE> stAllMines
		{
			get { return _stAllMines; }
		}
	}
	
	/// <summary>
	/// Mine id request at tag 1, identical in encoding to the other mine requests.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GainGoldFromMine_Request")]
	public class Zone_GainGoldFromMine_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iMineId;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GainGoldFromMine_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iMineId
		{
			get { return _iMineId; }
			set { _iMineId = value; }
		}
	}
	
	/// <summary>
	/// Largest mine response: result at tag 1, a gold amount, the updated mine as a nested message,
	/// and three more ints at tags 4 to 6. Each field is optional on its own. A reply that sets
	/// only iResult = 3 encodes as two bytes, 0x08 0x03, and every other field decodes as 0 or
	/// null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GainGoldFromMine_Response")]
	public class Zone_GainGoldFromMine_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private int _iGoldAmt;
		private ONESINGLEMINE _stSingleMine;
		private int _iLevel;
		private int _iGoldGainAmount;
		private int _iLevelUpCostGoldExp;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GainGoldFromMine_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// iGoldAmt at tag 2 and iGoldGainAmount at tag 5 are distinct fields, so setting the wrong
		/// property changes which tag the value travels under.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGoldAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iGoldAmt
		{
			get { return _iGoldAmt; }
			set { _iGoldAmt = value; }
		}
		/// <summary>
		/// Nested mine state at tag 3, written only when not null. Here it sits at tag 3, not tag 2
		/// as in the quality-up and speed-up responses.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stSingleMine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ONESINGLEMINE stSingleMine
		{
			get { return _stSingleMine; }
			set { _stSingleMine = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iLevel
		{
			get { return _iLevel; }
			set { _iLevel = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iGoldGainAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iGoldGainAmount
		{
			get { return _iGoldGainAmount; }
			set { _iGoldGainAmount = value; }
		}
		/// <summary>
		/// Tag 6 is the last field here. Its value is sent as-is with no validation in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iLevelUpCostGoldExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iLevelUpCostGoldExp
		{
			get { return _iLevelUpCostGoldExp; }
			set { _iLevelUpCostGoldExp = value; }
		}
	}
	
	/// <summary>
	/// Mine id request at tag 1, the same bytes as the other mine requests for an equal id.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SpeedUpMine_Request")]
	public class Zone_SpeedUpMine_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iMineId;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_SpeedUpMine_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iMineId
		{
			get { return _iMineId; }
			set { _iMineId = value; }
		}
	}
	
	/// <summary>
	/// Result at tag 1 and the updated mine at tag 2. This is the same layout as
	/// Zone_MineQualityUp_Response, so the two decode from each other's bytes without error.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SpeedUpMine_Response")]
	public class Zone_SpeedUpMine_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private ONESINGLEMINE _stSingleMine;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_SpeedUpMine_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stSingleMine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ONESINGLEMINE stSingleMine
		{
			get { return _stSingleMine; }
			set { _stSingleMine = value; }
		}
	}
	
	/// <summary>
	/// Notify with no result code and only the mine state at tag 1. When stSingleMine is null the
	/// message encodes as zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MineCraft_Notify")]
	public class Zone_MineCraft_Notify : global::ProtoBuf.IExtensible
	{
		
		private ONESINGLEMINE _stSingleMine;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_MineCraft_Notify() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stSingleMine", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ONESINGLEMINE stSingleMine
		{
			get { return _stSingleMine; }
			set { _stSingleMine = value; }
		}
	}
	
	/// <summary>
	/// Response with result at tag 1 and CostTimes at tag 2. Zone_UpdateBuyEnergyTimes_Notify
	/// carries CostTimes at tag 1 instead. With CostTimes = 2 and a zero result, this response is
	/// 0x10 0x02 while the notify is 0x08 0x02.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_BuyEnergy_Response")]
	public class Zone_BuyEnergy_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private int _CostTimes;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_BuyEnergy_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CostTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int CostTimes
		{
			get { return _CostTimes; }
			set { _CostTimes = value; }
		}
	}
	
	/// <summary>
	/// Notify holding only CostTimes at tag 1. A value of 0 gives an empty message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_UpdateBuyEnergyTimes_Notify")]
	public class Zone_UpdateBuyEnergyTimes_Notify : global::ProtoBuf.IExtensible
	{
		
		private int _CostTimes;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_UpdateBuyEnergyTimes_Notify() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"CostTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int CostTimes
		{
			get { return _CostTimes; }
			set { _CostTimes = value; }
		}
	}
	
	/// <summary>
	/// Request with two ints: iInsId at tag 1 and iRewardIndex at tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetStarReward_Request")]
	public class Zone_GetStarReward_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iInsId;
		private int _iRewardIndex;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GetStarReward_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iInsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iInsId
		{
			get { return _iInsId; }
			set { _iInsId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRewardIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iRewardIndex
		{
			get { return _iRewardIndex; }
			set { _iRewardIndex = value; }
		}
	}
	
	/// <summary>
	/// The response carries the same two names as the request, but at tags 2 and 3, one higher,
	/// because iResult takes tag 1. The dropped items follow as a nested DropInfoList at tag 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetStarReward_Response")]
	public class Zone_GetStarReward_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private int _iInsId;
		private int _iRewardIndex;
		private DropInfoList _stDropList;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GetStarReward_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iInsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iInsId
		{
			get { return _iInsId; }
			set { _iInsId = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRewardIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iRewardIndex
		{
			get { return _iRewardIndex; }
			set { _iRewardIndex = value; }
		}
		/// <summary>
		/// Written as a length-delimited sub-message only when not null. A failure reply can leave
		/// it unset, and then it decodes as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}
	}
	
	/// <summary>
	/// Notify holding only a DropInfoList at tag 1. It encodes empty when stDropList is null.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DropReward_Notify")]
	public class Zone_DropReward_Notify : global::ProtoBuf.IExtensible
	{
		
		private DropInfoList _stDropList;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_DropReward_Notify() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}
	}
	
	/// <summary>
	/// Notify with three independent ints at tags 1 to 3. With only iDinnerGetEnergy = 1 set, it
	/// encodes as 0x10 0x01, and the other two decode as 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetEnergyFresh_Notify")]
	public class Zone_GetEnergyFresh_Notify : global::ProtoBuf.IExtensible
	{
		
		private int _iLunchGetEnergy;
		private int _iDinnerGetEnergy;
		private int _iNightSnack;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GetEnergyFresh_Notify() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iLunchGetEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iLunchGetEnergy
		{
			get { return _iLunchGetEnergy; }
			set { _iLunchGetEnergy = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDinnerGetEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iDinnerGetEnergy
		{
			get { return _iDinnerGetEnergy; }
			set { _iDinnerGetEnergy = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iNightSnack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iNightSnack
		{
			get { return _iNightSnack; }
			set { _iNightSnack = value; }
		}
	}
	
	/// <summary>
	/// Response with result at tag 1, iNewEnergy at tag 2 and iType at tag 3. The request's iType
	/// is at tag 1, so the two share the name but not the tag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetEnergy_Response")]
	public class Zone_GetEnergy_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		private int _iNewEnergy;
		private int _iType;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GetEnergy_Response() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNewEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iNewEnergy
		{
			get { return _iNewEnergy; }
			set { _iNewEnergy = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}
	}
	
	/// <summary>
	/// Declared after its response. Declaration order has no effect on encoding, because each class
	/// is described entirely by its own attributes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetEnergy_Request")]
	public class Zone_GetEnergy_Request : global::ProtoBuf.IExtensible
	{
		
		private int _iType;
		private global::ProtoBuf.IExtension extensionObject;
		
		public Zone_GetEnergy_Request() {}
		
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		
		/// <summary>
		/// iType 0 matches the default and is not sent, so a request with iType = 0 encodes as zero
		/// bytes and decodes as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}
	}
}
