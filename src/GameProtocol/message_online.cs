/*
 * Defines protobuf-net message contracts for per-player records covering friends and social
 * exchanges, lottery counters, mines, reward and code-redemption records, lucky chests and shop
 * purchase counts. Each class only holds data. protobuf-net reads and writes it through the
 * ProtoMember tags, so a field's identity on the wire comes from its numeric tag, not from its
 * property name or its position in the class. Classes nest as message fields: FRIENDDBINFO holds
 * lists of ONEFRIENDINFO, FRIENDSOCIAL and FRIEND_COMBAT_RECORD, MINECRAFTDBINFO holds
 * ONESINGLEMINE entries, and ALLREWARDRECORD holds REWARDRECORD and CDKRECORD sub-messages. Apart
 * from property access, the only code is an extension hook that keeps fields this schema does not
 * declare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;


namespace GameProtocol
{
    /// <summary>
    /// Groups three repeated sub-message lists with five integer counters under tags 1 to 8.
    /// Serializable also lets .NET runtime serialisation handle the type, separately from the
    /// ProtoContract used by protobuf-net.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FRIENDDBINFO")]
    public class FRIENDDBINFO : IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter. protobuf-net decodes items into this
        /// existing list, and callers change the contents with Clear or Add rather than by
        /// assigning a new list. Deserialising into an object that already has items appends the
        /// new items after the old ones, so reuse an instance only after clearing it.
        /// </summary>
        private readonly List<ONEFRIENDINFO> _stFriendsList = new List<ONEFRIENDINFO>();

        /// <summary>
        /// DataFormat.Default on a list of contract types writes each element as its own
        /// length-prefixed sub-message under tag 1, in list order. An empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name = @"stFriendsList", DataFormat = DataFormat.Default)]
        public List<ONEFRIENDINFO> stFriendsList
        {
            get { return _stFriendsList; }
        }

        private readonly List<FRIENDSOCIAL> _stSocialList = new List<FRIENDSOCIAL>();

        [ProtoMember(2, Name = @"stSocialList", DataFormat = DataFormat.Default)]
        public List<FRIENDSOCIAL> stSocialList
        {
            get { return _stSocialList; }
        }

        private int _iDailySendAmt;

        /// <summary>
        /// With IsRequired false and a DefaultValue of 0, protobuf-net skips the field whenever it
        /// holds 0. A reader therefore cannot tell a stored 0 from a missing field. For example,
        /// iDailySendAmt = 0 adds no bytes, while iDailySendAmt = 3 adds a key byte and one varint
        /// byte.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"iDailySendAmt", DataFormat = DataFormat.TwosComplement)]
        public int iDailySendAmt
        {
            get { return _iDailySendAmt; }
            set { _iDailySendAmt = value; }
        }

        private int _iDailyGetAmt;

        /// <summary>
        /// TwosComplement encodes the int as a plain varint. Small non-negative values are short,
        /// but a negative value such as -1 is sign-extended to 64 bits and takes ten bytes. ZigZag
        /// encoding would avoid that cost, but switching to it would change the wire format of data
        /// already stored.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"iDailyGetAmt", DataFormat = DataFormat.TwosComplement)]
        public int iDailyGetAmt
        {
            get { return _iDailyGetAmt; }
            set { _iDailyGetAmt = value; }
        }

        /// <summary>
        /// The explicit default(int) gives the same starting value as a field with no initializer.
        /// Both match the DefaultValue(0), so a new instance writes nothing for this tag.
        /// </summary>
        private int _iMaxFriendNum = default(int);

        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name = @"iMaxFriendNum", DataFormat = DataFormat.TwosComplement)]
        public int iMaxFriendNum
        {
            get { return _iMaxFriendNum; }
            set { _iMaxFriendNum = value; }
        }

        private int _iLastSetTime;

        [DefaultValue(0)]
        [ProtoMember(6, IsRequired = false, Name = @"iLastSetTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastSetTime
        {
            get { return _iLastSetTime; }
            set { _iLastSetTime = value; }
        }

        private int _iCombatTimes = default(int);

        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = @"iCombatTimes", DataFormat = DataFormat.TwosComplement)]
        public int iCombatTimes
        {
            get { return _iCombatTimes; }
            set { _iCombatTimes = value; }
        }

        /// <summary>
        /// Tag 8 is the highest tag here. A new field needs an unused number, and a tag that stored
        /// data already uses must not be reused for a different meaning.
        /// </summary>
        private readonly List<FRIEND_COMBAT_RECORD> _stCombatRecordList = new List<FRIEND_COMBAT_RECORD>();

        [ProtoMember(8, Name = @"stCombatRecordList", DataFormat = DataFormat.Default)]
        public List<FRIEND_COMBAT_RECORD> stCombatRecordList
        {
            get { return _stCombatRecordList; }
        }

        /// <summary>
        /// Holds any fields whose tags this class does not declare. A message produced by a wider
        /// schema can then be read and written back without losing those fields. It stays null
        /// until something asks for it to be created.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Extensible.GetExtensionObject creates the store on first use when createIfMissing is
        /// true and saves it through the ref field. When createIfMissing is false it returns the
        /// existing store, or null if none exists yet.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an integer role id with a count and is the element type of
    /// SocialData.stCombatRecordTimes. Nothing here keeps iRoleID unique, so two entries with the
    /// same id stay as separate list items, in the order they were decoded.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CombatRecordTimes")]
    public class CombatRecordTimes : IExtensible
    {
        /// <summary>
        /// Like the other zero-default ints, a role id of 0 is not written. After a round trip it
        /// reads back as 0 anyway, because 0 is the field's starting value.
        /// </summary>
        private int _iRoleID;

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iRoleID", DataFormat = DataFormat.TwosComplement)]
        public int iRoleID
        {
            get { return _iRoleID; }
            set { _iRoleID = value; }
        }

        private int _iCombatTimes = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iCombatTimes", DataFormat = DataFormat.TwosComplement)]
        public int iCombatTimes
        {
            get { return _iCombatTimes; }
            set { _iCombatTimes = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds two repeated integer lists and one repeated sub-message list. Each list is read only
    /// through its getter and starts empty.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SocialData")]
    public class SocialData : IExtensible
    {
        /// <summary>
        /// A repeated int with TwosComplement and no IsPacked setting is written unpacked, as one
        /// key and one varint for each element. Duplicate values and element order are stored
        /// exactly as given, because nothing in this class removes duplicates or sorts.
        /// </summary>
        private readonly List<int> _iSendEnergyRoleList = new List<int>();

        [ProtoMember(1, Name = @"iSendEnergyRoleList", DataFormat = DataFormat.TwosComplement)]
        public List<int> iSendEnergyRoleList
        {
            get { return _iSendEnergyRoleList; }
        }

        /// <summary>
        /// Has the same encoding as iSendEnergyRoleList but is kept apart from it only by tag 2. If
        /// the two tags were swapped, stored values would be read into the wrong list.
        /// </summary>
        private readonly List<int> _iAskEnergyRoleList = new List<int>();

        [ProtoMember(2, Name = @"iAskEnergyRoleList", DataFormat = DataFormat.TwosComplement)]
        public List<int> iAskEnergyRoleList
        {
            get { return _iAskEnergyRoleList; }
        }

        /// <summary>
        /// Each CombatRecordTimes item is written as a nested message under tag 3. A default item,
        /// with id 0 and count 0, is still written, as an empty length-prefixed entry, so it counts
        /// toward the list length.
        /// </summary>
        private readonly List<CombatRecordTimes> _stCombatRecordTimes = new List<CombatRecordTimes>();

        [ProtoMember(3, Name = @"stCombatRecordTimes", DataFormat = DataFormat.Default)]
        public List<CombatRecordTimes> stCombatRecordTimes
        {
            get { return _stCombatRecordTimes; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds seven integer fields, all optional with a zero default. A newly constructed instance
    /// therefore serialises to zero bytes, and decoding an empty buffer gives back an equal
    /// instance.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LOTTERYDBINFO")]
    public class LOTTERYDBINFO : IExtensible
    {
        private int _iNormalRemainTimes = default(int);

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iNormalRemainTimes", DataFormat = DataFormat.TwosComplement)]
        public int iNormalRemainTimes
        {
            get { return _iNormalRemainTimes; }
            set { _iNormalRemainTimes = value; }
        }

        /// <summary>
        /// The time-named fields in this file are plain 32-bit ints. This class does not convert
        /// them to or from any date type, so their meaning is set entirely by the code that fills
        /// them.
        /// </summary>
        private int _iNormalNextTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iNormalNextTime", DataFormat = DataFormat.TwosComplement)]
        public int iNormalNextTime
        {
            get { return _iNormalNextTime; }
            set { _iNormalNextTime = value; }
        }

        private int _iExcellentSaturation = default(int);

        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"iExcellentSaturation", DataFormat = DataFormat.TwosComplement)]
        public int iExcellentSaturation
        {
            get { return _iExcellentSaturation; }
            set { _iExcellentSaturation = value; }
        }

        private int _iExcellentNextTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"iExcellentNextTime", DataFormat = DataFormat.TwosComplement)]
        public int iExcellentNextTime
        {
            get { return _iExcellentNextTime; }
            set { _iExcellentNextTime = value; }
        }

        private int _iEpicSaturation = default(int);

        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name = @"iEpicSaturation", DataFormat = DataFormat.TwosComplement)]
        public int iEpicSaturation
        {
            get { return _iEpicSaturation; }
            set { _iEpicSaturation = value; }
        }

        private int _iEpicNextTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(6, IsRequired = false, Name = @"iEpicNextTime", DataFormat = DataFormat.TwosComplement)]
        public int iEpicNextTime
        {
            get { return _iEpicNextTime; }
            set { _iEpicNextTime = value; }
        }

        /// <summary>
        /// This field has no initializer but still starts at 0, the same as the fields initialised
        /// with default(int). Tag 7 comes after the tag-6 field.
        /// </summary>
        private int _iNormalNextRecoverTime;

        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = @"iNormalNextRecoverTime", DataFormat = DataFormat.TwosComplement)]
        public int iNormalNextRecoverTime
        {
            get { return _iNormalNextRecoverTime; }
            set { _iNormalNextRecoverTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Describes one mine entry with eight integer fields under tags 1 to 8. It is stored as an
    /// element of MINECRAFTDBINFO.stMines.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ONESINGLEMINE")]
    public class ONESINGLEMINE : IExtensible
    {
        private int _iId = default(int);

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iId", DataFormat = DataFormat.TwosComplement)]
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }

        private int _iQuality = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iQuality", DataFormat = DataFormat.TwosComplement)]
        public int iQuality
        {
            get { return _iQuality; }
            set { _iQuality = value; }
        }

        /// <summary>
        /// The _W-suffixed names are used exactly as declared, and the Name strings in the
        /// attributes match them. Tags belong to each message separately, so tag 3 here does not
        /// clash with tag 3 of MINECRAFTDBINFO.
        /// </summary>
        private int _iLevel_W = default(int);

        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"iLevel_W", DataFormat = DataFormat.TwosComplement)]
        public int iLevel_W
        {
            get { return _iLevel_W; }
            set { _iLevel_W = value; }
        }

        private int _iGoldGainAmount_W = default(int);

        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"iGoldGainAmount_W", DataFormat = DataFormat.TwosComplement)]
        public int iGoldGainAmount_W
        {
            get { return _iGoldGainAmount_W; }
            set { _iGoldGainAmount_W = value; }
        }

        private int _iLevelUpCostGoldExp_W = default(int);

        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name = @"iLevelUpCostGoldExp_W", DataFormat = DataFormat.TwosComplement)]
        public int iLevelUpCostGoldExp_W
        {
            get { return _iLevelUpCostGoldExp_W; }
            set { _iLevelUpCostGoldExp_W = value; }
        }

        private int _iGoldGainLeft = default(int);

        [DefaultValue(0)]
        [ProtoMember(6, IsRequired = false, Name = @"iGoldGainLeft", DataFormat = DataFormat.TwosComplement)]
        public int iGoldGainLeft
        {
            get { return _iGoldGainLeft; }
            set { _iGoldGainLeft = value; }
        }

        /// <summary>
        /// This field has no initializer and therefore starts at 0 like its neighbours. A value of
        /// 0 is omitted on the wire.
        /// </summary>
        private int _iLastGainTime;

        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = @"iLastGainTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastGainTime
        {
            get { return _iLastGainTime; }
            set { _iLastGainTime = value; }
        }

        private int _iSpeedUpEndTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(8, IsRequired = false, Name = @"iSpeedUpEndTime", DataFormat = DataFormat.TwosComplement)]
        public int iSpeedUpEndTime
        {
            get { return _iSpeedUpEndTime; }
            set { _iSpeedUpEndTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds a list of ONESINGLEMINE entries plus three integer totals. The list has tag 1, so the
    /// integer fields use tags 2 to 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MINECRAFTDBINFO")]
    public class MINECRAFTDBINFO : IExtensible
    {
        /// <summary>
        /// Mines are kept in list order. Nothing enforces unique iId values across entries, and
        /// decoding into a reused instance appends to any mines already present.
        /// </summary>
        private readonly List<ONESINGLEMINE> _stMines = new List<ONESINGLEMINE>();

        [ProtoMember(1, Name = @"stMines", DataFormat = DataFormat.Default)]
        public List<ONESINGLEMINE> stMines
        {
            get { return _stMines; }
        }

        private int _iLevel = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iLevel", DataFormat = DataFormat.TwosComplement)]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }

        private int _iGoldGainAmount = default(int);

        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"iGoldGainAmount", DataFormat = DataFormat.TwosComplement)]
        public int iGoldGainAmount
        {
            get { return _iGoldGainAmount; }
            set { _iGoldGainAmount = value; }
        }

        private int _iLevelUpCostGoldExp;

        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"iLevelUpCostGoldExp", DataFormat = DataFormat.TwosComplement)]
        public int iLevelUpCostGoldExp
        {
            get { return _iLevelUpCostGoldExp; }
            set { _iLevelUpCostGoldExp = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one reward id and one integer time. It is the element type of REWARDRECORD.stRewards.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SINGLEREWARDRECORD")]
    public class SINGLEREWARDRECORD : IExtensible
    {
        private int _iRewardId;

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iRewardId", DataFormat = DataFormat.TwosComplement)]
        public int iRewardId
        {
            get { return _iRewardId; }
            set { _iRewardId = value; }
        }

        private int _iGetRewardTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iGetRewardTime", DataFormat = DataFormat.TwosComplement)]
        public int iGetRewardTime
        {
            get { return _iGetRewardTime; }
            set { _iGetRewardTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// The properties are declared with tag 2 before tag 1. Declaration order has no effect on the
    /// wire, because fields are matched by tag. Reordering these properties is harmless, but
    /// renumbering them would break stored data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"REWARDRECORD")]
    public class REWARDRECORD : IExtensible
    {
        private readonly List<SINGLEREWARDRECORD> _stRewards = new List<SINGLEREWARDRECORD>();

        /// <summary>
        /// The list is read-only and appended to during decoding. An empty list writes nothing, so
        /// after a round trip it still reads back as empty.
        /// </summary>
        [ProtoMember(2, Name = @"stRewards", DataFormat = DataFormat.Default)]
        public List<SINGLEREWARDRECORD> stRewards
        {
            get { return _stRewards; }
        }

        private int _iLastGetRewardTime;

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iLastGetRewardTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastGetRewardTime
        {
            get { return _iLastGetRewardTime; }
            set { _iLastGetRewardTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds an id and a count, both optional ints with zero defaults. The same type is used for
    /// the elements of both lists in CDKRECORD.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ONECDKRECORD")]
    public class ONECDKRECORD : IExtensible
    {
        private int _iCdkId;

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iCdkId", DataFormat = DataFormat.TwosComplement)]
        public int iCdkId
        {
            get { return _iCdkId; }
            set { _iCdkId = value; }
        }

        private int _iCdkNum = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iCdkNum", DataFormat = DataFormat.TwosComplement)]
        public int iCdkNum
        {
            get { return _iCdkNum; }
            set { _iCdkNum = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two lists share the element type ONECDKRECORD and are kept apart only by tags 1 and 2. An
    /// entry moved from one list to the other keeps its fields but is read back into the other
    /// list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CDKRECORD")]
    public class CDKRECORD : IExtensible
    {
        private readonly List<ONECDKRECORD> _stCdkRecords = new List<ONECDKRECORD>();

        [ProtoMember(1, Name = @"stCdkRecords", DataFormat = DataFormat.Default)]
        public List<ONECDKRECORD> stCdkRecords
        {
            get { return _stCdkRecords; }
        }

        private readonly List<ONECDKRECORD> _stBatchRecords = new List<ONECDKRECORD>();

        [ProtoMember(2, Name = @"stBatchRecords", DataFormat = DataFormat.Default)]
        public List<ONECDKRECORD> stBatchRecords
        {
            get { return _stBatchRecords; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"ALLREWARDRECORD")]
    public class ALLREWARDRECORD : IExtensible
    {
        /// <summary>
        /// Sub-message properties start as null, and DefaultValue(null) means nothing is written
        /// while they stay null. A decoded instance has a non-null value only when the data
        /// contained tag 1. If tag 1 was present with no fields, protobuf-net creates an empty
        /// REWARDRECORD, so absent and empty can be told apart. Callers must check for null before
        /// reading stRewards.
        /// </summary>
        private REWARDRECORD _stLoginRewardInfo = null;

        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"stLoginRewardInfo", DataFormat = DataFormat.Default)]
        public REWARDRECORD stLoginRewardInfo
        {
            get { return _stLoginRewardInfo; }
            set { _stLoginRewardInfo = value; }
        }

        private REWARDRECORD _stScoreRewardInfo = null;

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"stScoreRewardInfo", DataFormat = DataFormat.Default)]
        public REWARDRECORD stScoreRewardInfo
        {
            get { return _stScoreRewardInfo; }
            set { _stScoreRewardInfo = value; }
        }

        private REWARDRECORD _stLevelRewardInfo = null;

        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"stLevelRewardInfo", DataFormat = DataFormat.Default)]
        public REWARDRECORD stLevelRewardInfo
        {
            get { return _stLevelRewardInfo; }
            set { _stLevelRewardInfo = value; }
        }

        /// <summary>
        /// The integer day and time fields of this class sit between the sub-message fields, at
        /// tags 4 to 7 and 10. Their numbering is independent of the order the properties are
        /// declared in.
        /// </summary>
        private int _iSignDays = default(int);

        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"iSignDays", DataFormat = DataFormat.TwosComplement)]
        public int iSignDays
        {
            get { return _iSignDays; }
            set { _iSignDays = value; }
        }

        private int _iLastSignTime;

        [DefaultValue(0)]
        [ProtoMember(5, IsRequired = false, Name = @"iLastSignTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastSignTime
        {
            get { return _iLastSignTime; }
            set { _iLastSignTime = value; }
        }

        private int _iLoginDays = default(int);

        [DefaultValue(0)]
        [ProtoMember(6, IsRequired = false, Name = @"iLoginDays", DataFormat = DataFormat.TwosComplement)]
        public int iLoginDays
        {
            get { return _iLoginDays; }
            set { _iLoginDays = value; }
        }

        private int _iLastLoginTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(7, IsRequired = false, Name = @"iLastLoginTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastLoginTime
        {
            get { return _iLastLoginTime; }
            set { _iLastLoginTime = value; }
        }

        /// <summary>
        /// Each string is written under tag 8 as a length-prefixed UTF-8 value, one entry per
        /// element and in list order. An empty string still produces an entry with length zero.
        /// </summary>
        private readonly List<string> _strCdkBatchs = new List<string>();

        [ProtoMember(8, Name = @"strCdkBatchs", DataFormat = DataFormat.Default)]
        public List<string> strCdkBatchs
        {
            get { return _strCdkBatchs; }
        }

        /// <summary>
        /// Like the REWARDRECORD fields, this sub-message stays null unless it is assigned or
        /// decoded from tag 9. Code reaching its lists must handle the null case.
        /// </summary>
        private CDKRECORD _stCdkRecord = null;

        [DefaultValue(null)]
        [ProtoMember(9, IsRequired = false, Name = @"stCdkRecord", DataFormat = DataFormat.Default)]
        public CDKRECORD stCdkRecord
        {
            get { return _stCdkRecord; }
            set { _stCdkRecord = value; }
        }

        /// <summary>
        /// This field has no initializer and starts at 0. Tag 10 is written only when the value is
        /// non-zero.
        /// </summary>
        private int _iReSignDays;

        [DefaultValue(0)]
        [ProtoMember(10, IsRequired = false, Name = @"iReSignDays", DataFormat = DataFormat.TwosComplement)]
        public int iReSignDays
        {
            get { return _iReSignDays; }
            set { _iReSignDays = value; }
        }

        /// <summary>
        /// Tags 11 to 13 hold further REWARDRECORD sub-messages that follow the same null rules as
        /// tags 1 to 3. Any new field needs tag 14 or above, or another unused number.
        /// </summary>
        private REWARDRECORD _stDailyRewardInfo = null;

        [DefaultValue(null)]
        [ProtoMember(11, IsRequired = false, Name = @"stDailyRewardInfo", DataFormat = DataFormat.Default)]
        public REWARDRECORD stDailyRewardInfo
        {
            get { return _stDailyRewardInfo; }
            set { _stDailyRewardInfo = value; }
        }

        private REWARDRECORD _stLastSignRewardInfo = null;

        [DefaultValue(null)]
        [ProtoMember(12, IsRequired = false, Name = @"stLastSignRewardInfo", DataFormat = DataFormat.Default)]
        public REWARDRECORD stLastSignRewardInfo
        {
            get { return _stLastSignRewardInfo; }
            set { _stLastSignRewardInfo = value; }
        }

        private REWARDRECORD _stVipLevelRewardInfo = null;

        [DefaultValue(null)]
        [ProtoMember(13, IsRequired = false, Name = @"stVipLevelRewardInfo", DataFormat = DataFormat.Default)]
        public REWARDRECORD stVipLevelRewardInfo
        {
            get { return _stVipLevelRewardInfo; }
            set { _stVipLevelRewardInfo = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds one chest id with two integer point values, all optional with zero defaults. Its
    /// instances are the elements of ALLLUCKYCHEST.stLuckyChests.
    /// </summary>
    [Serializable, ProtoContract(Name = @"LUCKYCHEST")]
    public class LUCKYCHEST : IExtensible
    {
        private int _iChestId;

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iChestId", DataFormat = DataFormat.TwosComplement)]
        public int iChestId
        {
            get { return _iChestId; }
            set { _iChestId = value; }
        }

        private int _iLuckyPoint = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iLuckyPoint", DataFormat = DataFormat.TwosComplement)]
        public int iLuckyPoint
        {
            get { return _iLuckyPoint; }
            set { _iLuckyPoint = value; }
        }

        /// <summary>
        /// Its value is kept entirely apart from iLuckyPoint by tag 3. Nothing in this class links
        /// the two values or keeps one within range of the other.
        /// </summary>
        private int _iLuckyPointB = default(int);

        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"iLuckyPointB", DataFormat = DataFormat.TwosComplement)]
        public int iLuckyPointB
        {
            get { return _iLuckyPointB; }
            set { _iLuckyPointB = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wraps a single repeated LUCKYCHEST list under tag 1. An instance with no chests serialises
    /// to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ALLLUCKYCHEST")]
    public class ALLLUCKYCHEST : IExtensible
    {
        private readonly List<LUCKYCHEST> _stLuckyChests = new List<LUCKYCHEST>();

        [ProtoMember(1, Name = @"stLuckyChests", DataFormat = DataFormat.Default)]
        public List<LUCKYCHEST> stLuckyChests
        {
            get { return _stLuckyChests; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds four integer counters for one shop item id. All are optional ints that are left out of
    /// the output when they equal 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MALLITEMBUYRECORD")]
    public class MALLITEMBUYRECORD : IExtensible
    {
        private int _iShopItemId;

        [DefaultValue(0)]
        [ProtoMember(1, IsRequired = false, Name = @"iShopItemId", DataFormat = DataFormat.TwosComplement)]
        public int iShopItemId
        {
            get { return _iShopItemId; }
            set { _iShopItemId = value; }
        }

        private int _iDailyBuyAmt = default(int);

        [DefaultValue(0)]
        [ProtoMember(2, IsRequired = false, Name = @"iDailyBuyAmt", DataFormat = DataFormat.TwosComplement)]
        public int iDailyBuyAmt
        {
            get { return _iDailyBuyAmt; }
            set { _iDailyBuyAmt = value; }
        }

        private int _iLastBuyTime = default(int);

        [DefaultValue(0)]
        [ProtoMember(3, IsRequired = false, Name = @"iLastBuyTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastBuyTime
        {
            get { return _iLastBuyTime; }
            set { _iLastBuyTime = value; }
        }

        /// <summary>
        /// iBuyAmt and iDailyBuyAmt are separate tags with no relation enforced between them. Any
        /// reset or limit on either value happens in code outside this class.
        /// </summary>
        private int _iBuyAmt = default(int);

        [DefaultValue(0)]
        [ProtoMember(4, IsRequired = false, Name = @"iBuyAmt", DataFormat = DataFormat.TwosComplement)]
        public int iBuyAmt
        {
            get { return _iBuyAmt; }
            set { _iBuyAmt = value; }
        }

        /// <summary>
        /// Works the same way as the extension store in the other classes. Unknown tags read into
        /// this message are kept here and written back out when the message is serialised again.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
