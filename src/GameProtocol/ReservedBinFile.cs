/*
 * Defines the protobuf-net contracts for one saved reserved-data record and the nested records
 * inside it: achievements, PVP store items, special layers, rank entries, activity data and notice
 * boards. RESERVEDBINFO2 is the root and has ten optional members; stAchievementInfo holds the
 * ACHIEVEMENTINFO wrapper defined here. ACHIEVEMENTINFO, PVPSTORE, SpecialLayerArray,
 * ACTIVITY_BESTHERO and ACTIVITY_DETIAL each hold repeated lists of the element classes declared
 * beside them. Data moves through these classes only by serialization: protobuf-net writes each
 * member that differs from its default under its ProtoMember tag, and reading fills a new or
 * existing instance. Every class keeps an extension object, so fields whose tags it does not
 * declare survive being read, changed and written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{    
	/// <summary>
	/// 系统预留资源文件
	/// </summary>	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RESERVEDBINFO2")]
	public partial class RESERVEDBINFO2 : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1 of the root record. It is written only when it differs from default(RRCHARGEINFO).
		/// When tag 1 is absent on read, the field keeps that default, so code reading this member
		/// must handle the default case.
		/// </summary>
		private RRCHARGEINFO _stRechargeInfo;
		/// <summary>
		/// 月卡
		/// </summary>		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stRechargeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(RRCHARGEINFO))]
		public RRCHARGEINFO stRechargeInfo
		{
			get { return _stRechargeInfo; }
			set { _stRechargeInfo = value; }
		}
		private HANDBOOK _stHandBook;
		/// <summary>
		/// Only the tag numbers, 1 through 10 in this class, appear on the wire. The Name strings
		/// are not written, so renaming a property leaves stored data readable, while renumbering a
		/// tag means old data no longer maps to this member.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stHandBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(HANDBOOK))]
		public HANDBOOK stHandBook
		{
			get { return _stHandBook; }
			set { _stHandBook = value; }
		}
		private TALENTINFO _stTalentInfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stTalentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TALENTINFO))]
		public TALENTINFO stTalentInfo
		{
			get { return _stTalentInfo; }
			set { _stTalentInfo = value; }
		}
		private TAILORINFO _stTailorInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stTailorInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TAILORINFO))]
		public TAILORINFO stTailorInfo
		{
			get { return _stTailorInfo; }
			set { _stTailorInfo = value; }
		}
		private ConqTowerInfo _stConqTower;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stConqTower", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ConqTowerInfo))]
		public ConqTowerInfo stConqTower
		{
			get { return _stConqTower; }
			set { _stConqTower = value; }
		}
		private TalkMsgList _stTalk;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stTalk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(TalkMsgList))]
		public TalkMsgList stTalk
		{
			get { return _stTalk; }
			set { _stTalk = value; }
		}
		private PvpStoreInfo _stPvpStore;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stPvpStore", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(PvpStoreInfo))]
		public PvpStoreInfo stPvpStore
		{
			get { return _stPvpStore; }
			set { _stPvpStore = value; }
		}
		/// <summary>
		/// Tag 8 holds the ACHIEVEMENTINFO wrapper declared below. Because it is a sub-message, its
		/// whole achievement list travels as one length-delimited block inside the root record. If
		/// tag 8 is absent, the field stays null.
		/// </summary>
		private ACHIEVEMENTINFO _stAchievementInfo;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stAchievementInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ACHIEVEMENTINFO))]
		public ACHIEVEMENTINFO stAchievementInfo
		{
			get { return _stAchievementInfo; }
			set { _stAchievementInfo = value; }
		}
		private AnabasisData _stAnabasisInfo;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stAnabasisInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(AnabasisData))]
		public AnabasisData stAnabasisInfo
		{
			get { return _stAnabasisInfo; }
			set { _stAnabasisInfo = value; }
		}
		/// <summary>
		/// Tag 10 is the highest in the root record, and its field key still fits in one byte. A
		/// new member can use tags up to 15 and keep a one-byte key; tag 16 and above need two key
		/// bytes.
		/// </summary>
		private WeekAwardDataList _stWeekAwardData;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stWeekAwardData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(WeekAwardDataList))]
		public WeekAwardDataList stWeekAwardData
		{
			get { return _stWeekAwardData; }
			set { _stWeekAwardData = value; }
		}
		/// <summary>
		/// Holds the bytes of any fields whose tags this class does not declare. protobuf-net fills
		/// it while reading and writes it back while writing, so fields this class does not know
		/// are kept when the record is read, changed and saved again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Returns the stored extension. With createIfMissing true, the library helper creates one
		/// into extensionObject through the ref argument. With false, it can return null when no
		/// unknown field has been seen.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//成就
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACHIEVEMENT")]
	public partial class ACHIEVEMENT : global::ProtoBuf.IExtensible
	{		
		/// <summary>
		/// TwosComplement stores the int as a plain varint, so small non-negative values stay
		/// short. For example, iId = 300 is written as the key byte 0x08 followed by 0xAC 0x02,
		/// three bytes in all. Any negative value takes ten payload bytes because it is
		/// sign-extended to 64 bits.
		/// </summary>
		private int _iId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iId
		{
			get { return _iId; }
			set { _iId = value; }
		}
		/// <summary>
		/// With DefaultValue(0), a zero iFinishTag is not written at all. On the wire a zero value
		/// and a never-set value therefore look identical, and both read back as 0.
		/// </summary>
		private int _iFinishTag;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFinishTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFinishTag
		{
			get { return _iFinishTag; }
			set { _iFinishTag = value; }
		}
		/// <summary>
		/// iFinishTag and iRewardTag are independent ints. This class sets no order between them
		/// and does not check one against the other; it only stores each value.
		/// </summary>
		private int _iRewardTag;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRewardTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRewardTag
		{
			get { return _iRewardTag; }
			set { _iRewardTag = value; }
		}
		private int _iParam;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iParam
		{
			get { return _iParam; }
			set { _iParam = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ACHIEVEMENTINFO")]
    public partial class ACHIEVEMENTINFO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once by the initializer and has no setter, so protobuf-net reads by
        /// adding to this same instance. Reading into an object that already holds entries appends
        /// rather than replaces: two entries already present plus three read gives five.
        /// </summary>
        private readonly System.Collections.Generic.List<ACHIEVEMENT> _stAchievement = new System.Collections.Generic.List<ACHIEVEMENT>();
        /// <summary>
        /// Each ACHIEVEMENT is written in list order as its own length-delimited record under tag
        /// 1, with key byte 0x0A. An empty list writes nothing, and reading restores the records in
        /// the order they appear.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"stAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ACHIEVEMENT> stAchievement
        {
            get { return _stAchievement; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	//PVP商店
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVPStoreItem")]
	public partial class PVPStoreItem : global::ProtoBuf.IExtensible
	{		
		/// <summary>
		/// An entry is just an item id and a count, both defaulting to 0. An entry with both values
		/// zero still occupies a list slot: it serializes to an empty record, the two bytes 0x0A
		/// 0x00 inside the parent, and reads back as a new item with zeros.
		/// </summary>
		private int _itemid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemid
		{
			get { return _itemid; }
			set { _itemid = value; }
		}
		private int _buycount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buycount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buycount
		{
			get { return _buycount; }
			set { _buycount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
  
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVPSTORE")]
	public partial class PVPSTORE : global::ProtoBuf.IExtensible
	{		
		/// <summary>
		/// This list also appends on read. Nothing here enforces unique itemid values, so two
		/// entries with the same itemid both survive a round trip, and any lookup must decide which
		/// one applies.
		/// </summary>
		private readonly System.Collections.Generic.List<PVPStoreItem> _stItemList = new System.Collections.Generic.List<PVPStoreItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<PVPStoreItem> stItemList
		{
			get { return _stItemList; }
		}
  
		/// <summary>
		/// Tag 2 is optional and is written only when it differs from its default. It is
		/// independent of the item list, so a store can carry a slot record without items or items
		/// without a slot record.
		/// </summary>
		private PVPStoreSlot1Info _stSlot1Info;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stSlot1Info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(PVPStoreSlot1Info))]
		public PVPStoreSlot1Info stSlot1Info
		{
			get { return _stSlot1Info; }
			set { _stSlot1Info = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// 特殊关卡
	/// </summary>	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialLayer")]
	public partial class SpecialLayer : global::ProtoBuf.IExtensible
	{		
		/// <summary>
		/// All three members are optional ints defaulting to 0. A layer whose iRemainCount and
		/// iRemainTime are both 0 writes only its iCrossid; iCrossid = 5 gives just the two bytes
		/// 0x08 0x05.
		/// </summary>
		private int _iCrossid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCrossid
		{
			get { return _iCrossid; }
			set { _iCrossid = value; }
		}
		private int _iRemainCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRemainCount
		{
			get { return _iRemainCount; }
			set { _iRemainCount = value; }
		}
		private int _iRemainTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRemainTime
		{
			get { return _iRemainTime; }
			set { _iRemainTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	/**
	* @brief 关卡信息
	*/	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialLayerArray")]
	public partial class SpecialLayerArray : global::ProtoBuf.IExtensible
	{		
		/// <summary>
		/// The wrapper's only content is the repeated stOne. On the wire it is a bare sequence of
		/// tag-1 SpecialLayer records, so an empty array with no extension data produces zero
		/// bytes.
		/// </summary>
		private readonly System.Collections.Generic.List<SpecialLayer> _stOne = new System.Collections.Generic.List<SpecialLayer>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stOne", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<SpecialLayer> stOne
		{
			get { return _stOne; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    // 英雄争霸排行版
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BESTHEORDBINFO")]
    public partial class BESTHEORDBINFO : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// This class and ACTSCORERANKINFO declare the same five members with the same tags and
        /// formats. Bytes written from one therefore read into the other field for field, so keep
        /// both in step when changing either if that interchange is used.
        /// </summary>
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private int _iUin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        private int _iScore;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }
        /// <summary>
        /// The field starts as string.Empty and its DefaultValue is "", so an empty name is not
        /// written, and a record read without tag 4 still has an empty, non-null name. A null name
        /// also writes nothing, so it reads back as "". strName = "abc" is written as key 0x22,
        /// length 3, then the three UTF-8 bytes.
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        private int _iTalent;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalent
        {
            get { return _iTalent; }
            set { _iTalent = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }




    //活动积分排行榜信息
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTSCORERANKINFO")]
	public partial class ACTSCORERANKINFO : global::ProtoBuf.IExtensible
	{		
		/// <summary>
		/// This rank entry has the same wire layout as BESTHEORDBINFO: tags 1 to 5 with the same
		/// formats, including the same empty-string handling for strName.
		/// </summary>
		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		private int _iUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		private int _iScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iScore
		{
			get { return _iScore; }
			set { _iScore = value; }
		}
		private string _strName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		private int _iTalent;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTalent
		{
			get { return _iTalent; }
			set { _iTalent = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    //战神排行机器人定制
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BESTHERO_ROBET")]
    public partial class BESTHERO_ROBET : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Tags in this class jump from 1 to 5. Tags 2 to 4 are not declared here, so if incoming
        /// bytes carry them, they map to no member and are kept in extensionObject instead of being
        /// dropped.
        /// </summary>
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private int _iScore;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }
        private int _iAddScore;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iAddScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAddScore
        {
            get { return _iAddScore; }
            set { _iAddScore = value; }
        }
        /// <summary>
        /// iScore, iAddScore, iLastAddTime and iAddInterval are only stored here. This class does
        /// not combine them or compute one from another; each is an independent optional varint.
        /// </summary>
        private int _iLastAddTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iLastAddTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iLastAddTime
        {
            get { return _iLastAddTime; }
            set { _iLastAddTime = value; }
        }
        private int _iAddInterval;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iAddInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAddInterval
        {
            get { return _iAddInterval; }
            set { _iAddInterval = value; }
        }
        private int _iTalentID;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iTalentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalentID
        {
            get { return _iTalentID; }
            set { _iTalentID = value; }
        }
        /// <summary>
        /// Tag 10 with wire type 2 gives the key byte (10 &lt;&lt; 3) | 2 = 0x52, still one byte
        /// because the tag is at most 15. As with the other names, an empty string is not written.
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //战神排行
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ACTIVITY_BESTHERO")]
    public partial class ACTIVITY_BESTHERO : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// List order is kept on the wire, so the rank list reads back in whatever order it was
        /// stored. Nothing here sorts by iScore or removes repeated iRoleId values.
        /// </summary>
        private readonly System.Collections.Generic.List<BESTHEORDBINFO> _stRankList = new System.Collections.Generic.List<BESTHEORDBINFO>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stRankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<BESTHEORDBINFO> stRankList
        {
            get { return _stRankList; }
        }

        /// <summary>
        /// This is a second, independent repeated field. protobuf-net sends each tag-1 or tag-2
        /// record to its own list by tag, so the two lists never mix, even if the records arrive
        /// interleaved.
        /// </summary>
        private readonly System.Collections.Generic.List<BESTHERO_ROBET> _stRobetList = new System.Collections.Generic.List<BESTHERO_ROBET>();
        [global::ProtoBuf.ProtoMember(2, Name = @"stRobetList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<BESTHERO_ROBET> stRobetList
        {
            get { return _stRobetList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //活动详细数据
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTIVITY_DETIAL")]
	public partial class ACTIVITY_DETIAL : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This is an optional sub-message. ACTIVITY_BESTHERO is a class, so when tag 1 is absent
		/// the field stays null, and callers must check it before reading its lists.
		/// </summary>
		private ACTIVITY_BESTHERO _stBestHero;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stBestHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ACTIVITY_BESTHERO))]
		public ACTIVITY_BESTHERO stBestHero
		{
			get { return _stBestHero; }
			set { _stBestHero = value; }
		}

      
		/// <summary>
		/// Repeated tag 2 also appends on read. It is read independently of stBestHero, so rewards
		/// can be present while stBestHero is null.
		/// </summary>
		private readonly System.Collections.Generic.List<ACTIVITY_REWARD> _stReward = new System.Collections.Generic.List<ACTIVITY_REWARD>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ACTIVITY_REWARD> stReward
		{
			get { return _stReward; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


	//活动数据
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ACTIVITY_DATA")]
	public partial class ACTIVITY_DATA : global::ProtoBuf.IExtensible
	{		
		private int _iBatchid;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBatchid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBatchid
		{
			get { return _iBatchid; }
			set { _iBatchid = value; }
		}
		private int _iBatchType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBatchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBatchType
		{
			get { return _iBatchType; }
			set { _iBatchType = value; }
		}
		private int _iActId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iActId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iActId
		{
			get { return _iActId; }
			set { _iActId = value; }
		}
		/// <summary>
		/// The five ints at tags 1 to 5 are plain varints stored as given. Nothing in this class
		/// checks that iStartTime comes before iEndTime or that either is non-zero.
		/// </summary>
		private int _iStartTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iStartTime
		{
			get { return _iStartTime; }
			set { _iStartTime = value; }
		}
		private int _iEndTime;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iEndTime
		{
			get { return _iEndTime; }
			set { _iEndTime = value; }
		}
		/// <summary>
		/// The detail record is optional and stays null when tag 6 is absent. An activity written
		/// with only ids, times and texts reads back with stDetial == null.
		/// </summary>
		private ACTIVITY_DETIAL _stDetial;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stDetial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(ACTIVITY_DETIAL))]
		public ACTIVITY_DETIAL stDetial
		{
			get { return _stDetial; }
			set { _stDetial = value; }
		}
		/// <summary>
		/// Unlike ONEBOARD, which keeps its texts as byte[], this class uses string, which protobuf
		/// writes as UTF-8. Both forms use wire type 2, so a string field and a byte[] field with
		/// the same tag look alike on the wire.
		/// </summary>
		private string _strTitle = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTitle
		{
			get { return _strTitle; }
			set { _strTitle = value; }
		}
		private string _strContent = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strContent
		{
			get { return _strContent; }
			set { _strContent = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	//公告
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ONEBOARD")]
	public partial class ONEBOARD : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Every int here is an optional varint defaulting to 0. A board with iBoardID = 0 writes
		/// no tag 1, so it cannot be told apart on the wire from a board whose id was never set.
		/// </summary>
		private int _iBoardID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBoardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBoardID
		{
			get { return _iBoardID; }
			set { _iBoardID = value; }
		}
		private int _iStartTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iStartTime
		{
			get { return _iStartTime; }
			set { _iStartTime = value; }
		}
		private int _iEndTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iEndTime
		{
			get { return _iEndTime; }
			set { _iEndTime = value; }
		}
		private int _iLable;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iLable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLable
		{
			get { return _iLable; }
			set { _iLable = value; }
		}
		/// <summary>
		/// isBnt is an int, not a bool, so any value is stored exactly as given. Like the other
		/// ints, 0 is not written.
		/// </summary>
		private int _isBnt;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isBnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isBnt
		{
			get { return _isBnt; }
			set { _isBnt = value; }
		}
		/// <summary>
		/// Although named with a str prefix, the title is a raw byte array. protobuf-net writes it
		/// as a length plus bytes with no text encoding, so turning it into text is left to the
		/// caller and must use the encoding the writer used. The default is null: a null array is
		/// not written, and a missing tag 6 reads back as null, not as an empty array.
		/// </summary>
		private byte[] _strTitle;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] strTitle
		{
			get { return _strTitle; }
			set { _strTitle = value; }
		}
		/// <summary>
		/// strContext follows the same raw-byte and null-when-absent rules as strTitle. Code
		/// reading it must handle null before decoding.
		/// </summary>
		private byte[] _strContext;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] strContext
		{
			get { return _strContext; }
			set { _strContext = value; }
		}
		private byte[] _strBtnText;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strBtnText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] strBtnText
		{
			get { return _strBtnText; }
			set { _strBtnText = value; }
		}
		private int _iLink;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iLink", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLink
		{
			get { return _iLink; }
			set { _iLink = value; }
		}
		/// <summary>
		/// iLink at tag 9 and strLinkText at tag 10 are separate optional members. Nothing here
		/// ties them together, so either can arrive without the other.
		/// </summary>
		private byte[] _strLinkText;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"strLinkText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] strLinkText
		{
			get { return _strLinkText; }
			set { _strLinkText = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
}
