/*
 * Declares protobuf-net message contracts for player summary data. PlayerSummaryInfo nests a basic
 * summary and a HeroFormSummary, which holds a form, hero lists, items, talent and buddy data,
 * while the other three classes carry only ints or int lists. The wire format keys on the numbered
 * tags and not on property names, so a tag must stay fixed for old and new peers to read each
 * other. Lists are getter-only fields created once, and every class keeps an extension object so
 * fields with tags it does not declare are kept across a read and a later write.
 */
using System;
using System.Collections.Generic;

namespace GameProtocol
{
    /// <summary>
    /// Seven tagged fields: three nested messages, three repeated lists and one int, all optional
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"HeroFormSummary")]
    [global::System.Serializable]
    public class HeroFormSummary : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With IsRequired false and a null default, a null value is not written, and a message
        /// without tag 1 leaves this property null, so readers must check for null before using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stForms", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroFormGame stForms
        {
            get { return _stForms; }
            set { _stForms = value; }
        }
        private HeroFormGame _stForms;
        /// <summary>
        /// The list has no setter; protobuf-net fills it by adding items, so deserializing into an
        /// instance that already holds entries appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HeroSummaryInfo> _stHerosSummary = new global::System.Collections.Generic.List<HeroSummaryInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"stHerosSummary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroSummaryInfo> stHerosSummary
        {
            get { return _stHerosSummary; }
        }

        /// <summary>
        /// TwosComplement writes a plain varint: a small positive power takes one or two bytes,
        /// while any negative value takes ten. Because 0 equals the declared default, it is not
        /// sent, and a reader cannot tell 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPower
        {
            get { return _iPower; }
            set { _iPower = value; }
        }
        private int _iPower;

        /// <summary>
        /// Tags 4 and 5 follow the same append-on-read list pattern as tag 2, and an empty list
        /// writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OneHeroInfo> _stHeroList = new global::System.Collections.Generic.List<OneHeroInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"stHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneHeroInfo> stHeroList
        {
            get { return _stHeroList; }
        }

        private readonly global::System.Collections.Generic.List<ItemInfo> _stItems = new global::System.Collections.Generic.List<ItemInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"stItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> stItems
        {
            get { return _stItems; }
        }

        /// <summary>
        /// Like tag 1, the talent and buddy messages (tags 6 and 7) stay null when absent from the
        /// input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stTalentInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TALENTINFO stTalentInfo
        {
            get { return _stTalentInfo; }
            set { _stTalentInfo = value; }
        }
        private TALENTINFO _stTalentInfo;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"stLittleBuddyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LITTLEBUDDYINFO stLittleBuddyInfo
        {
            get { return _stLittleBuddyInfo; }
            set { _stLittleBuddyInfo = value; }
        }

        private LITTLEBUDDYINFO _stLittleBuddyInfo;

        /// <summary>
        /// Starts null and is only allocated when GetExtensionObject is called with createIfMissing
        /// true, such as when the reader meets an unknown tag.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so this member shows only through an IExtensible
        /// reference and not on the class's public surface.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Top-level wrapper whose two nested messages are both null until set or read, so an empty
    /// payload gives an instance with both properties null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerSummaryInfo")]
    [global::System.Serializable]
    public class PlayerSummaryInfo : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stBasicPlySummary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BasicPlayerSummary stBasicPlySummary
        {
            get { return _stBasicPlySummary; }
            set { _stBasicPlySummary = value; }
        }
        private BasicPlayerSummary _stBasicPlySummary;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stHeroFormSummary", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public HeroFormSummary stHeroFormSummary
        {
            get { return _stHeroFormSummary; }
            set { _stHeroFormSummary = value; }
        }
        private HeroFormSummary _stHeroFormSummary;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single repeated int field; without a packed option each id is written as its own tag and
    /// varint, so three ids cost three tag bytes plus their values.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UNLOCKHEADIMG")]
    [global::System.Serializable]
    public class UNLOCKHEADIMG : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _iHeadImgIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"iHeadImgIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iHeadImgIds
        {
            get { return _iHeadImgIds; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same shape as UNLOCKHEADIMG, with its own list under tag 1; the shared tag number does not
    /// clash because each message has its own tag space.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GUILDWORSHIP")]
    [global::System.Serializable]
    public class GUILDWORSHIP : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<int> _iWorshipIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name = @"iWorshipIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iWorshipIds
        {
            get { return _iWorshipIds; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three independent int fields under tags 1 to 3; each one left at 0 is omitted from the
    /// output, so a fresh instance serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GraverLucky")]
    [global::System.Serializable]
    public class GraverLucky : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iGraverLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGraverLv
        {
            get { return _iGraverLv; }
            set { _iGraverLv = value; }
        }
        private int _iGraverLv;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iGraverLucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGraverLucky
        {
            get { return _iGraverLucky; }
            set { _iGraverLucky = value; }
        }
        private int _iGraverLucky;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iPosyLucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPosyLucky
        {
            get { return _iPosyLucky; }
            set { _iPosyLucky = value; }
        }
        private int _iPosyLucky;
        /// <summary>
        /// Same lazily created extension holder as the other classes, keeping unknown tags for a
        /// later write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
