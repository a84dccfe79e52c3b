/*
 * Declares protobuf-net message contracts for activity, recharge, handbook, talent, tailor and
 * tower state. Each class is a plain holder of int fields, nested messages and lists, each mapped
 * to a numbered protobuf field. They nest into two trees. RRCHARGEINFO holds ACTIVITY_RECORD (a
 * list of ONE_ACTIVITY_RECORD), ALL_ACTIVITY_INFO (lists of ACTIVITY_INFO and ACT_EXCHANGE_INFO)
 * and ALL_RECHARGE_RECORD, while TAILORINFO holds TAILORBLUEPRINT and TAILORREWARD, which wrap
 * lists of TAILORMATRIAL and ONETAILORREWARD. No class holds logic or checks values; the
 * serializer fills them through the parameterless constructors, setters and list getters. Every
 * class implements IExtensible, so fields with tags it does not declare are kept when read and
 * written back out.
 */
using System;
using System.Collections.Generic;        
namespace GameProtocol
{            
    /// <summary>
    /// One entry of ACTIVITY_RECORD.stRechargeCostActRecords. The contract Name only labels the
    /// message in generated schemas; on the wire only the ProtoMember tag numbers count, so
    /// renaming a class or property keeps existing data readable, while changing a tag number does
    /// not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ONE_ACTIVITY_RECORD")]
    public class ONE_ACTIVITY_RECORD : global::ProtoBuf.IExtensible
    {
		/// <summary>
		/// Leaves every int at 0, every list empty and every nested message null; the serializer
		/// creates instances with this constructor before assigning what it reads, so any field
		/// absent from the input keeps these values.
		/// </summary>
		public ONE_ACTIVITY_RECORD() {}
        
		private int _iBatchId;
		/// <summary>
		/// Tag 1, written as a varint. Because the DefaultValue is 0, a value of 0 is left out of
		/// the output, and an absent tag reads back as 0, so a receiver cannot tell an explicit 0
		/// from an unset field. Example: 300 is written as key byte 0x08 followed by 0xAC 0x02,
		/// three bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iBatchId
		{
			get { return _iBatchId; }
			set { _iBatchId = value; }
		}

		private int _iStartTime;
		/// <summary>
		/// iStartTime and iEndTime are plain ints with no unit or ordering enforced here; nothing
		/// checks that the start is not after the end. With TwosComplement a negative value such as
		/// -1 is sign-extended and takes ten varint bytes, while small positive values take one or
		/// two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iStartTime
		{
			get { return _iStartTime; }
			set { _iStartTime = value; }
		}

		private int _iEndTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iEndTime
		{
			get { return _iEndTime; }
			set { _iEndTime = value; }
		}

		private int _iActType;
		/// <summary>
		/// iActType and iActId are carried as given; this class does not check them against
		/// anything or require the pair to be unique within the containing list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iActType
		{
			get { return _iActType; }
			set { _iActType = value; }
		}

		private int _iActId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iActId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iActId
		{
			get { return _iActId; }
			set { _iActId = value; }
		}

		private int _iAmount;
		/// <summary>
		/// Like the other ints, iAmount accepts any signed value, including negatives; no range
		/// check is made on set or on read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iAmount
		{
			get { return _iAmount; }
			set { _iAmount = value; }
		}

		/// <summary>
		/// Readonly and get-only, so the list is never null and is filled in place: the serializer
		/// calls Add for each tag-7 entry it reads. Reading into an instance that already holds
		/// items appends to them rather than replacing them. An empty list writes nothing at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ACTIVITY_REWARD> _stRewardRecord = new global::System.Collections.Generic.List<ACTIVITY_REWARD>();
		/// <summary>
		/// Each ACTIVITY_REWARD is written as its own length-prefixed tag-7 entry (key byte 0x3A),
		/// in list order, and is read back in the same order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"stRewardRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ACTIVITY_REWARD> stRewardRecord
		{
			get { return _stRewardRecord; }
		}

