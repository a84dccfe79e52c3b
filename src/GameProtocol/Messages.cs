/*
 * Defines the protobuf-net message contracts for guild data: a guild record, its members with
 * their worship records, join applications, events, and the player's own guild summary. GUILD_DATA
 * is the root. It nests ALL_GUILD_MEMBER, ALL_GUILD_APPLY and ALL_GUILD_EVENT, which wrap lists of
 * GUILD_MEMBER, GUILD_APPLY and GUILD_EVENT, and each GUILD_MEMBER carries a list of
 * WORSHIPRECORD. The classes hold no logic: protobuf-net reads and writes them by the tag number
 * on each ProtoMember, so tags define wire compatibility, not property names or declaration order.
 * Every class keeps an extension object, so fields with unknown tags survive a read and rewrite.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;  //必须

namespace GameProtocol
{
    #region 工会相关协议数据结构

    #region Record 膜拜记录
    /// <summary>
    /// The Name in ProtoContract and ProtoMember only labels the type and fields for schema
    /// purposes. The binary form carries tag numbers alone, so renaming a property leaves decoding
    /// intact, while renumbering a tag breaks decoding by peers.
    /// </summary>
    [Serializable, ProtoContract(Name = "WORSHIPRECORD")]
	public class WORSHIPRECORD : IExtensible
	{
		/// <summary>
		/// protobuf-net calls this parameterless constructor to create an instance before filling
		/// it from the stream, because SkipConstructor is not set on the contract.
		/// </summary>
		public WORSHIPRECORD()
		{
		}
		
		private int _iRoleId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint after the key byte 0x08, which is tag 1
		/// shifted left by 3 with wire type 0. For example, 300 becomes 0x08 0xAC 0x02, while a
		/// negative value such as -1 is sign-extended to 64 bits and costs 10 bytes. Because of
		/// DefaultValue, 0 is not written at all, and a reader sees 0 again.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}

        private int _iRoleUin;
		[ProtoMember(2, IsRequired = false, Name=@"iRoleUin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iRoleUin
		{
			get { return _iRoleUin; }
			set { _iRoleUin = value; }
		}
		
		private string _strName = string.Empty;
		/// <summary>
		/// Strings go out length-prefixed in UTF-8. The field starts as string.Empty and
		/// DefaultValue("") keeps an empty name off the wire, so a reader that gets no tag 3 still
		/// holds an empty string rather than null.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"strName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

        private int _iWorshipType;
		[ProtoMember(4, IsRequired = false, Name=@"iWorshipType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iWorshipType
		{
			get { return _iWorshipType; }
			set { _iWorshipType = value; }
		}

        private int _iRewardType;
		[ProtoMember(5, IsRequired = false, Name=@"iRewardType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iRewardType
		{
			get { return _iRewardType; }
			set { _iRewardType = value; }
		}

        private int _iRewardAmt;
		[ProtoMember(6, IsRequired = false, Name=@"iRewardAmt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iRewardAmt
		{
			get { return _iRewardAmt; }
			set { _iRewardAmt = value; }
		}

        private int _iWorshipTime;
        [ProtoMember(7, IsRequired = false, Name = @"iWorshipTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iWorshipTime
        {
            get { return _iWorshipTime; }
            set { _iWorshipTime = value; }
        }

        private int _iTalentId;
        /// <summary>
        /// Tags 1 through 8 each fit in a one-byte key because tag times 8 stays below 128. Tag 16
        /// and above need two key bytes, as in GUILD_MEMBER.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"iTalentId", DataFormat = DataFormat.TwosComplement)]
         [DefaultValue(default(int))]
        public int iTalentId
        {
            get { return _iTalentId; }
            set { _iTalentId = value; }
        }

        /// <summary>
        /// Holds fields read from the stream whose tags this class does not declare.
        /// GetExtensionObject creates it only when createIfMissing is true, so a message with no
        /// unknown fields leaves this null, and protobuf-net writes the kept bytes back out on
        /// serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    #endregion

    #region Member 公会成员结构
    /// <summary>
    /// Member entry listed in ALL_GUILD_MEMBER. Scalar fields use tags 1 to 8, 10 to 15, 18 and 19,
    /// the worship history uses tag 9, and the two int lists use 16 and 17.
    /// </summary>
    [Serializable, ProtoContract(Name = "GUILD_MEMBER")]
	public class GUILD_MEMBER : IExtensible
	{
		public GUILD_MEMBER()
		{
		}
		
		private int _iUin;
		[ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		
		private int _iRoleId;
		[ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		
		private string _strName = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"strName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		
		private int _iPosition;
		[ProtoMember(4, IsRequired = false, Name=@"iPosition", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iPosition
		{
			get { return _iPosition; }
			set { _iPosition = value; }
		}
		
		private int _iDailyWorshipTimes;
		[ProtoMember(5, IsRequired = false, Name=@"iDailyWorshipTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iDailyWorshipTimes
		{
			get { return _iDailyWorshipTimes; }
			set { _iDailyWorshipTimes = value; }
		}
		
		private int _iDailyWorshipedTimes;
		[ProtoMember(6, IsRequired = false, Name=@"iDailyWorshipedTimes", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iDailyWorshipedTimes
		{
			get { return _iDailyWorshipedTimes; }
			set { _iDailyWorshipedTimes = value; }
		}

		private int _iWorshipedGoldAmt;
		[ProtoMember(7, IsRequired = false, Name=@"iWorshipedGoldAmt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iWorshipedGoldAmt
		{
			get { return _iWorshipedGoldAmt; }
			set { _iWorshipedGoldAmt = value; }
		}

		/// <summary>
		/// This count is its own field, and nothing in the class ties it to stWorshipRecord.Count;
		/// each is sent exactly as set.
		/// </summary>
		private int _iWorshipRecordNum;
		[ProtoMember(8, IsRequired = false, Name=@"iWorshipRecordNum", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iWorshipRecordNum
		{
			get { return _iWorshipRecordNum; }
			set { _iWorshipRecordNum = value; }
		}

        /// <summary>
        /// The list is created once and has no setter, so protobuf-net fills it through the getter
        /// by adding each decoded WORSHIPRECORD. Decoding into an instance that already has records
        /// therefore appends rather than replaces. Each element is written as its own
        /// length-delimited tag 9 entry, and an empty list writes nothing.
        /// </summary>
        private readonly List<WORSHIPRECORD> _stWorshipRecord = new List<WORSHIPRECORD>();
		[ProtoMember(9, Name=@"stWorshipRecord", DataFormat = DataFormat.Default)]
		public List<WORSHIPRECORD> stWorshipRecord
		{
			get { return _stWorshipRecord; }
		}

        private int _iActiveVal;
		[ProtoMember(10, IsRequired = false, Name=@"iActiveVal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iActiveVal
		{
			get { return _iActiveVal; }
			set { _iActiveVal = value; }
		}
		
        private readonly List<int> _iWorshipRoldIds = new List<int>();
		/// <summary>
		/// Declared here but tagged 16, after 10 and before 11; position in the class has no effect
		/// on decoding. The key is 16*8+0 = 128, which needs two varint bytes (0x80 0x01). Since
		/// IsPacked is not set, every int in the list repeats that key before its own varint.
		/// </summary>
		[ProtoMember(16, Name=@"iWorshipRoldIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> iWorshipRoldIds
		{
			get { return _iWorshipRoldIds; }
		}

		private uint _iRoleLevel;
		/// <summary>
		/// A uint with TwosComplement is an unsigned varint, so the full 0 to 4294967295 range
		/// round-trips in at most 5 bytes, and 0 is omitted as the default.
		/// </summary>
		[ProtoMember(11, IsRequired = false, Name=@"iRoleLevel", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint iRoleLevel
		{
			get { return _iRoleLevel; }
			set { _iRoleLevel = value; }
		}

        private uint _iHeadImgId;
		[ProtoMember(12, IsRequired = false, Name=@"iHeadImgId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint iHeadImgId
		{
			get { return _iHeadImgId; }
			set { _iHeadImgId = value; }
		}

        private uint _iTalent;
		[ProtoMember(13, IsRequired = false, Name=@"iTalent", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint iTalent
		{
			get { return _iTalent; }
			set { _iTalent = value; }
		}

        private readonly List<int> _stActiveVals = new List<int>();
		/// <summary>
		/// Tag 17 gives key 136, again two bytes per element. Like the other lists, it is appended
		/// to on read and has no default to skip.
		/// </summary>
		[ProtoMember(17, Name=@"stActiveVals", DataFormat = DataFormat.TwosComplement)]
		public List<int> stActiveVals
		{
			get { return _stActiveVals; }
		}
		
		private uint _iLastLogOutTime;
		[ProtoMember(14, IsRequired = false, Name=@"iLastLogOutTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint iLastLogOutTime
		{
			get { return _iLastLogOutTime; }
            set { _iLastLogOutTime = value; }
        }

        private uint _iVipLevel;
        [ProtoMember(15, IsRequired = false, Name = @"iVipLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint iVipLevel
        {
            get { return _iVipLevel; }
            set { _iVipLevel = value; }
        }

        private bool _bJoinRedPoint;
		/// <summary>
		/// A bool is written as a varint of 0 or 1 under key bytes 0x90 0x01 (tag 18 times 8 is
		/// 144). false matches DefaultValue and is left out, so only true reaches the wire.
		/// </summary>
		[ProtoMember(18, IsRequired = false, Name=@"bJoinRedPoint", DataFormat = DataFormat.Default)]
		[DefaultValue(false)]
		public bool bJoinRedPoint
		{
			get { return _bJoinRedPoint; }
			set { _bJoinRedPoint = value; }
		}

		private int _iWorshipedBadgeAmt;
		/// <summary>
		/// A reader whose class lacks tag 19 skips this field, or keeps it in its extension object
		/// when the class implements IExtensible.
		/// </summary>
		[ProtoMember(19, IsRequired = false, Name=@"iWorshipedBadgeAmt", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iWorshipedBadgeAmt
		{
			get { return _iWorshipedBadgeAmt; }
			set { _iWorshipedBadgeAmt = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    #endregion

    #region Apply 入会申请结构
    /// <summary>
    /// Join application entry listed in ALL_GUILD_APPLY. Its three fields are signed varints and a
    /// string, each omitted when equal to its default.
    /// </summary>
    [Serializable, ProtoContract(Name = "GUILD_APPLY")]
	public class GUILD_APPLY : IExtensible
	{
		public GUILD_APPLY()
		{
		}
		
		private int _m_iRoleId;
		[ProtoMember(1, IsRequired = false, Name=@"m_iRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iRoleId
		{
			get { return _m_iRoleId; }
			set { _m_iRoleId = value; }
		}
				
		private int _m_iUin;
		[ProtoMember(2, IsRequired = false, Name=@"m_iUin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iUin
		{
			get { return _m_iUin; }
			set { _m_iUin = value; }
		}

		private string _m_strName = string.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"m_strName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string m_strName
		{
			get { return _m_strName; }
			set { _m_strName = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region Event 公会事件结构
    /// <summary>
    /// Event entry listed in ALL_GUILD_EVENT, with a role id, Uin and name under tags 2 to 4 and a
    /// target set under tags 5 to 7. Every int field is dropped when 0, so a reader cannot tell an
    /// unset target from one explicitly set to 0.
    /// </summary>
    [Serializable, ProtoContract(Name = "GUILD_EVENT")]
	public class GUILD_EVENT : IExtensible
	{
		public GUILD_EVENT()
		{
		}
		
		private int _m_iEvtType;
		[ProtoMember(1, IsRequired = false, Name=@"m_iEvtType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iEvtType
		{
			get { return _m_iEvtType; }
			set { _m_iEvtType = value; }
		}

		private int _m_iRoleId;
		[ProtoMember(2, IsRequired = false, Name=@"m_iRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iRoleId
		{
			get { return _m_iRoleId; }
			set { _m_iRoleId = value; }
		}
		
		private int _m_iUin;
		[ProtoMember(3, IsRequired = false, Name=@"m_iUin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iUin
		{
			get { return _m_iUin; }
			set { _m_iUin = value; }
		}

		private string _m_strName = string.Empty;
		[ProtoMember(4, IsRequired = false, Name=@"m_strName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string m_strName
		{
			get { return _m_strName; }
			set { _m_strName = value; }
		}
		
		private int _m_iTargetRoleId;
		[ProtoMember(5, IsRequired = false, Name=@"m_iTargetRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iTargetRoleId
		{
			get { return _m_iTargetRoleId; }
			set { _m_iTargetRoleId = value; }
		}
		
		private int _m_iTargetUin;
		[ProtoMember(6, IsRequired = false, Name=@"m_iTargetUin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iTargetUin
		{
			get { return _m_iTargetUin; }
			set { _m_iTargetUin = value; }
		}
		
		private string _m_strTargetName = string.Empty;
		[ProtoMember(7, IsRequired = false, Name=@"m_strTargetName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string m_strTargetName
		{
			get { return _m_strTargetName; }
			set { _m_strTargetName = value; }
		}
		
		private int _m_iEvtParamA;
		[ProtoMember(8, IsRequired = false, Name=@"m_iEvtParamA", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iEvtParamA
		{
			get { return _m_iEvtParamA; }
			set { _m_iEvtParamA = value; }
		}
		
		private int _m_iEvtParamB;
		[ProtoMember(9, IsRequired = false, Name=@"m_iEvtParamB", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iEvtParamB
		{
			get { return _m_iEvtParamB; }
			set { _m_iEvtParamB = value; }
		}
		
		private int _m_iEvtTime;
		[ProtoMember(10, IsRequired = false, Name=@"m_iEvtTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iEvtTime
		{
			get { return _m_iEvtTime; }
			set { _m_iEvtTime = value; }
		}

		private int _m_iTalentId;
		[ProtoMember(11, IsRequired = false, Name=@"m_iTalentId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iTalentId
		{
			get { return _m_iTalentId; }
			set { _m_iTalentId = value; }
		}

		private int _m_iTargetTalentId;
		[ProtoMember(12, IsRequired = false, Name=@"m_iTargetTalentId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int m_iTargetTalentId
		{
			get { return _m_iTargetTalentId; }
			set { _m_iTargetTalentId = value; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region AllMember 全体公会成员结构
    /// <summary>
    /// Wrapper whose only content is the member list, letting GUILD_DATA hold the members as one
    /// optional sub-message. When GUILD_DATA.stAllMember is non-null it is written even with an
    /// empty list, as a zero-length field 10. A reader then ends up with an empty wrapper rather
    /// than null.
    /// </summary>
    [Serializable, ProtoContract(Name = "ALL_GUILD_MEMBER")]
	public class ALL_GUILD_MEMBER : IExtensible
	{
		public ALL_GUILD_MEMBER()
		{
		}
		
        private readonly List<GUILD_MEMBER> _stGuildMembers = new List<GUILD_MEMBER>();
		[ProtoMember(1, Name=@"stGuildMembers", DataFormat = DataFormat.Default)]
		public List<GUILD_MEMBER> stGuildMembers
		{
			get { return _stGuildMembers; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region AllApply 全体申请入会结构
    /// <summary>
    /// Same wrapper shape for applications, nested in GUILD_DATA under tag 11. The list is filled
    /// by adding through the getter on read.
    /// </summary>
    [Serializable, ProtoContract(Name = "ALL_GUILD_APPLY")]
	public class ALL_GUILD_APPLY : IExtensible
	{
		public ALL_GUILD_APPLY()
		{
		}
		
        private readonly List<GUILD_APPLY> _stGuildApplys = new List<GUILD_APPLY>();
		[ProtoMember(1, Name=@"stGuildApplys", DataFormat = DataFormat.Default)]
		public List<GUILD_APPLY> stGuildApplys
		{
			get { return _stGuildApplys; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region AllEvent 全体公会事件结构
    /// <summary>
    /// Same shape for events, nested under tag 12. Entries are added in the order they appear on
    /// the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = "ALL_GUILD_EVENT")]
	public class ALL_GUILD_EVENT : IExtensible
	{
		public ALL_GUILD_EVENT()
		{
		}
		
        private readonly List<GUILD_EVENT> _stGuildEvents = new List<GUILD_EVENT>();
		[ProtoMember(1, Name=@"stGuildEvents", DataFormat = DataFormat.Default)]
		public List<GUILD_EVENT> stGuildEvents
		{
			get { return _stGuildEvents; }
		}

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region Data 公会数据
    /// <summary>
    /// Root guild message. Scalar guild fields sit under tags 1 to 9, 13 and 14, and the three
    /// collections under tags 10 to 12 are each an optional nested wrapper.
    /// </summary>
    [Serializable, ProtoContract(Name = "GUILD_DATA")]
	public class GUILD_DATA : IExtensible
	{
		public GUILD_DATA()
		{
		}
		
		private int _iId;
		[ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iId
		{
			get { return _iId; }
			set { _iId = value; }
		}
		
		private string _strName = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		
		private int _iPresidentUin;
		[ProtoMember(3, IsRequired = false, Name=@"iPresidentUin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iPresidentUin
		{
			get { return _iPresidentUin; }
			set { _iPresidentUin = value; }
		}

		private int _iPresidentRoleId;
		[ProtoMember(4, IsRequired = false, Name=@"iPresidentRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iPresidentRoleId
		{
			get { return _iPresidentRoleId; }
			set { _iPresidentRoleId = value; }
		}
		
		private string _strPresidentName = string.Empty;
		[ProtoMember(5, IsRequired = false, Name=@"strPresidentName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strPresidentName
		{
			get { return _strPresidentName; }
			set { _strPresidentName = value; }
		}
		
		private int _iFlag;
		[ProtoMember(6, IsRequired = false, Name=@"iFlag", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iFlag
		{
			get { return _iFlag; }
			set { _iFlag = value; }
		}

        private int _iActiveVal;
		[ProtoMember(7, IsRequired = false, Name=@"iActiveVal", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iActiveVal
		{
			get { return _iActiveVal; }
			set { _iActiveVal = value; }
		}
		
		private string _strDeclaration = string.Empty;
		[ProtoMember(8, IsRequired = false, Name=@"strDeclaration", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strDeclaration
		{
			get { return _strDeclaration; }
			set { _strDeclaration = value; }
		}
		
		private string _strNotice = string.Empty;
		[ProtoMember(9, IsRequired = false, Name=@"strNotice", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strNotice
		{
			get { return _strNotice; }
			set { _strNotice = value; }
		}
		
		/// <summary>
		/// Starts null and stays null when tag 10 is absent from the input, so code reading
		/// stAllMember.stGuildMembers must check for null first. When tag 10 is present and this
		/// property is already non-null, protobuf-net merges into the existing wrapper and appends
		/// to its list.
		/// </summary>
		private ALL_GUILD_MEMBER _stAllMember = null;
		[ProtoMember(10, IsRequired = false, Name=@"stAllMember", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
		public ALL_GUILD_MEMBER stAllMember
		{
			get { return _stAllMember; }
			set { _stAllMember = value; }
		}
		
		private ALL_GUILD_APPLY _stAllApply = null;
		[ProtoMember(11, IsRequired = false, Name=@"stAllApply", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
		public ALL_GUILD_APPLY stAllApply
		{
			get { return _stAllApply; }
			set { _stAllApply = value; }
		}
		
		/// <summary>
		/// The same null rule as stAllMember applies to the event wrapper. Setting it to null
		/// leaves tag 12 out entirely.
		/// </summary>
		private ALL_GUILD_EVENT _stAllEvent = null;
		[ProtoMember(12, IsRequired = false, Name=@"stAllEvent", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
		public ALL_GUILD_EVENT stAllEvent
		{
			get { return _stAllEvent; }
			set { _stAllEvent = value; }
		}

        /// <summary>
        /// A signed int, so a value above 2147483647 cannot be carried here, and a negative value
        /// costs 10 bytes on the wire.
        /// </summary>
        private int _iFightValue;
		[ProtoMember(13, IsRequired = false, Name=@"iFightValue", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iFightValue
		{
			get { return _iFightValue; }
			set { _iFightValue = value; }
		}

		private int _iWorldId;
		[ProtoMember(14, IsRequired = false, Name=@"iWorldId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    #endregion

    #region SelfInfo 自己的公会信息
    /// <summary>
    /// Player-side guild summary, separate from GUILD_DATA. An iGuildId of 0 is never written, so a
    /// reader cannot distinguish it from an absent id.
    /// </summary>
    [Serializable, ProtoContract(Name = "SELFGUILDINFO")]
	public class SELFGUILDINFO : IExtensible
	{
		public SELFGUILDINFO()
		{
		}
		
		private int _iGuildId;
		[ProtoMember(1, IsRequired = false, Name=@"iGuildId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		
		private string _strGuildName = string.Empty;
		[ProtoMember(2, IsRequired = false, Name=@"strGuildName", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strGuildName
		{
			get { return _strGuildName; }
			set { _strGuildName = value; }
		}
		
        /// <summary>
        /// Repeated APPLYGUILDINFO entries under tag 3, filled by adding through the getter on
        /// read. An empty list puts nothing on the wire.
        /// </summary>
        private readonly List<APPLYGUILDINFO> _stApplyGuildList = new List<APPLYGUILDINFO>();
		[ProtoMember(3, Name=@"stApplyGuildList", DataFormat = DataFormat.Default)]
		public List<APPLYGUILDINFO> stApplyGuildList
		{
			get { return _stApplyGuildList; }
		}

        private int _iForbidTime;
        /// <summary>
        /// Signed varint under tag 4; 0 is omitted as the default, and any negative value takes 10
        /// bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"iForbidTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iForbidTime
        {
            get { return _iForbidTime; }
            set { _iForbidTime = value; }
        }
		
		/// <summary>
		/// As in the other messages, unknown tags read into SELFGUILDINFO are kept here and written
		/// back out on the next serialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    #endregion

#endregion
}
