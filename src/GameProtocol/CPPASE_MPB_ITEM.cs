/*
 * Defines protobuf-net contracts for an inventory item. ItemInfo carries an ID, a type, a count,
 * two uint scalars and an ItemDetail. ItemDetail's EquipDetail and PropDetail references are
 * independent, so both, one or neither may be set. EquipDetail nests an EQUIPSTRENGTHEN record and
 * an EQUIPREFINE whose two lists hold EQUIPATTACHATTR type/value pairs. As with the hero
 * contracts, members are matched by tag number, scalar defaults are omitted on write, get-only
 * lists are appended to on read, and each class keeps unknown tags in its extension object.
 */
namespace GameProtocol
{
    /// <summary>
    /// Three int scalars at tags 1 to 3, reached through EquipDetail.stEquipStrengthen. Its iLevel
    /// and iExp are distinct from EquipDetail's fields of the same names because they live in a
    /// different message.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"EQUIPSTRENGTHEN")]
    public class EQUIPSTRENGTHEN : ProtoBuf.IExtensible
    {
        private int _iLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }
        private int _iCostGoldAmt;
        /// <summary>
        /// Written as a varint: 1000 becomes 0xE8 0x07 after the 0x10 key, and 0 is omitted
        /// entirely.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iCostGoldAmt", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iCostGoldAmt
        {
            get { return _iCostGoldAmt; }
            set { _iCostGoldAmt = value; }
        }
        private int _iExp;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iExp", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iExp
        {
            get { return _iExp; }
            set { _iExp = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// A type/value pair of ints. Serialization carries both as raw numbers and applies no mapping
    /// to iAttrType.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"EQUIPATTACHATTR")]
    public class EQUIPATTACHATTR : ProtoBuf.IExtensible
    {
        private int _iAttrType;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iAttrType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttrType
        {
            get { return _iAttrType; }
            set { _iAttrType = value; }
        }
        private int _iAttrValue;
        /// <summary>
        /// Zero is omitted, so type 5 with value 0 arrives as 0x08 0x05 alone and still reads back
        /// as the same pair.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iAttrValue", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttrValue
        {
            get { return _iAttrValue; }
            set { _iAttrValue = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"EQUIPREFINE")]
    public class EQUIPREFINE : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each pair is a length-delimited sub-message: type 5 with value 10 becomes 0x0A 0x04 0x08
        /// 0x05 0x10 0x0A inside this tag-1 list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.EQUIPATTACHATTR> _stEquipAttr = new global::System.Collections.Generic.List<GameProtocol.EQUIPATTACHATTR>();
        [ProtoBuf.ProtoMember(1, Name = @"stEquipAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.EQUIPATTACHATTR> stEquipAttr
        {
            get { return _stEquipAttr; }
        }

        /// <summary>
        /// Filled only from tag-2 entries (key 0x12). Reading never moves entries between this list
        /// and stEquipAttr, and both lists append on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.EQUIPATTACHATTR> _stTmpEquipAttr = new global::System.Collections.Generic.List<GameProtocol.EQUIPATTACHATTR>();
        [ProtoBuf.ProtoMember(2, Name = @"stTmpEquipAttr", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.EQUIPATTACHATTR> stTmpEquipAttr
        {
            get { return _stTmpEquipAttr; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Equipment state reached through ItemDetail.stEquipDetail. Of its ten tags, 5 and 6 are
    /// nested messages and the other eight are int scalars.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipDetail")]
    public class EquipDetail : ProtoBuf.IExtensible
    {
        private int _iLevel;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }
        private int _iExp;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iExp", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iExp
        {
            get { return _iExp; }
            set { _iExp = value; }
        }

        private int _iSaturation;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iSaturation", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iSaturation
        {
            get { return _iSaturation; }
            set { _iSaturation = value; }
        }
        private int _iEquipHeroIdx_W;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iEquipHeroIdx_W", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iEquipHeroIdx_W
        {
            get { return _iEquipHeroIdx_W; }
            set { _iEquipHeroIdx_W = value; }
        }
        private GameProtocol.EQUIPSTRENGTHEN _stEquipStrengthen;
        /// <summary>
        /// A null reference writes nothing. A non-null EQUIPSTRENGTHEN whose three fields are all 0
        /// is still written, as 0x2A 0x00, because only the reference is compared against the null
        /// default.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stEquipStrengthen", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.EQUIPSTRENGTHEN stEquipStrengthen
        {
            get { return _stEquipStrengthen; }
            set { _stEquipStrengthen = value; }
        }
        private GameProtocol.EQUIPREFINE _stEquipRefine;
        /// <summary>
        /// Tag 6 uses key 0x32. If the target already holds an EQUIPREFINE, reading merges into it,
        /// so its lists append.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stEquipRefine", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.EQUIPREFINE stEquipRefine
        {
            get { return _stEquipRefine; }
            set { _stEquipRefine = value; }
        }
        private int _iRefineStage;
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iRefineStage", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRefineStage
        {
            get { return _iRefineStage; }
            set { _iRefineStage = value; }
        }
        private int _iEquipSubType;
        [ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iEquipSubType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iEquipSubType
        {
            get { return _iEquipSubType; }
            set { _iEquipSubType = value; }
        }
        private int _iEquipFormIdx;
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iEquipFormIdx", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iEquipFormIdx
        {
            get { return _iEquipFormIdx; }
            set { _iEquipFormIdx = value; }
        }
        private int _iRefineLevel;
        /// <summary>
        /// Tag 10 still fits a one-byte key (0x50), as every tag up to 15 does.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iRefineLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iRefineLevel
        {
            get { return _iRefineLevel; }
            set { _iRefineLevel = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Has no members, so an instance serializes to zero bytes, and any fields it receives go into
    /// the extension object.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PropDetail")]
    public class PropDetail : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ItemDetail")]
    public class ItemDetail : ProtoBuf.IExtensible
    {
        private GameProtocol.EquipDetail _stEquipDetail;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stEquipDetail", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.EquipDetail stEquipDetail
        {
            get { return _stEquipDetail; }
            set { _stEquipDetail = value; }
        }
        private GameProtocol.PropDetail _stPropDetail;
        /// <summary>
        /// Even an empty PropDetail marks its presence. A non-null reference writes 0x12 0x00 while
        /// null writes nothing, so after a read, whether stPropDetail is null tells the two cases
        /// apart.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stPropDetail", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.PropDetail stPropDetail
        {
            get { return _stPropDetail; }
            set { _stPropDetail = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Inventory entry combining scalar fields with an optional nested ItemDetail.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ItemInfo")]
    public class ItemInfo : ProtoBuf.IExtensible
    {
        private int _iItemID;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iItemID", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemID
        {
            get { return _iItemID; }
            set { _iItemID = value; }
        }
        private GameProtocol.enItemType _eType;
        /// <summary>
        /// The DefaultValue names EN_ITEM_TYPE_INVALID, so a value equal to that member is not
        /// written. When tag 2 is absent, the field keeps what the instance already holds, which
        /// for a newly constructed object is the enum's zero value.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"eType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(GameProtocol.enItemType.EN_ITEM_TYPE_INVALID)]
        public GameProtocol.enItemType eType
        {
            get { return _eType; }
            set { _eType = value; }
        }
        private int _iItemNum;
        /// <summary>
        /// A count of 0 is omitted and reads back as 0. A negative count would cost ten bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iItemNum", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private GameProtocol.ItemDetail _stDetail;
        /// <summary>
        /// Optional nested message at tag 4. It is read into an existing ItemDetail when one is
        /// already set, otherwise created only if the tag is present.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stDetail", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.ItemDetail stDetail
        {
            get { return _stDetail; }
            set { _stDetail = value; }
        }

		private uint _iGetTime;
		/// <summary>
		/// Declared uint, so it spans 0 to 4294967295 and needs up to five varint bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iGetTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iGetTime
        {
            get { return _iGetTime; }
            set { _iGetTime = value; }
        }
	
		private uint _iSlot;
		/// <summary>
		/// Also uint. Because 0 is omitted, slot 0 and a missing slot read back identically.
		/// </summary>
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iSlot", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iSlot
        {
            get { return _iSlot; }
            set { _iSlot = value; }
        }
        /// <summary>
        /// Keeps tags this contract does not declare, so they are written out again alongside
        /// ItemInfo's own fields.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
