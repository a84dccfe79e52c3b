/*
 * Adds optional embedded-message slots to the CSMsgBody protobuf message, each tied by
 * protobuf-net to a fixed field number from 68 to 135. A sender stores an instance in the slot for
 * the message it carries and serializes the body. protobuf-net writes only the slots that hold an
 * instance, each as a length-prefixed sub-message under its own tag. A receiver deserializes the
 * body and then checks which slots came back non-null to learn what arrived. The properties share
 * no state beyond their own backing fields and need no call order, and nothing here stops more
 * than one slot being set at once.
 */
using ProtoBuf;
using System.ComponentModel;
namespace GameProtocol.CS
{
    public partial class CSMsgBody : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// DataFormat.Default on a message-typed member means an embedded message, which uses wire
        /// type 2. So field 68 is keyed as (68 &lt;&lt; 3) | 2 = 546, written as the varint bytes
        /// A2 04, followed by a length and the sub-message bytes. Every tag in this range is 16 or
        /// more, so each key takes two bytes. The wire carries only the number, so changing 68
        /// makes builds on either side misread each other even if the property name stays the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"m_stZone_UpgradeSkill_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpgradeSkill_Response m_stZone_UpgradeSkill_Response
        {
            // Returns the stored reference as it is. A null result means nothing was assigned and
            // nothing was read for field 68, so callers must test for null before touching its
            // members.
            get { return _m_stZone_UpgradeSkill_Response; }
            // Stores the reference without copying or checking it. Null clears the slot, so field
            // 68 is left out of the next serialization. A non-null instance with no fields set is
            // still written, as the key plus a zero length (A2 04 00), and the receiver gets a
            // non-null empty object, not null.
            set { _m_stZone_UpgradeSkill_Response = value; }
        }
        /// <summary>
        /// IsRequired = false lets a body arrive without field 69. protobuf-net then leaves this
        /// property as it was instead of failing the read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"m_stZone_EquipHeroSkill_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_EquipHeroSkill_Request m_stZone_EquipHeroSkill_Request
        {
            // Holds null for a body in which field 69 was absent, which is how a handler can tell
            // this message was not sent.
            get { return _m_stZone_EquipHeroSkill_Request; }
            set { _m_stZone_EquipHeroSkill_Request = value; }
        }
        /// <summary>
        /// DefaultValueAttribute(null) matches the null default of a reference slot. protobuf-net
        /// therefore treats null as not present and writes nothing for field 70, so an unused slot
        /// adds no bytes to the body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"m_stZone_EquipHeroSkill_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_EquipHeroSkill_Response m_stZone_EquipHeroSkill_Response
        {
            get { return _m_stZone_EquipHeroSkill_Response; }
            // Every setter in this class only replaces the reference. Nothing is validated here,
            // so range or consistency rules for the message contents must be enforced by whoever
            // fills or reads it.
            set { _m_stZone_EquipHeroSkill_Response = value; }
        }
        /// <summary>
        /// The Name string is used for schema output such as generated .proto text, not on the
        /// wire. The binary form of field 71 depends only on the number 71 and the data format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"m_stZone_RevivalHero_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_RevivalHero_Request m_stZone_RevivalHero_Request
        {
            get { return _m_stZone_RevivalHero_Request; }
            set { _m_stZone_RevivalHero_Request = value; }
        }
        /// <summary>
        /// If a stream is deserialized into an existing body that already holds an instance here,
        /// protobuf-net merges field 72 into that instance instead of replacing it. Members absent
        /// from the new data then keep their old values, so start from a fresh body when the
        /// previous contents must not carry over.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"m_stZone_RevivalHero_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_RevivalHero_Response m_stZone_RevivalHero_Response
        {
            get { return _m_stZone_RevivalHero_Response; }
            set { _m_stZone_RevivalHero_Response = value; }
        }
        /// <summary>
        /// Notify slots such as field 73 travel in the same body as requests and responses. Nothing
        /// in this class records which side sends which slot; that is decided entirely by the code
        /// that fills them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"m_stZone_NewRepEquip_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_NewRepEquip_Notify m_stZone_NewRepEquip_Notify
        {
            get { return _m_stZone_NewRepEquip_Notify; }
            set { _m_stZone_NewRepEquip_Notify = value; }
        }
        /// <summary>
        /// Fields 74 to 77 use types without the Zone_ prefix but are encoded exactly like the
        /// others. The type name plays no part in the wire format; only the tag and the type's own
        /// members do.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"m_stAddNewName_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public AddNewName_Request m_stAddNewName_Request
        {
            get { return _m_stAddNewName_Request; }
            set { _m_stAddNewName_Request = value; }
        }
        /// <summary>
        /// Field 75 follows field 74 with the next number. A new slot must take a number not used
        /// by any other member of CSMsgBody, since protobuf-net rejects a type model with duplicate
        /// field numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"m_stAddNewName_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public AddNewName_Response m_stAddNewName_Response
        {
            get { return _m_stAddNewName_Response; }
            set { _m_stAddNewName_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"m_stDeleteName_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DeleteName_Request m_stDeleteName_Request
        {
            get { return _m_stDeleteName_Request; }
            set { _m_stDeleteName_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"m_stDeleteName_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DeleteName_Response m_stDeleteName_Response
        {
            get { return _m_stDeleteName_Response; }
            set { _m_stDeleteName_Response = value; }
        }
        /// <summary>
        /// Field 78 is keyed as (78 &lt;&lt; 3) | 2 = 626, written as F2 04. Keys up to tag 2047
        /// fit in two varint bytes, so every key in this block has the same width.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"m_stZone_MarketLottery_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_MarketLottery_Request m_stZone_MarketLottery_Request
        {
            get { return _m_stZone_MarketLottery_Request; }
            set { _m_stZone_MarketLottery_Request = value; }
        }
        /// <summary>
        /// Fields 78 and 79 form a request/response pair by name only. The serializer sees them as
        /// two unrelated optional members with numbers 78 and 79.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"m_stZone_MarketLottery_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_MarketLottery_Response m_stZone_MarketLottery_Response
        {
            get { return _m_stZone_MarketLottery_Response; }
            set { _m_stZone_MarketLottery_Response = value; }
        }
        /// <summary>
        /// Field 80 is another Notify slot with the same optional, null-means-absent rule as the
        /// rest.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"m_stZone_LotteryRecover_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_LotteryRecover_Notify m_stZone_LotteryRecover_Notify
        {
            get { return _m_stZone_LotteryRecover_Notify; }
            set { _m_stZone_LotteryRecover_Notify = value; }
        }
        /// <summary>
        /// A body may carry field 81 together with other slots. Whether a handler reads only the
        /// first non-null slot or all of them is not fixed by this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"m_stZone_UpdateBeginner_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpdateBeginner_Request m_stZone_UpdateBeginner_Request
        {
            get { return _m_stZone_UpdateBeginner_Request; }
            set { _m_stZone_UpdateBeginner_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"m_stZone_UpdateBeginner_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpdateBeginner_Response m_stZone_UpdateBeginner_Response
        {
            get { return _m_stZone_UpdateBeginner_Response; }
            set { _m_stZone_UpdateBeginner_Response = value; }
        }
        /// <summary>
        /// Fields 83 to 86 keep the pattern of consecutive request and response numbers. Reusing
        /// one of these numbers for a different type would make older readers try to parse the new
        /// bytes as the old message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"m_stZone_UpgradeStar_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpgradeStar_Request m_stZone_UpgradeStar_Request
        {
            get { return _m_stZone_UpgradeStar_Request; }
            set { _m_stZone_UpgradeStar_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"m_stZone_UpgradeStar_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpgradeStar_Response m_stZone_UpgradeStar_Response
        {
            get { return _m_stZone_UpgradeStar_Response; }
            set { _m_stZone_UpgradeStar_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"m_stZone_UpgradeQuality_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpgradeQuality_Request m_stZone_UpgradeQuality_Request
        {
            get { return _m_stZone_UpgradeQuality_Request; }
            set { _m_stZone_UpgradeQuality_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"m_stZone_UpgradeQuality_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpgradeQuality_Response m_stZone_UpgradeQuality_Response
        {
            get { return _m_stZone_UpgradeQuality_Response; }
            set { _m_stZone_UpgradeQuality_Response = value; }
        }
        /// <summary>
        /// Field 87 is written as key (87 &lt;&lt; 3) | 2 = 698, which is the bytes BA 05, followed
        /// by the length-prefixed sub-message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"m_stZone_AddRepBlock_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_AddRepBlock_Request m_stZone_AddRepBlock_Request
        {
            get { return _m_stZone_AddRepBlock_Request; }
            set { _m_stZone_AddRepBlock_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"m_stZone_AddRepBlock_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_AddRepBlock_Response m_stZone_AddRepBlock_Response
        {
            get { return _m_stZone_AddRepBlock_Response; }
            set { _m_stZone_AddRepBlock_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"m_stZone_RefineGold_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_RefineGold_Request m_stZone_RefineGold_Request
        {
            get { return _m_stZone_RefineGold_Request; }
            set { _m_stZone_RefineGold_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"m_stZone_RefineGold_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_RefineGold_Response m_stZone_RefineGold_Response
        {
            get { return _m_stZone_RefineGold_Response; }
            set { _m_stZone_RefineGold_Response = value; }
        }
        /// <summary>
        /// Field 91 is a Notify placed right after the response at 90. Numbers in this class are
        /// plain identifiers, so their grouping carries no meaning for protobuf-net.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"m_stZone_RefineGold_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_RefineGold_Notify m_stZone_RefineGold_Notify
        {
            get { return _m_stZone_RefineGold_Notify; }
            set { _m_stZone_RefineGold_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"m_stZone_ExtractSoul_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_ExtractSoul_Request m_stZone_ExtractSoul_Request
        {
            get { return _m_stZone_ExtractSoul_Request; }
            set { _m_stZone_ExtractSoul_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"m_stZone_ExtractSoul_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_ExtractSoul_Response m_stZone_ExtractSoul_Response
        {
            get { return _m_stZone_ExtractSoul_Response; }
            set { _m_stZone_ExtractSoul_Response = value; }
        }
        /// <summary>
        /// The property and its Name string are spelled m_stZone_ExchangeSoul_ReQuest while the
        /// type is Zone_ExchangeSoul_Request. Generated schema text follows the Name string, but
        /// the wire bytes depend only on tag 94. Renaming either one therefore changes schema
        /// output and C# callers, but not the data exchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"m_stZone_ExchangeSoul_ReQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_ExchangeSoul_Request m_stZone_ExchangeSoul_ReQuest
        {
            // Returns null when field 94 was absent, just like every other slot here.
            get { return _m_stZone_ExchangeSoul_ReQuest; }
            set { _m_stZone_ExchangeSoul_ReQuest = value; }
        }
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"m_stZone_ExchangeSoul_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_ExchangeSoul_Response m_stZone_ExchangeSoul_Response
        {
            get { return _m_stZone_ExchangeSoul_Response; }
            set { _m_stZone_ExchangeSoul_Response = value; }
        }
        /// <summary>
        /// Fields 96 to 101 continue the consecutive request and response numbering. Each pair is
        /// independent, and setting one pair has no effect on any other slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"m_stZone_FosterHero_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_FosterHero_Request m_stZone_FosterHero_Request
        {
            get { return _m_stZone_FosterHero_Request; }
            set { _m_stZone_FosterHero_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name = @"m_stZone_FosterHero_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_FosterHero_Response m_stZone_FosterHero_Response
        {
            get { return _m_stZone_FosterHero_Response; }
            set { _m_stZone_FosterHero_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = @"m_stZone_StepUpHero_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_StepUpHero_Request m_stZone_StepUpHero_Request
        {
            get { return _m_stZone_StepUpHero_Request; }
            set { _m_stZone_StepUpHero_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = @"m_stZone_StepUpHero_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_StepUpHero_Response m_stZone_StepUpHero_Response
        {
            get { return _m_stZone_StepUpHero_Response; }
            set { _m_stZone_StepUpHero_Response = value; }
        }
        /// <summary>
        /// Field 100 is keyed as (100 &lt;&lt; 3) | 2 = 802, written as A2 06. It is the first
        /// three-digit tag here, but it still needs only two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"m_stZone_SmritiHero_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_SmritiHero_Request m_stZone_SmritiHero_Request
        {
            get { return _m_stZone_SmritiHero_Request; }
            set { _m_stZone_SmritiHero_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"m_stZone_SmritiHero_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_SmritiHero_Response m_stZone_SmritiHero_Response
        {
            get { return _m_stZone_SmritiHero_Response; }
            set { _m_stZone_SmritiHero_Response = value; }
        }
        /// <summary>
        /// Fields 102 and 103 are Notify slots with no matching request in the numbering. They are
        /// filled and read on their own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"m_stZone_NewRepProps_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_NewRepProps_Notify m_stZone_NewRepProps_Notify
        {
            get { return _m_stZone_NewRepProps_Notify; }
            set { _m_stZone_NewRepProps_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"m_stZone_Items_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_Items_Notify m_stZone_Items_Notify
        {
            get { return _m_stZone_Items_Notify; }
            set { _m_stZone_Items_Notify = value; }
        }
        /// <summary>
        /// Fields 104 to 111 hold four request/response pairs in consecutive numbers. Each one is
        /// optional, and a body normally holds the one the sender chose.
        /// </summary>
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"m_stZone_MineQualityUp_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_MineQualityUp_Request m_stZone_MineQualityUp_Request
        {
            get { return _m_stZone_MineQualityUp_Request; }
            set { _m_stZone_MineQualityUp_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"m_stZone_MineQualityUp_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_MineQualityUp_Response m_stZone_MineQualityUp_Response
        {
            get { return _m_stZone_MineQualityUp_Response; }
            set { _m_stZone_MineQualityUp_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = @"m_stZone_UnLockMine_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UnLockMine_Request m_stZone_UnLockMine_Request
        {
            get { return _m_stZone_UnLockMine_Request; }
            set { _m_stZone_UnLockMine_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"m_stZone_UnLockMine_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UnLockMine_Response m_stZone_UnLockMine_Response
        {
            get { return _m_stZone_UnLockMine_Response; }
            set { _m_stZone_UnLockMine_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"m_stZone_GainGoldFromMine_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GainGoldFromMine_Request m_stZone_GainGoldFromMine_Request
        {
            get { return _m_stZone_GainGoldFromMine_Request; }
            set { _m_stZone_GainGoldFromMine_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"m_stZone_GainGoldFromMine_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GainGoldFromMine_Response m_stZone_GainGoldFromMine_Response
        {
            get { return _m_stZone_GainGoldFromMine_Response; }
            set { _m_stZone_GainGoldFromMine_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"m_stZone_SpeedUpMine_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_SpeedUpMine_Request m_stZone_SpeedUpMine_Request
        {
            get { return _m_stZone_SpeedUpMine_Request; }
            set { _m_stZone_SpeedUpMine_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = @"m_stZone_SpeedUpMine_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_SpeedUpMine_Response m_stZone_SpeedUpMine_Response
        {
            get { return _m_stZone_SpeedUpMine_Response; }
            set { _m_stZone_SpeedUpMine_Response = value; }
        }
        /// <summary>
        /// Field 112 is a Notify that follows the pairs above. Like every slot here, it can be
        /// present with or without any other field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"m_stZone_MineCraft_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_MineCraft_Notify m_stZone_MineCraft_Notify
        {
            get { return _m_stZone_MineCraft_Notify; }
            set { _m_stZone_MineCraft_Notify = value; }
        }
        /// <summary>
        /// Field 113 holds a response type, and field 114 right after it holds a Notify. The
        /// numbering alone does not tie a response to any request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name = @"m_stZone_BuyEnergy_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_BuyEnergy_Response m_stZone_BuyEnergy_Response
        {
            get { return _m_stZone_BuyEnergy_Response; }
            set { _m_stZone_BuyEnergy_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name = @"m_stZone_UpdateBuyEnergyTimes_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_UpdateBuyEnergyTimes_Notify m_stZone_UpdateBuyEnergyTimes_Notify
        {
            get { return _m_stZone_UpdateBuyEnergyTimes_Notify; }
            set { _m_stZone_UpdateBuyEnergyTimes_Notify = value; }
        }
        /// <summary>
        /// Fields 115 to 118 resume the request/response pairing with consecutive numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name = @"m_stZone_PveReset_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_PveReset_Request m_stZone_PveReset_Request
        {
            get { return _m_stZone_PveReset_Request; }
            set { _m_stZone_PveReset_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name = @"m_stZone_PveReset_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_PveReset_Response m_stZone_PveReset_Response
        {
            get { return _m_stZone_PveReset_Response; }
            set { _m_stZone_PveReset_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name = @"m_stZone_GetStarReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetStarReward_Request m_stZone_GetStarReward_Request
        {
            get { return _m_stZone_GetStarReward_Request; }
            set { _m_stZone_GetStarReward_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name = @"m_stZone_GetStarReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetStarReward_Response m_stZone_GetStarReward_Response
        {
            get { return _m_stZone_GetStarReward_Response; }
            set { _m_stZone_GetStarReward_Response = value; }
        }
        /// <summary>
        /// Fields 119 to 121 are Notify slots. An incoming body can carry any of them with or
        /// without other slots, so a receiver should test each one it handles.
        /// </summary>
        [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name = @"m_stZone_DailyFresh_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_DailyFresh_Notify m_stZone_DailyFresh_Notify
        {
            get { return _m_stZone_DailyFresh_Notify; }
            set { _m_stZone_DailyFresh_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name = @"m_stZone_DropReward_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_DropReward_Notify m_stZone_DropReward_Notify
        {
            get { return _m_stZone_DropReward_Notify; }
            set { _m_stZone_DropReward_Notify = value; }
        }
        [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name = @"m_stZone_GetEnergyFresh_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetEnergyFresh_Notify m_stZone_GetEnergyFresh_Notify
        {
            get { return _m_stZone_GetEnergyFresh_Notify; }
            set { _m_stZone_GetEnergyFresh_Notify = value; }
        }
        /// <summary>
        /// At field 122 the response comes before its request, which is field 123. protobuf-net
        /// matches fields by number alone, so this order has no effect on encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name = @"m_stZone_GetEnergy_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetEnergy_Response m_stZone_GetEnergy_Response
        {
            get { return _m_stZone_GetEnergy_Response; }
            set { _m_stZone_GetEnergy_Response = value; }
        }
        /// <summary>
        /// The property and its Name string are spelled m_stZone_GetEnergy_Resquest while the type
        /// is Zone_GetEnergy_Request. C# callers must use this spelling, and schema output repeats
        /// it, while tag 123 alone decides the wire form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name = @"m_stZone_GetEnergy_Resquest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetEnergy_Request m_stZone_GetEnergy_Resquest
        {
            get { return _m_stZone_GetEnergy_Resquest; }
            set { _m_stZone_GetEnergy_Resquest = value; }
        }
        [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name = @"m_stZone_GetReward_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetReward_Request m_stZone_GetReward_Request
        {
            get { return _m_stZone_GetReward_Request; }
            set { _m_stZone_GetReward_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name = @"m_stZone_GetReward_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_GetReward_Response m_stZone_GetReward_Response
        {
            get { return _m_stZone_GetReward_Response; }
            set { _m_stZone_GetReward_Response = value; }
        }
        /// <summary>
        /// Field 126 is a Notify that sits between the response at 125 and the request at 127.
        /// </summary>
        [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name = @"m_stZone_Hero_Notify", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_Hero_Notify m_stZone_Hero_Notify
        {
            get { return _m_stZone_Hero_Notify; }
            set { _m_stZone_Hero_Notify = value; }
        }
        /// <summary>
        /// Field 127 is a request whose response is not among the numbers here. Senders set it like
        /// any other slot.
        /// </summary>
        [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name = @"m_stZone_FeedBack_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_FeedBack_Request m_stZone_FeedBack_Request
        {
            get { return _m_stZone_FeedBack_Request; }
            set { _m_stZone_FeedBack_Request = value; }
        }
        /// <summary>
        /// Field 128 is keyed as (128 &lt;&lt; 3) | 2 = 1026, written as 82 08. The low seven bits
        /// of 1026 are 2, which gives 0x82 once the continuation bit is added, and 1026 &gt;&gt; 7
        /// is 8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name = @"m_stZone_Compose_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_Compose_Request m_stZone_Compose_Request
        {
            get { return _m_stZone_Compose_Request; }
            set { _m_stZone_Compose_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name = @"m_stZone_Compose_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_Compose_Response m_stZone_Compose_Response
        {
            get { return _m_stZone_Compose_Response; }
            set { _m_stZone_Compose_Response = value; }
        }
        /// <summary>
        /// Fields 130 to 135 are three request/response pairs in consecutive numbers. The request
        /// always holds the even number and the response the odd one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name = @"m_stZone_EquipStrengthen_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_EquipStrengthen_Request m_stZone_EquipStrengthen_Request
        {
            get { return _m_stZone_EquipStrengthen_Request; }
            set { _m_stZone_EquipStrengthen_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name = @"m_stZone_EquipStrengthen_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_EquipStrengthen_Response m_stZone_EquipStrengthen_Response
        {
            get { return _m_stZone_EquipStrengthen_Response; }
            set { _m_stZone_EquipStrengthen_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name = @"m_stZone_EquipRefine_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_EquipRefine_Request m_stZone_EquipRefine_Request
        {
            get { return _m_stZone_EquipRefine_Request; }
            set { _m_stZone_EquipRefine_Request = value; }
        }
        [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name = @"m_stZone_EquipRefine_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_EquipRefine_Response m_stZone_EquipRefine_Response
        {
            get { return _m_stZone_EquipRefine_Response; }
            set { _m_stZone_EquipRefine_Response = value; }
        }
        [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name = @"m_stZone_ApplyEquipRefine_Request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_ApplyEquipRefine_Request m_stZone_ApplyEquipRefine_Request
        {
            get { return _m_stZone_ApplyEquipRefine_Request; }
            set { _m_stZone_ApplyEquipRefine_Request = value; }
        }
        /// <summary>
        /// Field 135 is the highest tag here. Its key is (135 &lt;&lt; 3) | 2 = 1082, written as BA
        /// 08. A new slot must take a number not already used anywhere in CSMsgBody, not simply the
        /// next number after 135.
        /// </summary>
        [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name = @"m_stZone_ApplyEquipRefine_Response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public Zone_ApplyEquipRefine_Response m_stZone_ApplyEquipRefine_Response
        {
            // Returns null unless field 135 was read or assigned. A handler that checks slots one
            // by one can treat null here as meaning this response was not sent.
            get { return _m_stZone_ApplyEquipRefine_Response; }
            // As with the other setters, assigning null drops field 135 from the next
            // serialization, and assigning an instance, even an empty one, causes it to be
            // written.
            set { _m_stZone_ApplyEquipRefine_Response = value; }
        }
    }
}
