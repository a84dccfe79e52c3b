/*
 * Defines protobuf-net message contracts for a stored hero record. HERODBINFO sits at the top and
 * holds an AllHeroInfo list of OneHeroInfo entries, each with its own HeroSkill list. It also
 * holds a HeroFormGame, whose OneHeroFormGame and AttackFormGame entries carry lists of ints. The
 * classes hold no logic: protobuf-net reads the ProtoMember tag numbers to write and read each
 * member, and each nested message travels as a length-delimited field inside its parent. Every
 * class also keeps an extension object, so fields under tags it does not declare survive a read
 * followed by a write.
 */
namespace GameProtocol
{
    /// <summary>
    /// Skill entry stored in OneHeroInfo.stSkills. Its tags are 1 and 3, so a tag-2 field read from
    /// the wire has no property here and is kept in the extension object rather than dropped.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"HeroSkill")]
    public class HeroSkill : ProtoBuf.IExtensible
    {
        private int _iSkillID;
        /// <summary>
        /// Written as a plain varint: 300 takes two bytes (0xAC 0x02), while a negative value such
        /// as -1 is sign-extended to 64 bits and takes ten. Because IsRequired is false and the
        /// DefaultValue is 0, a zero ID is not written, and a reader that sees no tag 1 leaves the
        /// field at 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iSkillID", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int iSkillID
        {
            get { return _iSkillID; }
            set { _iSkillID = value; }
        }
        private int _iUnlockQuality;
        /// <summary>
        /// Tag 3 follows the same rule as iSkillID: 0 is omitted on write, and an absent tag leaves
        /// the field at 0, so zero and absent cannot be told apart after a read.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iUnlockQuality", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int))]
        public int iUnlockQuality
        {
            get { return _iUnlockQuality; }
            set { _iUnlockQuality = value; }
        }
        /// <summary>
        /// Store for fields whose tags this contract does not declare. It stays null until
        /// protobuf-net requests it with createIfMissing true while reading such a field.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so this accessor is reachable only through
        /// IExtensible. Extensible.GetExtensionObject creates the store through the ref argument
        /// when asked to, and otherwise returns whatever the field holds, which may be null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// One hero's state, listed in AllHeroInfo.stHeros. Level, experience and star grade are uint
    /// while the remaining scalars are int. Both kinds go out as varints, so a uint costs at most
    /// five bytes, and only negative ints reach ten.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"OneHeroInfo")]
    public class OneHeroInfo : ProtoBuf.IExtensible
    {
        private uint _uHeroID;
        /// <summary>
        /// A uint varint: IDs up to 127 take one byte, and 4294967295 takes five. Zero is omitted
        /// on write.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uHeroID", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uHeroID
        {
            get { return _uHeroID; }
            set { _uHeroID = value; }
        }
        private uint _uLevel;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uLevel
        {
            get { return _uLevel; }
            set { _uLevel = value; }
        }
        private uint _uExp;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"uExp", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uExp
        {
            get { return _uExp; }
            set { _uExp = value; }
        }
        private int _iHeroIndex;
        /// <summary>
        /// The same name and encoding appear as tag 1 of OneHeroFormGame. Here it is tag 4, and as
        /// with the other scalars, index 0 is not written and reads back as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iHeroIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex; }
            set { _iHeroIndex = value; }
        }
        /// <summary>
        /// Get-only and created once, so protobuf-net fills this list by adding to it. Reading into
        /// an instance that already holds skills appends after them instead of replacing them. Each
        /// HeroSkill is written as its own length-delimited tag-5 record in list order, and an
        /// empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.HeroSkill> _stSkills = new global::System.Collections.Generic.List<GameProtocol.HeroSkill>();
        [ProtoBuf.ProtoMember(5, Name = @"stSkills", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.HeroSkill> stSkills
        {
            get { return _stSkills; }
        }
		/// <summary>
		/// Repeated ints without IsPacked, so every element carries its own key. The list [5, 7] is
		/// written as 0x30 0x05 0x30 0x07, where 0x30 is tag 6 with the varint wire type. Like
		/// stSkills, it is appended to on read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _iEquipSlot = new global::System.Collections.Generic.List<int>();
		[ProtoBuf.ProtoMember(6, Name = @"iEquipSlot", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> iEquipSlot
		{
			get { return _iEquipSlot; }
		}
		private uint _uStarGrade;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"uStarGrade", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uStarGrade
        {
            get { return _uStarGrade; }
            set { _uStarGrade = value; }
        }
        private int _iHeroQuality;
        /// <summary>
        /// Tags 8 through 14 are independent int scalars handled the same way: 0 is left out on
        /// write, and a negative value costs ten bytes on the wire.
        /// </summary>
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iHeroQuality", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroQuality
        {
            get { return _iHeroQuality; }
            set { _iHeroQuality = value; }
        }
        private int _iFosterLevel;
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iFosterLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iFosterLevel
        {
            get { return _iFosterLevel; }
            set { _iFosterLevel = value; }
        }
        private int _iFosterExp;
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iFosterExp", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iFosterExp
        {
            get { return _iFosterExp; }
            set { _iFosterExp = value; }
        }
        private int _iStep;
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iStep", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iStep
        {
            get { return _iStep; }
            set { _iStep = value; }
        }
        private int _iBlessValue;
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iBlessValue", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iBlessValue
        {
            get { return _iBlessValue; }
            set { _iBlessValue = value; }
        }
        private int _iBlood;
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"iBlood", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iBlood
        {
            get { return _iBlood; }
            set { _iBlood = value; }
        }
        private int _iMineBlood;
        [ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"iMineBlood", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iMineBlood
        {
            get { return _iMineBlood; }
            set { _iMineBlood = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Wrapper whose only member is the hero list. HERODBINFO.stAllHeros holds it as a nested
    /// message. With no heroes it serializes to zero bytes, yet the parent still writes an empty
    /// tag-1 field (0x0A 0x00) whenever its reference is non-null.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"AllHeroInfo")]
    public class AllHeroInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wire order follows list order. Two entries with the same uHeroID are written as separate
        /// records, since nothing here merges or checks them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.OneHeroInfo> _stHeros = new global::System.Collections.Generic.List<GameProtocol.OneHeroInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"stHeros", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneHeroInfo> stHeros
        {
            get { return _stHeros; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Per-hero entry in HeroFormGame.stHeroFormInfos, pairing a hero index with two unpacked int
    /// lists.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"OneHeroFormGame")]
    public class OneHeroFormGame : ProtoBuf.IExtensible
    {
        private int _iHeroIndex;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iHeroIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex; }
            set { _iHeroIndex = value; }
        }
        /// <summary>
        /// Same shape as OneHeroInfo.iEquipSlot but at tag 2. Tag numbers are scoped to each
        /// message, so the two never collide.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iEquipSlot = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(2, Name = @"iEquipSlot", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iEquipSlot
        {
            get { return _iEquipSlot; }
        }

        /// <summary>
        /// Tag 3, written element by element with key 0x18. It fills independently of iEquipSlot
        /// when read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iPosySlot = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(3, Name = @"iPosySlot", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iPosySlot
        {
            get { return _iPosySlot; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Holds one repeated int. HeroFormGame keeps lists of these at tags 4 and 5, giving a list of
    /// int lists on the wire.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"AttackFormGame")]
    public class AttackFormGame : ProtoBuf.IExtensible
    {
		private readonly global::System.Collections.Generic.List<int> _iAttackFormIndex = new global::System.Collections.Generic.List<int>();
	    /// <summary>
	    /// Unpacked repeated tag 1: the list [2, 3] is written as 0x08 0x02 0x08 0x03.
	    /// </summary>
	    [ProtoBuf.ProtoMember(1, Name = @"iAttackFormIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> iAttackFormIndex
		{
			get { return _iAttackFormIndex; }
		}

		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
    /// <summary>
    /// Form data held by HERODBINFO.stForms. It combines two flat int lists with lists of nested
    /// per-hero and per-form messages.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"HeroFormGame")]
    public class HeroFormGame : ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _iFormIndex = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(1, Name = @"iFormIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iFormIndex
        {
            get { return _iFormIndex; }
        }

        private readonly global::System.Collections.Generic.List<GameProtocol.OneHeroFormGame> _stHeroFormInfos = new global::System.Collections.Generic.List<GameProtocol.OneHeroFormGame>();
        [ProtoBuf.ProtoMember(2, Name = @"stHeroFormInfos", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneHeroFormGame> stHeroFormInfos
        {
            get { return _stHeroFormInfos; }
        }

        /// <summary>
        /// A flat list at tag 3 of this message. It is serialized apart from the iAttackFormIndex
        /// lists nested inside the stAttackForms entries, and reading one never fills the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iAttackFormIndex = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(3, Name = @"iAttackFormIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iAttackFormIndex
        {
            get { return _iAttackFormIndex; }
        }

        /// <summary>
        /// Each AttackFormGame becomes its own length-delimited tag-4 record (key 0x22). An entry
        /// with an empty list is still written, as 0x22 0x00.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.AttackFormGame> _stAttackForms = new global::System.Collections.Generic.List<GameProtocol.AttackFormGame>();
        [ProtoBuf.ProtoMember(4, Name = @"stAttackForms", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.AttackFormGame> stAttackForms
        {
            get { return _stAttackForms; }
        }

        /// <summary>
        /// Reuses the AttackFormGame type at tag 5, so these entries share a layout with
        /// stAttackForms and only the tag number separates them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.AttackFormGame> _stDefForms = new global::System.Collections.Generic.List<GameProtocol.AttackFormGame>();
        [ProtoBuf.ProtoMember(5, Name = @"stDefForms", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.AttackFormGame> stDefForms
        {
            get { return _stDefForms; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Top-level record tying the hero list and form data together with int scalars and eight
    /// repeated int lists.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"HERODBINFO")]
    public class HERODBINFO : ProtoBuf.IExtensible
    {
        private GameProtocol.AllHeroInfo _stAllHeros;
        /// <summary>
        /// Nested message with DefaultValue null: a null reference writes nothing, and after a read
        /// it stays null unless tag 1 was present. If the target already holds an AllHeroInfo,
        /// protobuf-net reads into that instance, so its stHeros list grows rather than being
        /// reset.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stAllHeros", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.AllHeroInfo stAllHeros
        {
            get { return _stAllHeros; }
            set { _stAllHeros = value; }
        }
        private GameProtocol.HeroFormGame _stForms;
        /// <summary>
        /// Same null and merge handling as stAllHeros, at tag 2.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stForms", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.HeroFormGame stForms
        {
            get { return _stForms; }
            set { _stForms = value; }
        }
        private int _m_iFreeMetalTime;
        /// <summary>
        /// Plain varint int, omitted when 0.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_iFreeMetalTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int m_iFreeMetalTime
        {
            get { return _m_iFreeMetalTime; }
            set { _m_iFreeMetalTime = value; }
        }
        private int _m_iFreeDiamondTime;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_iFreeDiamondTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int m_iFreeDiamondTime
        {
            get { return _m_iFreeDiamondTime; }
            set { _m_iFreeDiamondTime = value; }
        }
        /// <summary>
        /// Tags 5 to 8 and 10 to 13 are eight separate repeated int lists with identical handling.
        /// Each is get-only, appended to on read, and written with one key per element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _stCashPurpleHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(5, Name = @"stCashPurpleHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stCashPurpleHeroRecord
        {
            get { return _stCashPurpleHeroRecord; }
        }

        private readonly global::System.Collections.Generic.List<int> _stMetalPurpleHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(6, Name = @"stMetalPurpleHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stMetalPurpleHeroRecord
        {
            get { return _stMetalPurpleHeroRecord; }
        }

        private readonly global::System.Collections.Generic.List<int> _stArchExtractHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(7, Name = @"stArchExtractHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stArchExtractHeroRecord
        {
            get { return _stArchExtractHeroRecord; }
        }

        private readonly global::System.Collections.Generic.List<int> _stArchExtractEquipRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(8, Name = @"stArchExtractEquipRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stArchExtractEquipRecord
        {
            get { return _stArchExtractEquipRecord; }
        }

        private int _m_iDailyFMExtTimes;
        /// <summary>
        /// A scalar at tag 9, placed between list tags. Field order in the class does not affect
        /// decoding, because protobuf-net matches members by tag number.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_iDailyFMExtTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int m_iDailyFMExtTimes
        {
            get { return _m_iDailyFMExtTimes; }
            set { _m_iDailyFMExtTimes = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _stCashHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(10, Name = @"stCashHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stCashHeroRecord
        {
            get { return _stCashHeroRecord; }
        }

        private readonly global::System.Collections.Generic.List<int> _stMetalHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(11, Name = @"stMetalHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stMetalHeroRecord
        {
            get { return _stMetalHeroRecord; }
        }

        private readonly global::System.Collections.Generic.List<int> _stScrollPurpleHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(12, Name = @"stScrollPurpleHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stScrollPurpleHeroRecord
        {
            get { return _stScrollPurpleHeroRecord; }
        }

        private readonly global::System.Collections.Generic.List<int> _stScrollHeroRecord = new global::System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(13, Name = @"stScrollHeroRecord", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stScrollHeroRecord
        {
            get { return _stScrollHeroRecord; }
        }

        /// <summary>
        /// Because the top-level record also keeps unknown tags, fields written under tags not
        /// declared anywhere in this record survive loading and saving through this contract.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