		private BESTHEROINFO _stBestHeroInfo;
		/// <summary>
		/// Null by default, and then not written; after a read it stays null unless tag 8 was
		/// present, so callers must check for null. Assigning an empty BESTHEROINFO still writes
		/// key 0x42 with length 0, which reads back as a non-null instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stBestHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public BESTHEROINFO stBestHeroInfo
		{
			get { return _stBestHeroInfo; }
			set { _stBestHeroInfo = value; }
		}
		/// <summary>
		/// Holds the raw data of fields whose tag numbers this class does not declare; it stays
		/// null until the serializer meets such a field or asks for it with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface member called by the serializer. Extensible.GetExtensionObject
		/// returns the stored extension and creates one through the ref argument only when
		/// createIfMissing is true, so a message that never saw an unknown tag keeps a null field.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Wraps a single repeated field so that the whole list can sit as one optional nested message,
    /// tag 4 of RRCHARGEINFO; a null wrapper and a wrapper with an empty list both mean no entries,
    /// but only the second reads back as non-null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTIVITY_RECORD")]
    public class ACTIVITY_RECORD : global::ProtoBuf.IExtensible
    {
		public ACTIVITY_RECORD() {}
        
		/// <summary>
		/// Entries keep the order in which they were added or read; entries with the same iBatchId
		/// or iActId are neither merged nor rejected here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ONE_ACTIVITY_RECORD> _stRechargeCostActRecords = new global::System.Collections.Generic.List<ONE_ACTIVITY_RECORD>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stRechargeCostActRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONE_ACTIVITY_RECORD> stRechargeCostActRecords
		{
			get { return _stRechargeCostActRecords; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Element of ALL_ACTIVITY_INFO.stActivityList. All seven members are optional varint ints
    /// defaulting to 0, so an all-zero entry serializes to an empty sub-message that still counts
    /// as one list item.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTIVITY_INFO")]
    public class ACTIVITY_INFO : global::ProtoBuf.IExtensible
    {
		public ACTIVITY_INFO() {}
        
		private int _iBatchId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iBatchId
		{
			get { return _iBatchId; }
			set { _iBatchId = value; }
		}

		private int _iConditonType;
		/// <summary>
		/// Tag 2, with the Name text as it stands; that text matters only for schema output, so the
		/// tag number is what must stay fixed for existing senders.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iConditonType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iConditonType
		{
			get { return _iConditonType; }
			set { _iConditonType = value; }
		}

		private int _iRewardParam;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRewardParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iRewardParam
		{
			get { return _iRewardParam; }
			set { _iRewardParam = value; }
		}

		private int _iCurTime;
		/// <summary>
		/// Carried in each entry alongside the other values; nothing here compares it with any
		/// start or end time.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCurTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iCurTime
		{
			get { return _iCurTime; }
			set { _iCurTime = value; }
		}

		private int _iParamA;
		/// <summary>
		/// iParamA, iParamB and iParamC are untyped ints whose meaning is left to the code that
		/// reads them; a value of 0 is not written, so readers see 0 for both unset and zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iParamA", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iParamA
		{
			get { return _iParamA; }
			set { _iParamA = value; }
		}

		private int _iParamB;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iParamB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iParamB
		{
			get { return _iParamB; }
			set { _iParamB = value; }
		}

		private int _iParamC;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iParamC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iParamC
		{
			get { return _iParamC; }
			set { _iParamC = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Element of ALL_ACTIVITY_INFO.stExchangeList. The class does not require the iBatchId and
    /// iExchangeId pair to be unique across the list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACT_EXCHANGE_INFO")]
    public class ACT_EXCHANGE_INFO : global::ProtoBuf.IExtensible
    {
		public ACT_EXCHANGE_INFO() {}
        
		private int _iBatchId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iBatchId
		{
			get { return _iBatchId; }
			set { _iBatchId = value; }
		}

		private int _iExchangeId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iExchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iExchangeId
		{
			get { return _iExchangeId; }
			set { _iExchangeId = value; }
		}

		private int _iExchangeAmt;
		/// <summary>
		/// A signed int, so a negative amount is accepted and transmitted unchanged; no range check
		/// is made.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iExchangeAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iExchangeAmt
		{
			get { return _iExchangeAmt; }
			set { _iExchangeAmt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Groups two independent repeated fields: tag 1 entries go to stActivityList and tag 2 entries
    /// to stExchangeList. Entries of the two tags may be interleaved on the wire without changing
    /// the order within either list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ALL_ACTIVITY_INFO")]
    public class ALL_ACTIVITY_INFO : global::ProtoBuf.IExtensible
    {
		public ALL_ACTIVITY_INFO() {}
        
		private readonly global::System.Collections.Generic.List<ACTIVITY_INFO> _stActivityList = new global::System.Collections.Generic.List<ACTIVITY_INFO>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stActivityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ACTIVITY_INFO> stActivityList
		{
			get { return _stActivityList; }
		}

		private readonly global::System.Collections.Generic.List<ACT_EXCHANGE_INFO> _stExchangeList = new global::System.Collections.Generic.List<ACT_EXCHANGE_INFO>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stExchangeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ACT_EXCHANGE_INFO> stExchangeList
		{
			get { return _stExchangeList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Wraps one repeated RECHARGE_RECORD field and is placed as tag 6 of RRCHARGEINFO, so the list
    /// can be absent (null wrapper) or present but empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ALL_RECHARGE_RECORD")]
    public class ALL_RECHARGE_RECORD : global::ProtoBuf.IExtensible
    {
		public ALL_RECHARGE_RECORD() {}

		private readonly global::System.Collections.Generic.List<RECHARGE_RECORD> _stRechargeRecords = new global::System.Collections.Generic.List<RECHARGE_RECORD>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stRechargeRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RECHARGE_RECORD> stRechargeRecords
		{
			get { return _stRechargeRecords; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Root of the recharge tree: one int, a list of ONERECHARGE_INFO and four optional nested
    /// messages. Each nested member may be null on its own; a receiver gets a non-null object only
    /// for the tags present in the input.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RRCHARGEINFO")]
    public class RRCHARGEINFO : global::ProtoBuf.IExtensible
    {
		public RRCHARGEINFO() {}
        
		private int _iRechargetamt;
		/// <summary>
		/// Tag 1 varint with the name as it stands. No total is computed here from
		/// stRechargeRecord; the value is whatever was set or read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRechargetamt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iRechargetamt
		{
			get { return _iRechargetamt; }
			set { _iRechargetamt = value; }
		}

		/// <summary>
		/// Never null; each ONERECHARGE_INFO is written as a separate tag-2 entry in list order,
		/// and reading into a non-empty instance appends.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ONERECHARGE_INFO> _stRechargeRecord = new global::System.Collections.Generic.List<ONERECHARGE_INFO>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stRechargeRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONERECHARGE_INFO> stRechargeRecord
		{
			get { return _stRechargeRecord; }
		}

		private GrowPlan _stGrowPlan;
		/// <summary>
		/// Optional GrowPlan at tag 3; left out of the output when null, and null after a read
		/// unless tag 3 was present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stGrowPlan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public GrowPlan stGrowPlan
		{
			get { return _stGrowPlan; }
			set { _stGrowPlan = value; }
		}

		private ACTIVITY_RECORD _stActivityRecords_WWW;
		/// <summary>
		/// Tag 4 with the name as it stands. Reaching a ONE_ACTIVITY_RECORD goes from RRCHARGEINFO
		/// to ACTIVITY_RECORD to its list, and only the ACTIVITY_RECORD reference can be null along
		/// that path.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stActivityRecords_WWW", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ACTIVITY_RECORD stActivityRecords_WWW
		{
			get { return _stActivityRecords_WWW; }
			set { _stActivityRecords_WWW = value; }
		}

		private ALL_ACTIVITY_INFO _stAllActInfos;
		/// <summary>
		/// Optional ALL_ACTIVITY_INFO at tag 5; when it is present, its two lists are never null
		/// but may be empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stAllActInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ALL_ACTIVITY_INFO stAllActInfos
		{
			get { return _stAllActInfos; }
			set { _stAllActInfos = value; }
		}

		private ALL_RECHARGE_RECORD _stAllRechargeRecord;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stAllRechargeRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ALL_RECHARGE_RECORD stAllRechargeRecord
		{
			get { return _stAllRechargeRecord; }
			set { _stAllRechargeRecord = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Holds two repeated int fields and nothing else; an instance with both lists empty serializes
    /// to zero bytes apart from any stored unknown fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HANDBOOK")]
    public class HANDBOOK : global::ProtoBuf.IExtensible
    {
		public HANDBOOK() {}

		private readonly global::System.Collections.Generic.List<int> _stHeroIdList = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Written unpacked, since IsPacked is not set: each id gets its own key, so the list 5, 7,
		/// 9 becomes 08 05 08 07 08 09, six bytes. Duplicates and order are kept as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"stHeroIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> stHeroIdList
		{
			get { return _stHeroIdList; }
		}

		private readonly global::System.Collections.Generic.List<int> _stEquipIdList = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Same encoding as stHeroIdList but under tag 2, so each element is preceded by key byte
		/// 0x10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"stEquipIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> stEquipIdList
		{
			get { return _stEquipIdList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
    /// <summary>
    /// Holds a single optional int; with iCurTanlentId at 0 the message serializes to zero bytes
    /// apart from any stored unknown fields, and it reads back as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TALENTINFO")]
    public class TALENTINFO : global::ProtoBuf.IExtensible
    {
		public TALENTINFO() {}
        
		private int _iCurTanlentId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCurTanlentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iCurTanlentId
		{
			get { return _iCurTanlentId; }
			set { _iCurTanlentId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// An id and count pair used as the element type of both TAILORBLUEPRINT.stBluePrintMatrials
    /// and TAILORINFO.stMatrials, so a change to this contract affects both lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TAILORMATRIAL")]
    public class TAILORMATRIAL : global::ProtoBuf.IExtensible
    {
		public TAILORMATRIAL() {}
        
		private int _iMatrialId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMatrialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iMatrialId
		{
			get { return _iMatrialId; }
			set { _iMatrialId = value; }
		}

		private int _iMatrialNum;
		/// <summary>
		/// Signed and unchecked; a negative or zero count is stored and transmitted like any other
		/// value, and 0 is omitted on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iMatrialNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iMatrialNum
		{
			get { return _iMatrialNum; }
			set { _iMatrialNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
    /// <summary>
    /// One element of TAILORREWARD.stReward, made of five varint ints, tags 1 to 5, all defaulting
    /// to 0 and omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ONETAILORREWARD")]
    public class ONETAILORREWARD : global::ProtoBuf.IExtensible
    {
		public ONETAILORREWARD() {}
        
		private int _iScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iScore
		{
			get { return _iScore; }
			set { _iScore = value; }
		}

		private int _iDropType;
		/// <summary>
		/// iDropType, iDropID and iDropAmt are carried as independent values; this class does not
		/// check them against each other or against iScore.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iDropType
		{
			get { return _iDropType; }
			set { _iDropType = value; }
		}

		private int _iDropID;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iDropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iDropID
		{
			get { return _iDropID; }
			set { _iDropID = value; }
		}

		private int _iDropAmt;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iDropAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iDropAmt
		{
			get { return _iDropAmt; }
			set { _iDropAmt = value; }
		}

		private int _iRewardTag;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRewardTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iRewardTag
		{
			get { return _iRewardTag; }
			set { _iRewardTag = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Wraps the reward list so that TAILORINFO can carry it as one optional nested message at tag
    /// 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TAILORREWARD")]
    public class TAILORREWARD : global::ProtoBuf.IExtensible
    {
		public TAILORREWARD() {}

		/// <summary>
		/// Never null; entries are kept in the order added or read, with no sorting by iScore and
		/// no removal of duplicates.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ONETAILORREWARD> _stReward = new global::System.Collections.Generic.List<ONETAILORREWARD>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONETAILORREWARD> stReward
		{
			get { return _stReward; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
    /// <summary>
    /// Wraps the blueprint's TAILORMATRIAL list so that TAILORINFO can carry it as the optional
    /// nested message at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TAILORBLUEPRINT")]
    public class TAILORBLUEPRINT : global::ProtoBuf.IExtensible
    {
		public TAILORBLUEPRINT() {}

		private readonly global::System.Collections.Generic.List<TAILORMATRIAL> _stBluePrintMatrials = new global::System.Collections.Generic.List<TAILORMATRIAL>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stBluePrintMatrials", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TAILORMATRIAL> stBluePrintMatrials
		{
			get { return _stBluePrintMatrials; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
 
    /// <summary>
    /// Root of the tailor tree: six ints, one direct TAILORMATRIAL list and two optional wrappers,
    /// TAILORBLUEPRINT and TAILORREWARD.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TAILORINFO")]
    public class TAILORINFO : global::ProtoBuf.IExtensible
    {
		public TAILORINFO() {}
        
		private int _iScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iScore
		{
			get { return _iScore; }
			set { _iScore = value; }
		}

		private int _iBluePrintNum;
		/// <summary>
		/// Kept apart from stTailorBluePrint; nothing here ties this count to the length of that
		/// message's list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBluePrintNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iBluePrintNum
		{
			get { return _iBluePrintNum; }
			set { _iBluePrintNum = value; }
		}

		private int _iGetMatrialNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGetMatrialNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iGetMatrialNum
		{
			get { return _iGetMatrialNum; }
			set { _iGetMatrialNum = value; }
		}

		private TAILORBLUEPRINT _stTailorBluePrint;
		/// <summary>
		/// Null unless set or read from tag 4; callers must check it before reaching
		/// stBluePrintMatrials.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stTailorBluePrint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public TAILORBLUEPRINT stTailorBluePrint
		{
			get { return _stTailorBluePrint; }
			set { _stTailorBluePrint = value; }
		}

		private readonly global::System.Collections.Generic.List<TAILORMATRIAL> _stMatrials = new global::System.Collections.Generic.List<TAILORMATRIAL>();
		/// <summary>
		/// Holds TAILORMATRIAL entries directly as repeated tag 5, separate from the blueprint's
		/// list, so the same material id can appear in both without conflict here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"stMatrials", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TAILORMATRIAL> stMatrials
		{
			get { return _stMatrials; }
		}

		private TAILORREWARD _stTailorReward;
		/// <summary>
		/// Optional at tag 6; null and an empty TAILORREWARD differ after a round trip, because
		/// only the second is written, as a zero-length entry.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stTailorReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public TAILORREWARD stTailorReward
		{
			get { return _stTailorReward; }
			set { _stTailorReward = value; }
		}

		private int _iLuckyPoint;
		/// <summary>
		/// iLuckyPoint, iAwardFreshCount and iRewardLuckyPoint are independent signed ints; no
		/// relation between them is computed or checked in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iLuckyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iLuckyPoint
		{
			get { return _iLuckyPoint; }
			set { _iLuckyPoint = value; }
		}

		private int _iAwardFreshCount;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iAwardFreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iAwardFreshCount
		{
			get { return _iAwardFreshCount; }
			set { _iAwardFreshCount = value; }
		}

		private int _iRewardLuckyPoint;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iRewardLuckyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iRewardLuckyPoint
		{
			get { return _iRewardLuckyPoint; }
			set { _iRewardLuckyPoint = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Three optional ints under tags 1 to 3; an instance with all three at 0 writes nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerLayer")]
    public class TowerLayer : global::ProtoBuf.IExtensible
    {
		public TowerLayer() {}
        
		private int _iLayer;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iLayer
		{
			get { return _iLayer; }
			set { _iLayer = value; }
		}
        
		private int _iCrossid;
		/// <summary>
		/// Tag 2 with the name as it stands; it is encoded like the other ints and is not checked
		/// against iLayer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iCrossid
		{
			get { return _iCrossid; }
			set { _iCrossid = value; }
		}

		private int _iCount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int iCount
		{
			get { return _iCount; }
			set { _iCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
 
    }
 
    /// <summary>
    /// Its only member, iBoxid, is a list of ints, not a single value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TowerAward")]
    public class TowerAward : global::ProtoBuf.IExtensible
    {
		public TowerAward() {}

		private readonly global::System.Collections.Generic.List<int> _iBoxid = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Written unpacked under tag 1, one key byte 0x08 before each element, so an empty list
		/// writes nothing and three ids below 128 take six bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"iBoxid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> iBoxid
		{
			get { return _iBoxid; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
