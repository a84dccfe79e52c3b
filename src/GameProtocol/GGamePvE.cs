/*
 * Declares protobuf-net message contracts that hold no logic, only fields. They cover fight-finish
 * and monster-kill results, drop lists, resource-change notices, equipment upgrade and equip
 * requests, hero hiring and fight-formation setup. protobuf-net matches data by the ProtoMember
 * tag numbers and each field's DataFormat, not by the C# property names, so changing a tag or
 * format changes the bytes other readers expect. Larger messages nest the smaller ones:
 * Zone_KillMonster_Request holds a KilledMonsterInfo, whose list holds OneKilledInfo entries.
 * Every class keeps an IExtension object, so fields whose tags it does not map survive a
 * read-then-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// One drop entry: three scalar fields at tags 1 to 3, nested messages at tags 5 to 7 and a
    /// uint at tag 8. Tag 4 is not mapped, so tag-4 data that arrives is kept in the extension
    /// object rather than lost.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SingleDropInfo")]
    public class SingleDropInfo : IExtensible
    {
        private int _iDropType;
        /// <summary>
        /// With IsRequired false and DefaultValue 0, protobuf-net writes nothing when iDropType is
        /// 0. A reader therefore gets 0 whether the sender set 0 or never touched the field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"iDropType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iDropType
        {
            get { return _iDropType; }
            set { _iDropType = value; }
        }
        private int _iDropID;
        [ProtoMember(2, IsRequired = false, Name = @"iDropID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iDropID
        {
            get { return _iDropID; }
            set { _iDropID = value; }
        }
        private int _iDropAmt;
        /// <summary>
        /// TwosComplement is a plain varint, not zigzag. For example, 300 encodes as tag byte 0x18
        /// ((3 &lt;&lt; 3) | 0) followed by 0xAC 0x02, while -1 takes ten varint bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"iDropAmt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iDropAmt
        {
            get { return _iDropAmt; }
            set { _iDropAmt = value; }
        }
        private TeamRewardInfo _TeamInfo;
        /// <summary>
        /// A nested message is length-delimited, so its tag byte is 0x2A ((5 &lt;&lt; 3) | 2). A
        /// null value is skipped on write and stays null after a read that lacks tag 5, so readers
        /// must null-check TeamInfo.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"TeamInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TeamRewardInfo TeamInfo
        {
            get { return _TeamInfo; }
            set { _TeamInfo = value; }
        }
        private AllHeroRewardInfo _stHeroRewardInfo;
        [ProtoMember(6, IsRequired = false, Name = @"stHeroRewardInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AllHeroRewardInfo stHeroRewardInfo
        {
            get { return _stHeroRewardInfo; }
            set { _stHeroRewardInfo = value; }
        }
        /// <summary>
        /// OneHeroInfo is also the type of Zone_HeroEmploy_Response.stHeroInfo, so the same nested
        /// layout can be handled the same way in both messages.
        /// </summary>
        private OneHeroInfo _stHeroInfo;
        [ProtoMember(7, IsRequired = false, Name = @"stHeroInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OneHeroInfo stHeroInfo
        {
            get { return _stHeroInfo; }
            set { _stHeroInfo = value; }
        }
        private uint _iGetTime;
        /// <summary>
        /// As a uint varint, values take one to five bytes; for example, 4,000,000,000 needs five
        /// bytes, and 0 is not written at all.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"iGetTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint iGetTime
        {
            get { return _iGetTime; }
            set { _iGetTime = value; }
        }
        /// <summary>
        /// Starts as null. Extensible.GetExtensionObject creates it only when createIfMissing is
        /// true, and it then stores the raw bytes of unmapped fields for re-serialization.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it does not appear on the public surface of the class;
        /// protobuf-net reaches it through the IExtensible interface.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a repeated SingleDropInfo so a list of drops can travel as one message or as a nested
    /// field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"DropInfoList")]
    public class DropInfoList : IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter, so it is never null. Deserializing into an
        /// existing instance appends the decoded items to whatever the list already holds.
        /// </summary>
        private readonly List<SingleDropInfo> _stSingleDropInfo = new List<SingleDropInfo>();
        /// <summary>
        /// The field is not packed: each element is its own length-delimited record starting with
        /// tag byte 0x0A, and an empty list writes no bytes.
        /// </summary>
        [ProtoMember(1, Name = @"stSingleDropInfo", DataFormat = DataFormat.Default)]
        public List<SingleDropInfo> stSingleDropInfo
        {
            get { return _stSingleDropInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs two unsigned ids. Zone_KillMonster_Request declares fields with similar names as int
    /// at the same tags 1 and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NewCrossInfo")]
    public class NewCrossInfo : IExtensible
    {
        private uint _uPinstanceID;
        /// <summary>
        /// For values from 0 to int.MaxValue, a uint and an int varint produce identical bytes; for
        /// example, 150 encodes as 0x96 0x01 either way. A value above int.MaxValue written here
        /// would read back as a negative number through an int field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"uPinstanceID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint uPinstanceID
        {
            get { return _uPinstanceID; }
            set { _uPinstanceID = value; }
        }
        private uint _uCrossID;
        [ProtoMember(2, IsRequired = false, Name = @"uCrossID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint uCrossID
        {
            get { return _uCrossID; }
            set { _uCrossID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// List wrapper for NewCrossInfo entries. Zone_PveFinFight_Response carries it at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"NewCrossGrpInfo")]
    public class NewCrossGrpInfo : IExtensible
    {
        private readonly List<NewCrossInfo> _stNewCross = new List<NewCrossInfo>();
        [ProtoMember(1, Name = @"stNewCross", DataFormat = DataFormat.Default)]
        public List<NewCrossInfo> stNewCross
        {
            get { return _stNewCross; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three optional scalars about one id. Since defaults are skipped, an update with iPinPveStars
    /// 0 and bPinPassed false is sent as iPinId alone.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PinInfoUpdate")]
    public class PinInfoUpdate : IExtensible
    {
        private int _iPinId;
        [ProtoMember(1, IsRequired = false, Name = @"iPinId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iPinId
        {
            get { return _iPinId; }
            set { _iPinId = value; }
        }
        private int _iPinPveStars;
        [ProtoMember(2, IsRequired = false, Name = @"iPinPveStars", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iPinPveStars
        {
            get { return _iPinPveStars; }
            set { _iPinPveStars = value; }
        }
        private bool _bPinPassed;
        /// <summary>
        /// A bool under DataFormat.Default is a varint 0 or 1. True becomes tag byte 0x18 followed
        /// by 0x01, and false is omitted.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"bPinPassed", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bPinPassed
        {
            get { return _bPinPassed; }
            set { _bPinPassed = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Result message with a scalar at tag 1, a scalar at tag 6 and six optional nested sections at
    /// tags 2 to 5, 7 and 8. Any section can be null, and each must be checked separately.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_PveFinFight_Response")]
    public class Zone_PveFinFight_Response : IExtensible
    {
        private int _iResult;
        /// <summary>
        /// Because 0 is the default and is never written, an empty byte payload decodes to iResult
        /// 0 with every nested section null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private PveReward _stRewards;
        [ProtoMember(2, IsRequired = false, Name = @"stRewards", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PveReward stRewards
        {
            get { return _stRewards; }
            set { _stRewards = value; }
        }
        private NewCrossGrpInfo _stNewCrossGrp;
        [ProtoMember(3, IsRequired = false, Name = @"stNewCrossGrp", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public NewCrossGrpInfo stNewCrossGrp
        {
            get { return _stNewCrossGrp; }
            set { _stNewCrossGrp = value; }
        }
        private PVEFightCount _FightCount;
        [ProtoMember(4, IsRequired = false, Name = @"FightCount", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PVEFightCount FightCount
        {
            get { return _FightCount; }
            set { _FightCount = value; }
        }
        private PinInfoUpdate _stPinInfoUpdate;
        [ProtoMember(5, IsRequired = false, Name = @"stPinInfoUpdate", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PinInfoUpdate stPinInfoUpdate
        {
            get { return _stPinInfoUpdate; }
            set { _stPinInfoUpdate = value; }
        }
        private int _iCurLayer;
        /// <summary>
        /// A scalar placed between message-typed tags. protobuf-net writes members in tag order
        /// regardless of type, so the tag byte 0x30 comes after stPinInfoUpdate's and before
        /// stSpecialLayer's.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"iCurLayer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCurLayer
        {
            get { return _iCurLayer; }
            set { _iCurLayer = value; }
        }
        private SpecialLayerArray _stSpecialLayer;
        [ProtoMember(7, IsRequired = false, Name = @"stSpecialLayer", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SpecialLayerArray stSpecialLayer
        {
            get { return _stSpecialLayer; }
            set { _stSpecialLayer = value; }
        }
        private TowerAward _stAwardList;
        /// <summary>
        /// Tags 1 to 8 are all in use here. A new member needs an unused number, because a reused
        /// tag would make older readers decode the new data as the old type.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"stAwardList", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public TowerAward stAwardList
        {
            get { return _stAwardList; }
            set { _stAwardList = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds an index and an id side by side, so two entries with the same iMonsterID can still
    /// differ by iMonsterIndex. OneKillReward also declares an iMonsterIndex at tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OneKilledInfo")]
    public class OneKilledInfo : IExtensible
    {
        private int _iMonsterIndex;
        [ProtoMember(1, IsRequired = false, Name = @"iMonsterIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMonsterIndex
        {
            get { return _iMonsterIndex; }
            set { _iMonsterIndex = value; }
        }

        private int _iMonsterID;
        [ProtoMember(2, IsRequired = false, Name = @"iMonsterID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMonsterID
        {
            get { return _iMonsterID; }
            set { _iMonsterID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// List wrapper for OneKilledInfo entries, nested in Zone_KillMonster_Request at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"KilledMonsterInfo")]
    public class KilledMonsterInfo : IExtensible
    {
        /// <summary>
        /// Duplicates and order are kept as sent; protobuf-net neither sorts nor de-duplicates
        /// repeated fields.
        /// </summary>
        private readonly List<OneKilledInfo> _stKilledInfos = new List<OneKilledInfo>();
        [ProtoMember(1, Name = @"stKilledInfos", DataFormat = DataFormat.Default)]
        public List<OneKilledInfo> stKilledInfos
        {
            get { return _stKilledInfos; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request made of two int ids and an optional KilledMonsterInfo.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_KillMonster_Request")]
    public class Zone_KillMonster_Request : IExtensible
    {
        private int _iPinstanceID;
        [ProtoMember(1, IsRequired = false, Name = @"iPinstanceID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iPinstanceID
        {
            get { return _iPinstanceID; }
            set { _iPinstanceID = value; }
        }

        private int _iCrossID;
        [ProtoMember(2, IsRequired = false, Name = @"iCrossID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossID
        {
            get { return _iCrossID; }
            set { _iCrossID = value; }
        }
        private KilledMonsterInfo _stMonsters;
        /// <summary>
        /// Null means tag 3 is absent. An instance whose list is empty is still written, as 0x1A
        /// 0x00, and the receiver then gets a non-null KilledMonsterInfo with zero entries.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"stMonsters", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public KilledMonsterInfo stMonsters
        {
            get { return _stMonsters; }
            set { _stMonsters = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four int fields tied to iMonsterIndex. An entry with iItemNum 0 carries no tag-4 bytes, and
    /// a reader sees 0 either way.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OneKillReward")]
    public class OneKillReward : IExtensible
    {
        private int _iMonsterIndex;
        [ProtoMember(1, IsRequired = false, Name = @"iMonsterIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMonsterIndex
        {
            get { return _iMonsterIndex; }
            set { _iMonsterIndex = value; }
        }

        private int _iItemID;
        [ProtoMember(2, IsRequired = false, Name = @"iItemID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iItemID
        {
            get { return _iItemID; }
            set { _iItemID = value; }
        }

        private int _iItemType;
        [ProtoMember(3, IsRequired = false, Name = @"iItemType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iItemType
        {
            get { return _iItemType; }
            set { _iItemType = value; }
        }

        private int _iItemNum;
        [ProtoMember(4, IsRequired = false, Name = @"iItemNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// List wrapper for OneKillReward entries, nested in Zone_KillMonster_Response at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"KilledReward")]
    public class KilledReward : IExtensible
    {
        private readonly List<OneKillReward> _stOneReward = new List<OneKillReward>();
        [ProtoMember(1, Name = @"stOneReward", DataFormat = DataFormat.Default)]
        public List<OneKillReward> stOneReward
        {
            get { return _stOneReward; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response pairing an int result with an optional KilledReward. A null stRewards and an empty
    /// one produce different bytes, as described for stMonsters above.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_KillMonster_Response")]
    public class Zone_KillMonster_Response : IExtensible
    {

        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private KilledReward _stRewards;
        [ProtoMember(2, IsRequired = false, Name = @"stRewards", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public KilledReward stRewards
        {
            get { return _stRewards; }
            set { _stRewards = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two int fields. When either is 0, it is omitted from the payload and reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_ResourceChange_Notify")]
    public class Zone_ResourceChange_Notify : IExtensible
    {
        private int _iResType;
        [ProtoMember(1, IsRequired = false, Name = @"iResType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResType
        {
            get { return _iResType; }
            set { _iResType = value; }
        }
        private int _iNewResNum;
        [ProtoMember(2, IsRequired = false, Name = @"iNewResNum", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iNewResNum
        {
            get { return _iNewResNum; }
            set { _iNewResNum = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with one int slot and a repeated int list of slots.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_UpgradeEquip_Request")]
    public class Zone_UpgradeEquip_Request : IExtensible
    {
        private int _iEquipSlot;
        [ProtoMember(1, IsRequired = false, Name = @"iEquipSlot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iEquipSlot
        {
            get { return _iEquipSlot; }
            set { _iEquipSlot = value; }
        }
        private readonly List<int> _iMaterialSlot = new List<int>();
        /// <summary>
        /// Not packed, so each int has its own tag byte 0x10. For example, slots [3, 7] encode as
        /// 0x10 0x03 0x10 0x07, and a repeated value such as [3, 3] is kept twice.
        /// </summary>
        [ProtoMember(2, Name = @"iMaterialSlot", DataFormat = DataFormat.TwosComplement)]
        public List<int> iMaterialSlot
        {
            get { return _iMaterialSlot; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response's iMaterialSlot sits at tag 3, not tag 2 as in the request. Tag numbers are
    /// scoped to each message, so the matching property names do not line up on the wire, and
    /// copying between the two must go through the properties.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_UpgradeEquip_Response")]
    public class Zone_UpgradeEquip_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iNewEquipID;
        [ProtoMember(2, IsRequired = false, Name = @"iNewEquipID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iNewEquipID
        {
            get { return _iNewEquipID; }
            set { _iNewEquipID = value; }
        }
        private readonly List<int> _iMaterialSlot = new List<int>();
        /// <summary>
        /// Here [3, 7] encodes as 0x18 0x03 0x18 0x07, because of the tag-3 field number.
        /// </summary>
        [ProtoMember(3, Name = @"iMaterialSlot", DataFormat = DataFormat.TwosComplement)]
        public List<int> iMaterialSlot
        {
            get { return _iMaterialSlot; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One operation given as two int fields. Both being 0 yields an empty nested record of length
    /// zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OneEquipOpera")]
    public class OneEquipOpera : IExtensible
    {
        private int _iEquipType;
        [ProtoMember(1, IsRequired = false, Name = @"iEquipType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iEquipType
        {
            get { return _iEquipType; }
            set { _iEquipType = value; }
        }
        private int _iEquipSlot;
        [ProtoMember(2, IsRequired = false, Name = @"iEquipSlot", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iEquipSlot
        {
            get { return _iEquipSlot; }
            set { _iEquipSlot = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups a list of OneEquipOpera under one iFormIdx. Zone_HeroEquip_Request carries one of
    /// these, while the response carries a list.
    /// </summary>
    [Serializable, ProtoContract(Name = @"HeroEquipOpera")]
    public class HeroEquipOpera : IExtensible
    {
        private int _iFormIdx;
        [ProtoMember(1, IsRequired = false, Name = @"iFormIdx", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iFormIdx
        {
            get { return _iFormIdx; }
            set { _iFormIdx = value; }
        }
        /// <summary>
        /// Read-only and never null like the other list members. Appending to it is the only way to
        /// populate operations before serializing.
        /// </summary>
        private readonly List<OneEquipOpera> _stOperas = new List<OneEquipOpera>();
        [ProtoMember(2, Name = @"stOperas", DataFormat = DataFormat.Default)]
        public List<OneEquipOpera> stOperas
        {
            get { return _stOperas; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single HeroEquipOpera at tag 1. With stReq null and no other members, the serialized
    /// request is zero bytes long.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_HeroEquip_Request")]
    public class Zone_HeroEquip_Request : IExtensible
    {
        private HeroEquipOpera _stReq;
        [ProtoMember(1, IsRequired = false, Name = @"stReq", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public HeroEquipOpera stReq
        {
            get { return _stReq; }
            set { _stReq = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"Zone_HeroEquip_Response")]
    public class Zone_HeroEquip_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private readonly List<HeroEquipOpera> _stResp = new List<HeroEquipOpera>();
        /// <summary>
        /// Repeated message field: each HeroEquipOpera is written as its own 0x12-tagged record, in
        /// list order.
        /// </summary>
        [ProtoMember(2, Name = @"stResp", DataFormat = DataFormat.Default)]
        public List<HeroEquipOpera> stResp
        {
            get { return _stResp; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single int field. An iHeroID of 0 produces an empty payload that decodes back to 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_HeroEmploy_Request")]
    public class Zone_HeroEmploy_Request : IExtensible
    {
        private int _iHeroID;
        [ProtoMember(1, IsRequired = false, Name = @"iHeroID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHeroID
        {
            get { return _iHeroID; }
            set { _iHeroID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response with an int result and an optional OneHeroInfo. stHeroInfo decodes as null when tag
    /// 2 is absent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_HeroEmploy_Response")]
    public class Zone_HeroEmploy_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private OneHeroInfo _stHeroInfo;
        [ProtoMember(2, IsRequired = false, Name = @"stHeroInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OneHeroInfo stHeroInfo
        {
            get { return _stHeroInfo; }
            set { _stHeroInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Single optional HeroFormGame at tag 1. As with Zone_HeroEquip_Request, a null stForm
    /// serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"Zone_SetFightForm_Request")]
    public class Zone_SetFightForm_Request : IExtensible
    {
        private HeroFormGame _stForm;
        [ProtoMember(1, IsRequired = false, Name = @"stForm", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public HeroFormGame stForm
        {
            get { return _stForm; }
            set { _stForm = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
