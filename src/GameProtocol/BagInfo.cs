/*
 * Defines protobuf-net message contracts for a player's item storage. ITEMDBINFO is the root: it
 * holds a slot count, a buy counter and three repeated lists of ItemInfo, BAGINFO and
 * ItemDailyUsedInfo entries. Serializing the root walks each list and writes every element as a
 * nested length-delimited message under that list's tag. Every class keeps an extension object
 * through IExtensible, so fields with tags it does not declare survive a read-then-write round
 * trip. None of the members carry logic; all behaviour comes from the attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{

    /// <summary>
    /// 背包信息
    /// </summary>
    [Serializable, ProtoContract(Name = @"BAGINFO")]
    public class BAGINFO : IExtensible
    {
        private int _iBagType;
        private int _iMaxCapacity;
        private int _iBuyTimes;
        private IExtension extensionObject;

        /// <summary>
        /// Tag 1, varint. IsRequired is false and the default is 0, so protobuf-net skips the field
        /// when it is 0, and a reader cannot tell an absent field from a zero.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"iBagType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iBagType
        {
            get { return _iBagType; }
            set { _iBagType = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iMaxCapacity", DataFormat = DataFormat.TwosComplement)]
        public int iMaxCapacity
        {
            get { return _iMaxCapacity; }
            set { _iMaxCapacity = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int iBuyTimes
        {
            get { return _iBuyTimes; }
            set { _iBuyTimes = value; }
        }


        /// <summary>
        /// Hands protobuf-net the storage for unknown fields. The helper creates it lazily, and
        /// only when createIfMissing is true, so messages without unknown fields never allocate it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }




    [Serializable, ProtoContract(Name = @"ItemDailyUsedInfo")]
    public class ItemDailyUsedInfo : IExtensible
    {
        private int _iItemId;
        private int _iCount;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"iItemId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iItemId
        {
            get { return _iItemId; }
            set { _iItemId = value; }
        }

        /// <summary>
        /// Example: iCount = 300 is written as key 0x10 (tag 2, wire type 0) followed by the varint
        /// bytes 0xAC 0x02, three bytes in all. iCount = 0 writes nothing.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iCount", DataFormat = DataFormat.TwosComplement)]
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// 玩家物品
    /// </summary>
    [Serializable, ProtoContract(Name = @"ITEMDBINFO")]
    public class ITEMDBINFO : IExtensible
    {
        private int _iItemSlotNum;
        /// <summary>
        /// Readonly and created up front, so stItems is never null. protobuf-net fills it through
        /// the getter by adding elements, so deserializing into an instance that already holds
        /// items appends to them rather than replacing them.
        /// </summary>
        private readonly List<ItemInfo> _stItems = new List<ItemInfo>();

        private int _iBuyTimes;
        private readonly List<BAGINFO> _stBags = new List<BAGINFO>();

        private readonly List<ItemDailyUsedInfo> _stItemDailyRecords = new List<ItemDailyUsedInfo>();

        private IExtension extensionObject;


        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iItemSlotNum", DataFormat = DataFormat.TwosComplement)]
        public int iItemSlotNum
        {
            get { return _iItemSlotNum; }
            set { _iItemSlotNum = value; }
        }

        [ProtoMember(2, Name = @"stItems", DataFormat = DataFormat.Default)]
        public List<ItemInfo> stItems
        {
            get { return _stItems; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iBuyTimes", DataFormat = DataFormat.TwosComplement)]
        public int iBuyTimes
        {
            get { return _iBuyTimes; }
            set { _iBuyTimes = value; }
        }

        [ProtoMember(4, Name = @"stBags", DataFormat = DataFormat.Default)]
        public List<BAGINFO> stBags
        {
            get { return _stBags; }
        }

        [ProtoMember(5, Name = @"stItemDailyRecords", DataFormat = DataFormat.Default)]
        public List<ItemDailyUsedInfo> stItemDailyRecords
        {
            get { return _stItemDailyRecords; }
        }



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
