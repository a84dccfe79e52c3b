/*
 * Defines protobuf-net contracts that turn request, response and notify messages into
 * protocol-buffer bytes and back. Each class keeps its values in private fields behind plain
 * properties, and the ProtoMember attributes give every property a fixed tag, wire format and
 * default. Messages nest: SellSingleItem entries sit in the list inside SellItemInfo, which both
 * sell messages carry, while RepEquipInfo and RepPropsInfo rows fill the lists of the two notify
 * messages. No class validates or transforms its values, so serialization behaviour comes entirely
 * from the attributes, and tags and formats must match the encoder on the other side. Every class
 * implements IExtensible, so fields with unknown tags read from the wire are kept and written back
 * instead of being dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_SetFightForm_Response")]
        public partial class Zone_SetFightForm_Response : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Backing field for tag 1. It starts at 0, and because the DefaultValue attribute also
            /// says 0, protobuf-net leaves the field off the wire when it is 0. A receiver that
            /// finds no tag 1 also reads 0, so an explicit 0 and an absent result look the same.
            /// </summary>
            private int _iResult;
            /// <summary>
            /// TwosComplement writes the int as a plain varint. For example, 150 becomes tag byte
            /// 0x08 (field 1, varint wire type) followed by 0x96 0x01. Any negative value is
            /// sign-extended to 64 bits and always takes ten payload bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            /// <summary>
            /// Starts null. A null form writes nothing for tag 2, and a decoded message with no tag
            /// 2 leaves this null, so readers must check for null before using it.
            /// </summary>
            private HeroFormGame _stForm = null;
            /// <summary>
            /// The Default format on this reference-typed member makes tag 2 a length-delimited
            /// entry, with tag byte 0x12, whose body is the nested value's own serialized fields.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stForm", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public HeroFormGame stForm
            {
                get { return _stForm; }
                set { _stForm = value; }
            }
            /// <summary>
            /// Created on demand to hold fields whose tags this class does not declare. This lets
            /// extra fields from a sender survive a read and be written out again on
            /// re-serialization.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            /// <summary>
            /// Delegates to protobuf-net, passing the field by ref so the helper can store a newly
            /// created extension object in this instance. A new store is created only when
            /// createIfMissing is true; otherwise the current value, possibly null, comes back.
            /// </summary>
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SellSingleItem")]
        public partial class SellSingleItem : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Signed slot number under tag 1. Slot 0 equals the default, so it is never written,
            /// yet it still decodes as 0 on the receiving side.
            /// </summary>
            private int _iItemSlot;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemSlot
            {
                get { return _iItemSlot; }
                set { _iItemSlot = value; }
            }
            /// <summary>
            /// Unsigned, so a negative count cannot be represented. Any uint up to 4294967295 fits
            /// in at most five varint bytes.
            /// </summary>
            private uint _uCount;
            /// <summary>
            /// For a uint, TwosComplement is the same plain varint. With iItemSlot 3 and uCount 2
            /// the body is 08 03 10 02, four bytes, where 0x10 is field 2 with varint wire type.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint uCount
            {
                get { return _uCount; }
                set { _uCount = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SellItemInfo")]
        public partial class SellItemInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Readonly and created with the instance, so the list is never null. protobuf-net adds
            /// decoded entries to this existing list, which is why the property needs no setter.
            /// Deserializing into an instance that already holds entries appends to them rather
            /// than replacing them.
            /// </summary>
            private readonly global::System.Collections.Generic.List<SellSingleItem> _iItemSlot = new global::System.Collections.Generic.List<SellSingleItem>();
            /// <summary>
            /// Without IsPacked, each element is written as its own tag-1 length-delimited entry.
            /// The item traced above becomes 0A 04 08 03 10 02. An empty list writes nothing at
            /// all, and duplicate entries are written and read back in the order they were added.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, Name=@"iItemSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<SellSingleItem> iItemSlot
            {
                // Callers change the contents through the returned list; the list itself cannot be
                // swapped for another.
                get { return _iItemSlot; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_SellUserItem_Request")]
        public partial class Zone_SellUserItem_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Null by default. In that case tag 1 is absent and the request carries no item list,
            /// which a receiver sees the same way as a message with the field left unset.
            /// </summary>
            private SellItemInfo _stItemSlots = null;
            /// <summary>
            /// The items nest twice. A SellItemInfo holding the single item traced earlier is
            /// framed as 0A 06 followed by its six bytes, so the whole request is 0A 06 0A 04 08 03
            /// 10 02.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stItemSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public SellItemInfo stItemSlots
            {
                get { return _stItemSlots; }
                set { _stItemSlots = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_SellUserItem_Response")]
        public partial class Zone_SellUserItem_Response : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Result for the sell exchange. As with every int here, 0 is not sent.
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
            /// Holds the same SellItemInfo shape as the request. Nothing in this class requires it
            /// to match the items that were sent.
            /// </summary>
            private SellItemInfo _stItemSlots = null;
            /// <summary>
            /// Tag 1 is taken by iResult, so the item list moves to tag 2 and its frame starts with
            /// 0x12 instead of the request's 0x0A.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stItemSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public SellItemInfo stItemSlots
            {
                get { return _stItemSlots; }
                set { _stItemSlots = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpgradeSkill_Request")]
        public partial class Zone_UpgradeSkill_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both fields of this request are independent varints. A request with both left at 0
            /// serializes to an empty payload.
            /// </summary>
            private int _iHeroIdx;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroIdx
            {
                get { return _iHeroIdx; }
                set { _iHeroIdx = value; }
            }
            /// <summary>
            /// Tag 2 with tag byte 0x10. The class places no limit on which id is sent.
            /// </summary>
            private int _iSkillID;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iSkillID
            {
                get { return _iSkillID; }
                set { _iSkillID = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpgradeSkill_Response")]
        public partial class Zone_UpgradeSkill_Response : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 again. Each class numbers its own tags, so this tag 1 has no link to tag 1 in
            /// the request.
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
            /// Carried under tag 2. Nothing here checks it against the iHeroIdx of the request.
            /// </summary>
            private int _iHeroIdx;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroIdx
            {
                get { return _iHeroIdx; }
                set { _iHeroIdx = value; }
            }
            /// <summary>
            /// Tag 3 varint, with first byte 0x18. The class keeps no relation between iOldSkillID
            /// and iNewSkillID; whatever the sender sets passes through unchanged.
            /// </summary>
            private int _iOldSkillID;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iOldSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iOldSkillID
            {
                get { return _iOldSkillID; }
                set { _iOldSkillID = value; }
            }
            /// <summary>
            /// Tag 4, with tag byte 0x20. Any of the four values that is 0 is left off the wire, so
            /// a response with every field at 0 is empty.
            /// </summary>
            private int _iNewSkillID;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iNewSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iNewSkillID
            {
                get { return _iNewSkillID; }
                set { _iNewSkillID = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_EquipHeroSkill_Request")]
        public partial class Zone_EquipHeroSkill_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 of this request. It is encoded the same way as the iHeroIdx fields of the
            /// other requests, but decoded only as part of this class.
            /// </summary>
            private int _iHeroIdx;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroIdx
            {
                get { return _iHeroIdx; }
                set { _iHeroIdx = value; }
            }
            /// <summary>
            /// Tag 2. A value of 0 is dropped on write and reads back as 0, so 0 cannot be told
            /// apart from not setting the field.
            /// </summary>
            private int _iEquipSkillID;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iEquipSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iEquipSkillID
            {
                get { return _iEquipSkillID; }
                set { _iEquipSkillID = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_EquipHeroSkill_Response")]
        public partial class Zone_EquipHeroSkill_Response : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The response carries only this result. A result of 0 therefore yields a payload
            /// holding only any kept unknown fields, and none if there are none.
            /// </summary>
            private int _iResult;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_RevivalHero_Request")]
        public partial class Zone_RevivalHero_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The Name string iPinstanceID only labels the field in schema output. On the wire
            /// only the tag number 1 identifies it, so renaming the property is harmless while
            /// renumbering the tag is not.
            /// </summary>
            private int _iPinstanceID;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iPinstanceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iPinstanceID
            {
                get { return _iPinstanceID; }
                set { _iPinstanceID = value; }
            }
            /// <summary>
            /// Second varint, under tag 2. Either field may be absent independently, in which case
            /// it reads as 0.
            /// </summary>
            private int _iCrossID;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCrossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iCrossID
            {
                get { return _iCrossID; }
                set { _iCrossID = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_RevivalHero_Response")]
        public partial class Zone_RevivalHero_Response : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 result for the revival exchange, encoded as a varint like the other results.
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
            /// iResType and iResValue travel as separate tags, 2 and 3, with no pairing enforced
            /// here. The type can arrive without the value and the other way round.
            /// </summary>
            private int _iResType;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResType
            {
                get { return _iResType; }
                set { _iResType = value; }
            }
            /// <summary>
            /// Tag 3 with tag byte 0x18. A negative value would cost ten bytes, as traced for
            /// iResult above.
            /// </summary>
            private int _iResValue;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResValue
            {
                get { return _iResValue; }
                set { _iResValue = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RepEquipInfo")]
        public partial class RepEquipInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// In this file this row appears only as an element of the Zone_NewRepEquip_Notify
            /// list. Both fields are varints, so iItemID 5 and iItemSlot 2 encode as 08 05 10 02.
            /// </summary>
            private int _iItemID;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemID
            {
                get { return _iItemID; }
                set { _iItemID = value; }
            }
            /// <summary>
            /// Tag 2 with tag byte 0x10. A slot of 0 is omitted and decodes as 0.
            /// </summary>
            private int _iItemSlot;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemSlot
            {
                get { return _iItemSlot; }
                set { _iItemSlot = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_NewRepEquip_Notify")]
        public partial class Zone_NewRepEquip_Notify : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Uses the same readonly list pattern as SellItemInfo: the list is never null and is
            /// appended to on read. Each RepEquipInfo is framed as its own tag-1 entry, so the row
            /// traced above appears as 0A 04 08 05 10 02.
            /// </summary>
            private readonly global::System.Collections.Generic.List<RepEquipInfo> _stEquips = new global::System.Collections.Generic.List<RepEquipInfo>();
            [global::ProtoBuf.ProtoMember(1, Name=@"stEquips", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<RepEquipInfo> stEquips
            {
                get { return _stEquips; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_MarketLottery_Request")]
        public partial class Zone_MarketLottery_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 varint. The value is passed through unchecked, so the receiver must handle any
            /// int, including 0, which also stands for an absent field.
            /// </summary>
            private int _iLotteryType;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iLotteryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iLotteryType
            {
                get { return _iLotteryType; }
                set { _iLotteryType = value; }
            }
            /// <summary>
            /// A bool backing field defaults to false, which matches the DefaultValue attribute
            /// below.
            /// </summary>
            private bool _bIsCostLottery;
            /// <summary>
            /// A bool with the Default format is a one-byte varint, so true becomes 10 01. False
            /// matches the default and is omitted, so false and absent produce the same bytes.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bIsCostLottery", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool bIsCostLottery
            {
                get { return _bIsCostLottery; }
                set { _bIsCostLottery = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_MarketLottery_Response")]
        public partial class Zone_MarketLottery_Response : global::ProtoBuf.IExtensible
        {
            private int _iResult;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            /// <summary>
            /// A single item id under tag 2. The response has no list, so it carries at most one id
            /// per message.
            /// </summary>
            private int _iItemID;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemID
            {
                get { return _iItemID; }
                set { _iItemID = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_LotteryRecover_Notify")]
        public partial class Zone_LotteryRecover_Notify : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Tag 1 varint. A count of 0 is not sent, so a receiver gets an empty entry for it and
            /// reads 0.
            /// </summary>
            private int _iNewLotteryTimes;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iNewLotteryTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iNewLotteryTimes
            {
                get { return _iNewLotteryTimes; }
                set { _iNewLotteryTimes = value; }
            }
            /// <summary>
            /// A plain int under tag 2. The class does no time conversion, so the value is exactly
            /// the int the sender wrote, and 0 reads the same as absent.
            /// </summary>
            private int _iNextRecoverTime;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNextRecoverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iNextRecoverTime
            {
                get { return _iNextRecoverTime; }
                set { _iNextRecoverTime = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpdateBeginner_Request")]
        public partial class Zone_UpdateBeginner_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The only field of this request. A step of 0 serializes to an empty message.
            /// </summary>
            private int _iNewStep;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iNewStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iNewStep
            {
                get { return _iNewStep; }
                set { _iNewStep = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpdateBeginner_Response")]
        public partial class Zone_UpdateBeginner_Response : global::ProtoBuf.IExtensible
        {
            private int _iResult;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            /// <summary>
            /// Null unless it is set. When it is null, tag 2 is skipped, so handlers must expect
            /// null here rather than an empty object.
            /// </summary>
            private SingleDropInfo _stSingleDropInfo = null;
            /// <summary>
            /// When set, it is written as a tag-2 length-delimited entry whose body is produced by
            /// the nested type's own contract.
            /// </summary>
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stSingleDropInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(null)]
            public SingleDropInfo stSingleDropInfo
            {
                get { return _stSingleDropInfo; }
                set { _stSingleDropInfo = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RepPropsInfo")]
        public partial class RepPropsInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The first of three varint fields. This row adds a count to the item id and slot that
            /// RepEquipInfo carries.
            /// </summary>
            private int _iItemID;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemID
            {
                get { return _iItemID; }
                set { _iItemID = value; }
            }
            private int _iItemSlot;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemSlot
            {
                get { return _iItemSlot; }
                set { _iItemSlot = value; }
            }
            /// <summary>
            /// A count of 0 is dropped from the wire. An entry encoded as 08 05 10 02 with no 0x18
            /// byte therefore decodes with iItemNum 0.
            /// </summary>
            private int _iItemNum;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iItemNum
            {
                get { return _iItemNum; }
                set { _iItemNum = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_NewRepProps_Notify")]
        public partial class Zone_NewRepProps_Notify : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This list is never null and grows by appending during deserialization. Each
            /// RepPropsInfo is written as its own tag-1 entry, and an empty list adds no bytes.
            /// </summary>
            private readonly global::System.Collections.Generic.List<RepPropsInfo> _stProps = new global::System.Collections.Generic.List<RepPropsInfo>();
            [global::ProtoBuf.ProtoMember(1, Name=@"stProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<RepPropsInfo> stProps
            {
                get { return _stProps; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpgradeQuality_Request")]
        public partial class Zone_UpgradeQuality_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The only field of this request. It is encoded under tag 1 like the iHeroIdx fields
            /// in the other requests.
            /// </summary>
            private int _iHeroIdx;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroIdx
            {
                get { return _iHeroIdx; }
                set { _iHeroIdx = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpgradeQuality_Response")]
        public partial class Zone_UpgradeQuality_Response : global::ProtoBuf.IExtensible
        {
            private int _iResult;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            /// <summary>
            /// Carried under tag 2 beside the result. Nothing here checks it against the value sent
            /// in the request.
            /// </summary>
            private int _iHeroIdx;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroIdx
            {
                get { return _iHeroIdx; }
                set { _iHeroIdx = value; }
            }
            /// <summary>
            /// Tag 3 varint, with tag byte 0x18. A quality of 0 is omitted on write and reads back
            /// as 0.
            /// </summary>
            private int _iNewQuality;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iNewQuality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iNewQuality
            {
                get { return _iNewQuality; }
                set { _iNewQuality = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpgradeStar_Request")]
        public partial class Zone_UpgradeStar_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// This request uses a field named iHeroID where the other upgrade requests use
            /// iHeroIdx. Since tags are per class, only the tag number 1 matters on the wire.
            /// </summary>
            private int _iHeroID;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroID
            {
                get { return _iHeroID; }
                set { _iHeroID = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpgradeStar_Response")]
        public partial class Zone_UpgradeStar_Response : global::ProtoBuf.IExtensible
        {
            private int _iResult;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            private int _iHeroID;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iHeroID
            {
                get { return _iHeroID; }
                set { _iHeroID = value; }
            }
            /// <summary>
            /// Unsigned and written as a plain varint. Values up to 127 fit in one byte, so a grade
            /// of 5 becomes 18 05.
            /// </summary>
            private uint _iOldStarGrade;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iOldStarGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint iOldStarGrade
            {
                get { return _iOldStarGrade; }
                set { _iOldStarGrade = value; }
            }
            /// <summary>
            /// Tag 4, unsigned. A new grade of 0 is omitted like every default value, so an old
            /// grade of 3 with a new grade of 0 encodes as 18 03 only.
            /// </summary>
            private uint _iNewStarGrade;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iNewStarGrade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(uint))]
            public uint iNewStarGrade
            {
                get { return _iNewStarGrade; }
                set { _iNewStarGrade = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_AddRepBlock_Request")]
        public partial class Zone_AddRepBlock_Request : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// The only field of this request. A value of 0 produces an empty payload, the same
            /// bytes as a request with nothing set.
            /// </summary>
            private int _iBagType;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int iBagType
            {
                get { return _iBagType; }
                set { _iBagType = value; }
            }
            /// <summary>
            /// Like the other messages, this request has its own unknown-field store. A new
            /// instance has none until a read meets an unknown tag or a createIfMissing call
            /// creates one.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;

            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
