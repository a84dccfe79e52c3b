/*
 * Declares protobuf-net message contracts that carry game state and chat data as Protocol Buffers.
 * The contracts cover tower progress, chat lines with optional voice bytes, store slots, hero
 * lineups, fight summaries, cross records and weekly award states. Each class is a property bag
 * whose ProtoMember tag numbers alone decide the binary layout, and the classes nest into trees:
 * AnabasisData holds AnabasisCrossInfo, whose AnabasisSingleCross entries each hold a
 * RoleFightInfo of HeroData items plus a FightInfo summary. Every class implements IExtensible
 * through a lazily created extension object, so fields with tags the class does not declare
 * survive a decode and re-encode. Scalars marked IsRequired=false are left off the wire when they
 * equal their DefaultValue, while repeated members are getter-only lists created with the
 * instance, so they are never null and the serializer fills them in place.
 */
namespace GameProtocol
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Tower progress: five counters, a nested award, one more counter, and two repeated layer
    /// collections. Wire order follows the tags, not the field order. iSweepTime is tag 2 although
    /// its field is declared fifth, so reordering source members is harmless. Changing any tag
    /// number breaks exchange with peers that use the existing numbering.
    /// </summary>
    [Serializable, ProtoContract(Name = "ConqTowerInfo")]
    public class ConqTowerInfo : IExtensible
    {
        private int _iCurLayer;
        private int _iMaxSweepLayer;
        private int _iResetCount;
        private int _iBuyCount;
        private int _iSweepTime;
        private TowerAward _stTowerAward;
        private int _iBuyResetCount;
        /// <summary>
        /// Created with the instance and never reassigned, so stSpecialLayer never returns null.
        /// Because the property has no setter, protobuf-net adds decoded entries to this same list
        /// object.
        /// </summary>
        private readonly List<SpecialLayer> _stSpecialLayer = new List<SpecialLayer>();
        private readonly List<TowerLayer> _stLayer = new List<TowerLayer>();
        /// <summary>
        /// Holds the raw data of any tag this contract does not declare. It stays null until
        /// GetExtensionObject is asked to create it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject allocates the backing object into the ref field
        /// only when createIfMissing is true; otherwise it returns whatever is already stored,
        /// possibly null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1, encoded as a plain varint. A value of 0 equals the DefaultValue and is not
        /// written at all. A value of 5 is written as the two bytes 0x08 0x05, where the key is
        /// (1&lt;&lt;3)|0. Any negative value under TwosComplement costs ten bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iCurLayer", DataFormat=DataFormat.TwosComplement)]
        public int iCurLayer
        {
            get
            {
                return this._iCurLayer;
            }
            set
            {
                this._iCurLayer = value;
            }
        }

        /// <summary>
        /// Tag 2 even though the backing field is declared after three others. Only the attribute's
        /// number matters on the wire.
        /// </summary>
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iSweepTime", DataFormat=DataFormat.TwosComplement)]
        public int iSweepTime
        {
            get
            {
                return this._iSweepTime;
            }
            set
            {
                this._iSweepTime = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="iMaxSweepLayer", DataFormat=DataFormat.TwosComplement)]
        public int iMaxSweepLayer
        {
            get
            {
                return this._iMaxSweepLayer;
            }
            set
            {
                this._iMaxSweepLayer = value;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="iResetCount", DataFormat=DataFormat.TwosComplement)]
        public int iResetCount
        {
            get
            {
                return this._iResetCount;
            }
            set
            {
                this._iResetCount = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="iBuyCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iBuyCount
        {
            get
            {
                return this._iBuyCount;
            }
            set
            {
                this._iBuyCount = value;
            }
        }

        /// <summary>
        /// Repeated tag 6 with no DefaultValue, so an empty list writes nothing. Each element goes
        /// out as its own length-delimited entry with key byte 0x32, which is (6&lt;&lt;3)|2 = 50.
        /// Merging a message into an instance that already holds entries appends to them instead of
        /// replacing them.
        /// </summary>
        [ProtoMember(6, Name="stSpecialLayer", DataFormat=DataFormat.Default)]
        public List<SpecialLayer> stSpecialLayer
        {
            get
            {
                return this._stSpecialLayer;
            }
        }

        /// <summary>
        /// Repeated tag 7, handled like stSpecialLayer. An element count of zero and an absent
        /// field decode the same way, as an empty list.
        /// </summary>
        [ProtoMember(7, Name="stLayer", DataFormat=DataFormat.Default)]
        public List<TowerLayer> stLayer
        {
            get
            {
                return this._stLayer;
            }
        }

        /// <summary>
        /// The DefaultValue null is cast to string only so the attribute compiles. When the award
        /// is null it is omitted, and a message without tag 8 leaves the property null, so readers
        /// must check before dereferencing. When present, its key byte is 0x42, which is
        /// (8&lt;&lt;3)|2.
        /// </summary>
        [ProtoMember(8, IsRequired=false, Name="stTowerAward", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public TowerAward stTowerAward
        {
            get
            {
                return this._stTowerAward;
            }
            set
            {
                this._stTowerAward = value;
            }
        }

        /// <summary>
        /// Tag 9 is the highest in this class, so a new member would take tag 10 or above. The
        /// setter accepts any int; nothing here relates this count to iResetCount or iBuyCount.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="iBuyResetCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iBuyResetCount
        {
            get
            {
                return this._iBuyResetCount;
            }
            set
            {
                this._iBuyResetCount = value;
            }
        }
    }

    /// <summary>
    /// One chat line: channel, sender and receiver identity, text, send time, a voice reference and
    /// a read marker. It travels alone inside WorldChatMsg and in bulk inside TalkMsgList.
    /// </summary>
    [Serializable, ProtoContract(Name = "TalkInfo")]
    public class TalkInfo : IExtensible
    {
        private int _iChannal;
        /// <summary>
        /// Initialised to string.Empty, so a fresh instance, or one decoded without tag 2, reads as
        /// an empty string rather than null. Together with DefaultValue("") an empty name is not
        /// written. The setter also accepts null, in which case the field is skipped on write.
        /// </summary>
        private string _strSenderName = string.Empty;
        private int _iSenderPic;
        private int _iSenderLv;
        private int _iSenderId;
        private string _strRecieverName = string.Empty;
        private int _iRecieverId;
        /// <summary>
        /// The message text has no length check in this class. An empty text is omitted like the
        /// other empty strings.
        /// </summary>
        private string _strMsg = string.Empty;
        private int _iSendTime;
        private int _iSenderTalent;
        private int _iRecieverTalent;
        private int _iSenderVip;
        private int _iRecieverVip;
        /// <summary>
        /// Named like SoundChat.iSoundid, but nothing in these classes makes the two values match
        /// or looks one up from the other.
        /// </summary>
        private int _iSoundid;
        private int _iSoundTime;
        private int _iIsRead;
        private string _strHttp = string.Empty;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// The binary encoding uses only tag 1, so renaming the property leaves existing data
        /// readable. The Name string only affects schema text generated from the contract, which
        /// keeps the spelling shown.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iChannal", DataFormat=DataFormat.TwosComplement)]
        public int iChannal
        {
            get
            {
                return this._iChannal;
            }
            set
            {
                this._iChannal = value;
            }
        }

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="strSenderName", DataFormat=DataFormat.Default)]
        public string strSenderName
        {
            get
            {
                return this._strSenderName;
            }
            set
            {
                this._strSenderName = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="iSenderPic", DataFormat=DataFormat.TwosComplement)]
        public int iSenderPic
        {
            get
            {
                return this._iSenderPic;
            }
            set
            {
                this._iSenderPic = value;
            }
        }

        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="iSenderLv", DataFormat=DataFormat.TwosComplement)]
        public int iSenderLv
        {
            get
            {
                return this._iSenderLv;
            }
            set
            {
                this._iSenderLv = value;
            }
        }

        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="iSenderId", DataFormat=DataFormat.TwosComplement)]
        public int iSenderId
        {
            get
            {
                return this._iSenderId;
            }
            set
            {
                this._iSenderId = value;
            }
        }

        [DefaultValue(""), ProtoMember(6, IsRequired=false, Name="strRecieverName", DataFormat=DataFormat.Default)]
        public string strRecieverName
        {
            get
            {
                return this._strRecieverName;
            }
            set
            {
                this._strRecieverName = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="iRecieverId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iRecieverId
        {
            get
            {
                return this._iRecieverId;
            }
            set
            {
                this._iRecieverId = value;
            }
        }

        [ProtoMember(8, IsRequired=false, Name="strMsg", DataFormat=DataFormat.Default), DefaultValue("")]
        public string strMsg
        {
            get
            {
                return this._strMsg;
            }
            set
            {
                this._strMsg = value;
            }
        }

        /// <summary>
        /// A plain int varint with no unit or range enforced here. A value of 0 is not written and
        /// decodes back as 0.
        /// </summary>
        [DefaultValue(0), ProtoMember(9, IsRequired=false, Name="iSendTime", DataFormat=DataFormat.TwosComplement)]
        public int iSendTime
        {
            get
            {
                return this._iSendTime;
            }
            set
            {
                this._iSendTime = value;
            }
        }

        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="iSenderTalent", DataFormat=DataFormat.TwosComplement)]
        public int iSenderTalent
        {
            get
            {
                return this._iSenderTalent;
            }
            set
            {
                this._iSenderTalent = value;
            }
        }

        [ProtoMember(11, IsRequired=false, Name="iRecieverTalent", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iRecieverTalent
        {
            get
            {
                return this._iRecieverTalent;
            }
            set
            {
                this._iRecieverTalent = value;
            }
        }

        [ProtoMember(12, IsRequired=false, Name="iSenderVip", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSenderVip
        {
            get
            {
                return this._iSenderVip;
            }
            set
            {
                this._iSenderVip = value;
            }
        }

        [DefaultValue(0), ProtoMember(13, IsRequired=false, Name="iRecieverVip", DataFormat=DataFormat.TwosComplement)]
        public int iRecieverVip
        {
            get
            {
                return this._iRecieverVip;
            }
            set
            {
                this._iRecieverVip = value;
            }
        }

        [DefaultValue(0), ProtoMember(14, IsRequired=false, Name="iSoundid", DataFormat=DataFormat.TwosComplement)]
        public int iSoundid
        {
            get
            {
                return this._iSoundid;
            }
            set
            {
                this._iSoundid = value;
            }
        }

        [ProtoMember(15, IsRequired=false, Name="iSoundTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSoundTime
        {
            get
            {
                return this._iSoundTime;
            }
            set
            {
                this._iSoundTime = value;
            }
        }

        /// <summary>
        /// Tag 0x10 is 16, the first tag whose key needs two bytes. The key (16&lt;&lt;3)|0 = 128
        /// encodes as the varint 0x80 0x01, so a non-zero value here costs one byte more than the
        /// same value under tags 1 to 15.
        /// </summary>
        [ProtoMember(0x10, IsRequired=false, Name="iIsRead", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iIsRead
        {
            get
            {
                return this._iIsRead;
            }
            set
            {
                this._iIsRead = value;
            }
        }

        /// <summary>
        /// Tag 0x11 is 17, a string and therefore length-delimited. Its key (17&lt;&lt;3)|2 = 138
        /// encodes as 0x8A 0x01. An empty string matches the default and is not sent.
        /// </summary>
        [DefaultValue(""), ProtoMember(0x11, IsRequired=false, Name="strHttp", DataFormat=DataFormat.Default)]
        public string strHttp
        {
            get
            {
                return this._strHttp;
            }
            set
            {
                this._strHttp = value;
            }
        }
    }

    /// <summary>
    /// Pairs a sound id with a raw byte payload. It appears singly in WorldChatMsg and as a list in
    /// TalkMsgList.
    /// </summary>
    [Serializable, ProtoContract(Name = "SoundChat")]
    public class SoundChat : IExtensible
    {
        private int _iSoundid;
        /// <summary>
        /// Despite the str prefix this is a byte array, encoded as a protobuf bytes field. It stays
        /// null until set or decoded.
        /// </summary>
        private byte[] _strSound;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="iSoundid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSoundid
        {
            get
            {
                return this._iSoundid;
            }
            set
            {
                this._iSoundid = value;
            }
        }

        /// <summary>
        /// A null array is skipped on write because of the null DefaultValue. No size limit is
        /// applied here, so the whole payload is held in memory on each instance.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="strSound", DataFormat=DataFormat.Default)]
        public byte[] strSound
        {
            get
            {
                return this._strSound;
            }
            set
            {
                this._strSound = value;
            }
        }
    }

    /// <summary>
    /// Wraps at most one TalkInfo and one SoundChat. Either may come back null after decoding if
    /// the sender left it out, so consumers check both.
    /// </summary>
    [Serializable, ProtoContract(Name = "WorldChatMsg")]
    public class WorldChatMsg : IExtensible
    {
        private TalkInfo _stInfo;
        private SoundChat _stSound;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="stInfo", DataFormat=DataFormat.Default)]
        public TalkInfo stInfo
        {
            get
            {
                return this._stInfo;
            }
            set
            {
                this._stInfo = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="stSound", DataFormat=DataFormat.Default)]
        public SoundChat stSound
        {
            get
            {
                return this._stSound;
            }
            set
            {
                this._stSound = value;
            }
        }
    }

    /// <summary>
    /// Two independent repeated fields. Nothing here ties a TalkInfo at some index to a SoundChat
    /// at the same index, and the two lists may differ in length.
    /// </summary>
    [Serializable, ProtoContract(Name = "TalkMsgList")]
    public class TalkMsgList : IExtensible
    {
        private readonly List<TalkInfo> _stInfo = new List<TalkInfo>();
        /// <summary>
        /// Holds SoundChat messages despite the str prefix. On the wire it is repeated tag 2 of
        /// length-delimited entries.
        /// </summary>
        private readonly List<SoundChat> _strSound = new List<SoundChat>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="stInfo", DataFormat=DataFormat.Default)]
        public List<TalkInfo> stInfo
        {
            get
            {
                return this._stInfo;
            }
        }

        [ProtoMember(2, Name="strSound", DataFormat=DataFormat.Default)]
        public List<SoundChat> strSound
        {
            get
            {
                return this._strSound;
            }
        }
    }

    /// <summary>
    /// One store entry made of three ints. Any int is accepted, and a fully zero entry encodes to
    /// zero bytes inside its parent list, yet still counts as an element.
    /// </summary>
    [Serializable, ProtoContract(Name = "SinglePvpStoreInfo")]
    public class SinglePvpStoreInfo : IExtensible
    {
        private int _iStoreid;
        private int _iIsBuy;
        private int _iSlotid;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="iStoreid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iStoreid
        {
            get
            {
                return this._iStoreid;
            }
            set
            {
                this._iStoreid = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="iIsBuy", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iIsBuy
        {
            get
            {
                return this._iIsBuy;
            }
            set
            {
                this._iIsBuy = value;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="iSlotid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSlotid
        {
            get
            {
                return this._iSlotid;
            }
            set
            {
                this._iSlotid = value;
            }
        }
    }

    /// <summary>
    /// List wrapper, so a store can be sent as one message. AnabasisData reuses it for its
    /// stAnabasisStore member.
    /// </summary>
    [Serializable, ProtoContract(Name = "PvpStoreInfo")]
    public class PvpStoreInfo : IExtensible
    {
        private readonly List<SinglePvpStoreInfo> _stInfo = new List<SinglePvpStoreInfo>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="stInfo", DataFormat=DataFormat.Default)]
        public List<SinglePvpStoreInfo> stInfo
        {
            get
            {
                return this._stInfo;
            }
        }
    }

    /// <summary>
    /// One hero with a nested hero record, a slot number and two item lists. stItems (tag 2) and
    /// stPosys (tag 4) share the ItemInfo element type, but their distinct tags keep them apart
    /// when decoding.
    /// </summary>
    [Serializable, ProtoContract(Name = "HeroData")]
    public class HeroData : IExtensible
    {
        private OneHeroInfo _stHeroInfo;
        private int _iSlot;
        /// <summary>
        /// Both lists start empty and belong to this instance; callers add to them through the
        /// getters rather than assigning new lists.
        /// </summary>
        private readonly List<ItemInfo> _stItems = new List<ItemInfo>();
        private readonly List<ItemInfo> _stPosys = new List<ItemInfo>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="stHeroInfo", DataFormat=DataFormat.Default)]
        public OneHeroInfo stHeroInfo
        {
            get
            {
                return this._stHeroInfo;
            }
            set
            {
                this._stHeroInfo = value;
            }
        }

        [ProtoMember(2, Name="stItems", DataFormat=DataFormat.Default)]
        public List<ItemInfo> stItems
        {
            get
            {
                return this._stItems;
            }
        }

        [ProtoMember(3, IsRequired=false, Name="iSlot", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSlot
        {
            get
            {
                return this._iSlot;
            }
            set
            {
                this._iSlot = value;
            }
        }

        [ProtoMember(4, Name="stPosys", DataFormat=DataFormat.Default)]
        public List<ItemInfo> stPosys
        {
            get
            {
                return this._stPosys;
            }
        }
    }

    /// <summary>
    /// Lineup data: hero entries, two int lists and one int. Nothing checks that iPartnerID or
    /// HeroForm have any particular length or relation to stHeroInfo.
    /// </summary>
    [Serializable, ProtoContract(Name = "RoleFightInfo")]
    public class RoleFightInfo : IExtensible
    {
        private readonly List<HeroData> _stHeroInfo = new List<HeroData>();
        private readonly List<int> _iPartnerID = new List<int>();
        private readonly List<int> _HeroForm = new List<int>();
        private int _iTalian;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="stHeroInfo", DataFormat=DataFormat.Default)]
        public List<HeroData> stHeroInfo
        {
            get
            {
                return this._stHeroInfo;
            }
        }

        /// <summary>
        /// Repeated int without IsPacked, so each element carries its own key. For example, [3, 7]
        /// is written as 0x10 0x03 0x10 0x07, where 0x10 is (2&lt;&lt;3)|0.
        /// </summary>
        [ProtoMember(2, Name="iPartnerID", DataFormat=DataFormat.TwosComplement)]
        public List<int> iPartnerID
        {
            get
            {
                return this._iPartnerID;
            }
        }

        /// <summary>
        /// Same unpacked varint layout as iPartnerID, under tag 3. An empty list writes nothing and
        /// decodes as an empty list.
        /// </summary>
        [ProtoMember(3, Name="HeroForm", DataFormat=DataFormat.TwosComplement)]
        public List<int> HeroForm
        {
            get
            {
                return this._HeroForm;
            }
        }

        /// <summary>
        /// FightInfo also carries an iTalian field (tag 8). The two are separate values, and
        /// nothing here keeps them in step when both appear under one AnabasisSingleCross.
        /// </summary>
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="iTalian", DataFormat=DataFormat.TwosComplement)]
        public int iTalian
        {
            get
            {
                return this._iTalian;
            }
            set
            {
                this._iTalian = value;
            }
        }
    }

    /// <summary>
    /// Flat summary of one role: position index, name, fight value, level, ids, score and guild
    /// name. AnabasisSingleCross keeps it alongside the full RoleFightInfo.
    /// </summary>
    [Serializable, ProtoContract(Name = "FightInfo")]
    public class FightInfo : IExtensible
    {
        private int _iIndex;
        private string _strName = string.Empty;
        private int _iFightValue;
        private int _iRoleLv;
        private int _iRoleID;
        private int _iPicid;
        private int _iVipLv;
        private int _iTalian;
        private int _iScore;
        /// <summary>
        /// Starts as string.Empty, so its getter does not return null unless a caller assigns null.
        /// An empty guild name is omitted on write.
        /// </summary>
        private string _strGuildName = string.Empty;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// A value of 0 is never written, so a receiver cannot tell an explicit 0 from an absent
        /// field; both decode to 0.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iIndex", DataFormat=DataFormat.TwosComplement)]
        public int iIndex
        {
            get
            {
                return this._iIndex;
            }
            set
            {
                this._iIndex = value;
            }
        }

        [DefaultValue(""), ProtoMember(2, IsRequired=false, Name="strName", DataFormat=DataFormat.Default)]
        public string strName
        {
            get
            {
                return this._strName;
            }
            set
            {
                this._strName = value;
            }
        }

        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="iFightValue", DataFormat=DataFormat.TwosComplement)]
        public int iFightValue
        {
            get
            {
                return this._iFightValue;
            }
            set
            {
                this._iFightValue = value;
            }
        }

        [ProtoMember(4, IsRequired=false, Name="iRoleLv", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iRoleLv
        {
            get
            {
                return this._iRoleLv;
            }
            set
            {
                this._iRoleLv = value;
            }
        }

        [ProtoMember(5, IsRequired=false, Name="iRoleID", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iRoleID
        {
            get
            {
                return this._iRoleID;
            }
            set
            {
                this._iRoleID = value;
            }
        }

        [ProtoMember(6, IsRequired=false, Name="iPicid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPicid
        {
            get
            {
                return this._iPicid;
            }
            set
            {
                this._iPicid = value;
            }
        }

        [ProtoMember(7, IsRequired=false, Name="iVipLv", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iVipLv
        {
            get
            {
                return this._iVipLv;
            }
            set
            {
                this._iVipLv = value;
            }
        }

        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="iTalian", DataFormat=DataFormat.TwosComplement)]
        public int iTalian
        {
            get
            {
                return this._iTalian;
            }
            set
            {
                this._iTalian = value;
            }
        }

        [DefaultValue(0), ProtoMember(9, IsRequired=false, Name="iScore", DataFormat=DataFormat.TwosComplement)]
        public int iScore
        {
            get
            {
                return this._iScore;
            }
            set
            {
                this._iScore = value;
            }
        }

        [ProtoMember(10, IsRequired=false, Name="strGuildName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string strGuildName
        {
            get
            {
                return this._strGuildName;
            }
            set
            {
                this._strGuildName = value;
            }
        }
    }

    /// <summary>
    /// One cross record linking an id to a full lineup (stInfo) and its summary (stRoleInfo). Both
    /// nested objects are null until assigned or decoded.
    /// </summary>
    [Serializable, ProtoContract(Name = "AnabasisSingleCross")]
    public class AnabasisSingleCross : IExtensible
    {
        private int _iCrossid;
        private RoleFightInfo _stInfo;
        private FightInfo _stRoleInfo;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="iCrossid", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iCrossid
        {
            get
            {
                return this._iCrossid;
            }
            set
            {
                this._iCrossid = value;
            }
        }

        /// <summary>
        /// Nested length-delimited message at tag 2 with key byte 0x12, which is (2&lt;&lt;3)|2. A
        /// null value is skipped.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="stInfo", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public RoleFightInfo stInfo
        {
            get
            {
                return this._stInfo;
            }
            set
            {
                this._stInfo = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="stRoleInfo", DataFormat=DataFormat.Default)]
        public FightInfo stRoleInfo
        {
            get
            {
                return this._stRoleInfo;
            }
            set
            {
                this._stRoleInfo = value;
            }
        }
    }

    /// <summary>
    /// Wrapper around a list of cross records, kept in wire order. Duplicate iCrossid values are
    /// kept as separate entries.
    /// </summary>
    [Serializable, ProtoContract(Name = "AnabasisCrossInfo")]
    public class AnabasisCrossInfo : IExtensible
    {
        private readonly List<AnabasisSingleCross> _stList = new List<AnabasisSingleCross>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="stList", DataFormat=DataFormat.Default)]
        public List<AnabasisSingleCross> stList
        {
            get
            {
                return this._stList;
            }
        }
    }

    /// <summary>
    /// Root of the cross tree: cross records plus a store, each optional. A freshly created
    /// instance has both null and serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = "AnabasisData")]
    public class AnabasisData : IExtensible
    {
        private AnabasisCrossInfo _stCross;
        private PvpStoreInfo _stAnabasisStore;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue((string) null), ProtoMember(1, IsRequired=false, Name="stCross", DataFormat=DataFormat.Default)]
        public AnabasisCrossInfo stCross
        {
            get
            {
                return this._stCross;
            }
            set
            {
                this._stCross = value;
            }
        }

        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="stAnabasisStore", DataFormat=DataFormat.Default)]
        public PvpStoreInfo stAnabasisStore
        {
            get
            {
                return this._stAnabasisStore;
            }
            set
            {
                this._stAnabasisStore = value;
            }
        }
    }

    /// <summary>
    /// A single day counter. Because 0 is its default, an instance holding 0 serializes to an empty
    /// message.
    /// </summary>
    [Serializable, ProtoContract(Name = "ArchDBInfo")]
    public class ArchDBInfo : IExtensible
    {
        private int _iDays;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iDays", DataFormat=DataFormat.TwosComplement)]
        public int iDays
        {
            get
            {
                return this._iDays;
            }
            set
            {
                this._iDays = value;
            }
        }
    }

    /// <summary>
    /// One day and state pair, both plain ints with no range checks.
    /// </summary>
    [Serializable, ProtoContract(Name = "WeekAwardData")]
    public class WeekAwardData : IExtensible
    {
        private int _iDay;
        private int _iState;
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, IsRequired=false, Name="iDay", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iDay
        {
            get
            {
                return this._iDay;
            }
            set
            {
                this._iDay = value;
            }
        }

        [ProtoMember(2, IsRequired=false, Name="iState", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iState
        {
            get
            {
                return this._iState;
            }
            set
            {
                this._iState = value;
            }
        }
    }

    /// <summary>
    /// Collects WeekAwardData entries in the order they are decoded. Repeated iDay values are not
    /// merged or rejected.
    /// </summary>
    [Serializable, ProtoContract(Name = "WeekAwardDataList")]
    public class WeekAwardDataList : IExtensible
    {
        private readonly List<WeekAwardData> _stList = new List<WeekAwardData>();
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoMember(1, Name="stList", DataFormat=DataFormat.Default)]
        public List<WeekAwardData> stList
        {
            get
            {
                return this._stList;
            }
        }
    }
}
