/*
 * Defines protobuf-net message contracts for requests, responses and notifications, and holds no
 * logic beyond storing values. Each class maps private backing fields to numbered ProtoMember
 * tags, and those numbers, not property or class names, decide where a field sits on the wire, so
 * writer and reader must agree on them. Scalar and string fields declare a default that
 * protobuf-net skips when writing, so a zero, false or empty value travels as an absent field and
 * reads back as that same default. Every class keeps an IExtension slot so fields under tags it
 * does not declare survive a read and a re-write.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace GameProtocol
{
    /// <summary>
    /// Response that packs seven int counters, a repeated list of SpecialLayer entries under tag 8,
    /// an optional TowerAward under tag 9 and one more counter under tag 10 into a single message.
    /// Its tags run 1 to 10 with no gaps, and the order in which the C# members are declared has no
    /// effect on the encoding.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_EnterConqTower_Response")]
    public class Zone_EnterConqTower_Response : IExtensible
    {
        /// <summary>
        /// Backing store for tag 1; like every int here it starts at 0, matching its declared
        /// default, so a freshly built response and one read from a message without tag 1 both
        /// report 0.
        /// </summary>
        private int _iResult;
        /// <summary>
        /// Backing fields for tags 2 to 7, all int counters that start at 0; each is exposed
        /// through a plain get/set property with no validation, so negative or out-of-range values
        /// pass through untouched in both directions.
        /// </summary>
        private int _iCurLayer;
        private int _iRemainCount;
        private int _iSweepTime;
        private int _iMaxSweepLayer;
        private int _iBuyCount;
        private int _iResetCount;
        private TowerAward _stAwardList;
        
        /// <summary>
        /// Backing field for tag 10; its place in the declaration list after the award field has no
        /// bearing on the encoding, which is keyed only by the tag number.
        /// </summary>
        private int _iBuyResetCount;
        /// <summary>
        /// Holds data read under tag numbers this class does not declare; it stays null until
        /// protobuf-net or a caller asks for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// DefaultValue(0) with IsRequired=false makes protobuf-net omit this field when it holds
        /// 0, so a reader cannot tell an explicit 0 from an absent tag. TwosComplement writes the
        /// int as a plain varint: 5 costs one byte and 300 two bytes, while any negative value such
        /// as -1 is sign-extended to ten bytes.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iCurLayer", DataFormat=DataFormat.TwosComplement)]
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
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="iRemainCount", DataFormat=DataFormat.TwosComplement)]
        public int iRemainCount
        {
            get
            {
                return this._iRemainCount;
            }
            set
            {
                this._iRemainCount = value;
            }
        }
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="iSweepTime", DataFormat=DataFormat.TwosComplement)]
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
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="iMaxSweepLayer", DataFormat=DataFormat.TwosComplement)]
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
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="iBuyCount", DataFormat=DataFormat.TwosComplement)]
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
        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="iResetCount", DataFormat=DataFormat.TwosComplement)]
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
        /// <summary>
        /// Repeated field for tag 8, created once and never reassigned, which is why the property
        /// has no setter; protobuf-net fills it by adding each decoded SpecialLayer to this same
        /// list. Because items are added rather than replaced, merging a second message into an
        /// existing instance appends to what the list already holds. An empty list writes nothing,
        /// and a missing tag leaves it empty, never null.
        /// </summary>
        private readonly List<SpecialLayer> _stSpecialLayer = new List<SpecialLayer>();
        /// <summary>
        /// Carries no DefaultValue; each element is written as its own length-prefixed entry under
        /// tag 8, in list order, so three layers produce three separate tag-8 records.
        /// </summary>
        [ProtoMember(8, Name="stSpecialLayer", DataFormat=DataFormat.Default)]
        public List<SpecialLayer> stSpecialLayer
        {
            get
            {
                return this._stSpecialLayer;
            }
        }
        /// <summary>
        /// Nested TowerAward message; while the reference is null nothing is written for tag 9, and
        /// a message lacking tag 9 leaves the property null, so readers have to check for null
        /// before using it.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(9, IsRequired=false, Name="stAwardList", DataFormat=DataFormat.Default)]
        public TowerAward stAwardList
        {
            get
            {
                return this._stAwardList;
            }
            set
            {
                this._stAwardList = value;
            }
        }
        /// <summary>
        /// Highest tag in this class; a new field needs a number not yet used here, because reusing
        /// a tag would make the two sides read each other's values as the wrong field.
        /// </summary>
        [DefaultValue(0), ProtoMember(10, IsRequired=false, Name="iBuyResetCount", DataFormat=DataFormat.TwosComplement)]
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
        /// <summary>
        /// Explicit IExtensible implementation that hands the extension slot to protobuf-net's
        /// helper, which creates storage on demand only when createIfMissing is true and otherwise
        /// returns whatever is already there, possibly null. Passing the field by ref lets the
        /// helper store a newly created object back into this instance.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Single-field request; when iType is 0 nothing is written, so the encoded body is empty and
    /// identical to that of a request whose value was never set.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_ConqTowerReset_Request")]
    public class Zone_ConqTowerReset_Request : IExtensible
    {
        private int _iType;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response with a result code, a type value and three optional sub-messages under tags 3 to 5.
    /// Unlike Zone_EnterConqTower_Response, tag 3 here holds one SpecialLayerArray message rather
    /// than a repeated list of SpecialLayer, so code that reads special layers from both responses
    /// has to handle the two shapes separately.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_ConqTowerReset_Response")]
    public class Zone_ConqTowerReset_Response : IExtensible
    {
        private int _iResult;
        private int _iType;
        /// <summary>
        /// Single nested message under tag 3, not a list; it is null whenever the tag is absent
        /// from the received bytes.
        /// </summary>
        private SpecialLayerArray _stSpecialLayer;
        private TowerAward _stAwardList;
        /// <summary>
        /// Optional TeamRewardInfo sub-message, left out of the output while null.
        /// </summary>
        private TeamRewardInfo _stTeamInfo;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }
        /// <summary>
        /// The cast picks the string overload of DefaultValueAttribute, since a bare null would be
        /// ambiguous among its constructors; for this message-typed property it simply means null,
        /// and protobuf-net writes nothing while the reference is null.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="stSpecialLayer", DataFormat=DataFormat.Default)]
        public SpecialLayerArray stSpecialLayer
        {
            get
            {
                return this._stSpecialLayer;
            }
            set
            {
                this._stSpecialLayer = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="stAwardList", DataFormat=DataFormat.Default)]
        public TowerAward stAwardList
        {
            get
            {
                return this._stAwardList;
            }
            set
            {
                this._stAwardList = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(5, IsRequired=false, Name="stTeamInfo", DataFormat=DataFormat.Default)]
        public TeamRewardInfo stTeamInfo
        {
            get
            {
                return this._stTeamInfo;
            }
            set
            {
                this._stTeamInfo = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Request with no declared fields: a fresh instance encodes to zero bytes, so the operation it
    /// stands for is carried only by the message type, not by any content.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_SweepConqTower_request")]
    public class Zone_SweepConqTower_request : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Even a field-less message keeps this hook, so tags sent by the peer that this class does
        /// not know are stored rather than dropped and can be written back out.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Result code plus two counters; the same property names as in Zone_EnterConqTower_Response
    /// sit under different tags here (iSweepTime is 2 and iMaxSweepLayer is 3, against 4 and 5
    /// there), since tag numbers are scoped to each message.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_SweepConqTower_response")]
    public class Zone_SweepConqTower_response : IExtensible
    {
        private int _iResult;
        private int _iSweepTime;
        private int _iMaxSweepLayer;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }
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
        /// <summary>
        /// The order of attributes inside the brackets has no effect; this property behaves like
        /// the others and is omitted when it holds 0.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="iMaxSweepLayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Empty request like Zone_SweepConqTower_request; both encode to nothing, so their bytes alone
    /// cannot tell them apart.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_CancelSweep_Request")]
    public class Zone_CancelSweep_Request : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Uses the same nested trio under tags 3, 4 and 5 as Zone_ConqTowerReset_Response, but tag 2
    /// carries iCurLayer instead of iType, so the two responses decode each other's tag 2 as a
    /// different property.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_CancelSweep_Response")]
    public class Zone_CancelSweep_Response : IExtensible
    {
        private int _iResult;
        private int _iCurLayer;
        private SpecialLayerArray _stSpecialLayer;
        private TowerAward _stAwardList;
        private TeamRewardInfo _stTeamInfo;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }
        [ProtoMember(2, IsRequired=false, Name="iCurLayer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
        [ProtoMember(3, IsRequired=false, Name="stSpecialLayer", DataFormat=DataFormat.Default), DefaultValue((string) null)]
        public SpecialLayerArray stSpecialLayer
        {
            get
            {
                return this._stSpecialLayer;
            }
            set
            {
                this._stSpecialLayer = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="stAwardList", DataFormat=DataFormat.Default)]
        public TowerAward stAwardList
        {
            get
            {
                return this._stAwardList;
            }
            set
            {
                this._stAwardList = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(5, IsRequired=false, Name="stTeamInfo", DataFormat=DataFormat.Default)]
        public TeamRewardInfo stTeamInfo
        {
            get
            {
                return this._stTeamInfo;
            }
            set
            {
                this._stTeamInfo = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries the same four payload fields as Zone_CancelSweep_Response without iResult, so every
    /// tag is shifted down by one: iCurLayer is 1 and stTeamInfo is 4. Code that copies data
    /// between the two has to map by property, not by tag number.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_FinSweepTower_Notify")]
    public class Zone_FinSweepTower_Notify : IExtensible
    {
        private int _iCurLayer;
        private SpecialLayerArray _stSpecialLayer;
        private TowerAward _stAwardList;
        private TeamRewardInfo _stTeamInfo;
        private IExtension extensionObject;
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
        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="stSpecialLayer", DataFormat=DataFormat.Default)]
        public SpecialLayerArray stSpecialLayer
        {
            get
            {
                return this._stSpecialLayer;
            }
            set
            {
                this._stSpecialLayer = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(3, IsRequired=false, Name="stAwardList", DataFormat=DataFormat.Default)]
        public TowerAward stAwardList
        {
            get
            {
                return this._stAwardList;
            }
            set
            {
                this._stAwardList = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(4, IsRequired=false, Name="stTeamInfo", DataFormat=DataFormat.Default)]
        public TeamRewardInfo stTeamInfo
        {
            get
            {
                return this._stTeamInfo;
            }
            set
            {
                this._stTeamInfo = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Field-less request; like the other empty requests it encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_GetTowerAward_Request")]
    public class Zone_GetTowerAward_Request : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Response holding only a result code under tag 1; a result of 0 is not written, so it and an
    /// empty body decode identically.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_GetTowerAward_Response")]
    public class Zone_GetTowerAward_Response : IExtensible
    {
        private int _iResult;
        private IExtension extensionObject;
        /// <summary>
        /// The extension hook sits before the property here, which changes nothing, since only the
        /// ProtoMember tags determine the encoding.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }
    }
    /// <summary>
    /// Request with two int fields, three strings and a final int under tags 1 to 6. The strings
    /// start as string.Empty to match their declared defaults, so an empty string is omitted from
    /// the output and a missing tag reads back as empty rather than null.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_TalkMsg_Request")]
    public class Zone_TalkMsg_Request : IExtensible
    {
        private int _iChannal;
        private int _iRecieveId;
        /// <summary>
        /// Initialized to string.Empty so the property agrees with its DefaultValue("") and a
        /// caller that never sets it gets an empty string instead of null.
        /// </summary>
        private string _strName = string.Empty;
        private string _strMsg = string.Empty;
        private string _strHttp = string.Empty;
        private int _iSoundTime;
        private IExtension extensionObject;
        /// <summary>
        /// The value under tag 1 is passed through as an int with no range check, and the
        /// TwosComplement format makes any negative value cost ten bytes on the wire.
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
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iRecieveId", DataFormat=DataFormat.TwosComplement)]
        public int iRecieveId
        {
            get
            {
                return this._iRecieveId;
            }
            set
            {
                this._iRecieveId = value;
            }
        }
        /// <summary>
        /// Strings use DataFormat.Default, which protobuf encodes as a length-prefixed UTF-8 byte
        /// sequence; a value of "ab" takes one key byte, one length byte of 2 and two data bytes.
        /// </summary>
        [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="strName", DataFormat=DataFormat.Default)]
        public string strName
        {
            get
            {
                return this._strName;
            }
            // The setter stores null as given; protobuf-net writes nothing for a null string, just
            // as it skips an empty one, so the receiver sees an empty string in both cases.
            set
            {
                this._strName = value;
            }
        }
        [ProtoMember(4, IsRequired=false, Name="strMsg", DataFormat=DataFormat.Default), DefaultValue("")]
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
        [ProtoMember(5, IsRequired=false, Name="strHttp", DataFormat=DataFormat.Default), DefaultValue("")]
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
        [ProtoMember(6, IsRequired=false, Name="iSoundTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    
    /// <summary>
    /// Result code plus a TalkMsgList sub-message under tag 2, which stays null when the tag is
    /// absent.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_TalkMsg_Response")]
    public class Zone_TalkMsg_Response : IExtensible
    {
        private int _iResult;
        private TalkMsgList _stInfo;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }
        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="stInfo", DataFormat=DataFormat.Default)]
        public TalkMsgList stInfo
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
    }
    /// <summary>
    /// Two-int request; with both values at 0 the encoded body is empty.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_SoundChat_Request")]
    public class Zone_SoundChat_Request : IExtensible
    {
        private int _iChannal;
        private int _iSoundid;
        private IExtension extensionObject;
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
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iSoundid", DataFormat=DataFormat.TwosComplement)]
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Result code and an optional SoundChat sub-message under tag 2, null when the tag is absent
    /// from the received bytes.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_SoundChat_Response")]
    public class Zone_SoundChat_Response : IExtensible
    {
        private int _iResult;
        private SoundChat _stSound;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="iResult", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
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
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Single int under tag 1; an event type of 0 produces an empty body.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_LogEvent_Request")]
    public class Zone_LogEvent_Request : IExtensible
    {
        private int _iEventType;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="iEventType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iEventType
        {
            get
            {
                return this._iEventType;
            }
            set
            {
                this._iEventType = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Priority plus text under tags 1 and 2; Zone_Bulletin_Notify carries values with the same
    /// property names under tags 3 and 8, so the two messages cannot be decoded as each other even
    /// though they look alike.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_PlyEvtBulletin_Notify")]
    public class Zone_PlyEvtBulletin_Notify : IExtensible
    {
        private int _iPriorityLevel;
        /// <summary>
        /// Starts empty to match DefaultValue(""), so a notify without tag 2 yields an empty string
        /// rather than null.
        /// </summary>
        private string _strContent = string.Empty;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired=false, Name="iPriorityLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPriorityLevel
        {
            get
            {
                return this._iPriorityLevel;
            }
            set
            {
                this._iPriorityLevel = value;
            }
        }
        [ProtoMember(2, IsRequired=false, Name="strContent", DataFormat=DataFormat.Default), DefaultValue("")]
        public string strContent
        {
            get
            {
                return this._strContent;
            }
            set
            {
                this._strContent = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Seven int fields followed by the text under tag 8. The time-related values are plain ints
    /// with no unit or range enforced here; whatever the peer writes is stored unchanged, and 0 is
    /// both the default and the value an absent tag reads as.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_Bulletin_Notify")]
    public class Zone_Bulletin_Notify : IExtensible
    {
        private int _iType;
        private int _iRoleId;
        private int _iPriorityLevel;
        private int _iLoopTime;
        private int _iTrigTimes;
        private int _iStartTime;
        private int _iEndTime;
        /// <summary>
        /// Starts empty for the same reason as the other string fields, so a notify without tag 8
        /// gives an empty string, not null.
        /// </summary>
        private string _strContent = string.Empty;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iRoleId", DataFormat=DataFormat.TwosComplement)]
        public int iRoleId
        {
            get
            {
                return this._iRoleId;
            }
            set
            {
                this._iRoleId = value;
            }
        }
        [ProtoMember(3, IsRequired=false, Name="iPriorityLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPriorityLevel
        {
            get
            {
                return this._iPriorityLevel;
            }
            set
            {
                this._iPriorityLevel = value;
            }
        }
        [ProtoMember(4, IsRequired=false, Name="iLoopTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLoopTime
        {
            get
            {
                return this._iLoopTime;
            }
            set
            {
                this._iLoopTime = value;
            }
        }
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="iTrigTimes", DataFormat=DataFormat.TwosComplement)]
        public int iTrigTimes
        {
            get
            {
                return this._iTrigTimes;
            }
            set
            {
                this._iTrigTimes = value;
            }
        }
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="iStartTime", DataFormat=DataFormat.TwosComplement)]
        public int iStartTime
        {
            get
            {
                return this._iStartTime;
            }
            set
            {
                this._iStartTime = value;
            }
        }
        [DefaultValue(0), ProtoMember(7, IsRequired=false, Name="iEndTime", DataFormat=DataFormat.TwosComplement)]
        public int iEndTime
        {
            get
            {
                return this._iEndTime;
            }
            set
            {
                this._iEndTime = value;
            }
        }
        [ProtoMember(8, IsRequired=false, Name="strContent", DataFormat=DataFormat.Default), DefaultValue("")]
        public string strContent
        {
            get
            {
                return this._strContent;
            }
            set
            {
                this._strContent = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Two ints under tags 1 and 2; when both are 0 the message body is empty.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_FriendEvtDel_Notify")]
    public class Zone_FriendEvtDel_Notify : IExtensible
    {
        private int _iType;
        private int _iRoleId;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iType", DataFormat=DataFormat.TwosComplement)]
        public int iType
        {
            get
            {
                return this._iType;
            }
            set
            {
                this._iType = value;
            }
        }
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iRoleId", DataFormat=DataFormat.TwosComplement)]
        public int iRoleId
        {
            get
            {
                return this._iRoleId;
            }
            set
            {
                this._iRoleId = value;
            }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// Request with three ints and a bool under tags 1 to 4; with all four at their defaults
    /// nothing at all is written.
    /// </summary>
    [Serializable, ProtoContract(Name="Zone_ExtractBestHero_Request")]
    public class Zone_ExtractBestHero_Request : IExtensible
    {
        private int _iBatchId;
        private int _iActId;
        private int _iExtractCount;
        /// <summary>
        /// Stays false unless set; false is the declared default and is never sent.
        /// </summary>
        private bool _bFreeExtract;
        private IExtension extensionObject;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="iBatchId", DataFormat=DataFormat.TwosComplement)]
        public int iBatchId
        {
            get
            {
                return this._iBatchId;
            }
            set
            {
                this._iBatchId = value;
            }
        }
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="iActId", DataFormat=DataFormat.TwosComplement)]
        public int iActId
        {
            get
            {
                return this._iActId;
            }
            set
            {
                this._iActId = value;
            }
        }
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="iExtractCount", DataFormat=DataFormat.TwosComplement)]
        public int iExtractCount
        {
            get
            {
                return this._iExtractCount;
            }
            set
            {
                this._iExtractCount = value;
            }
        }
        /// <summary>
        /// A bool under DataFormat.Default is encoded as a varint of 1 for true; with tag 4 that is
        /// the two bytes 0x20 0x01, while false is omitted entirely.
        /// </summary>
        [DefaultValue(false), ProtoMember(4, IsRequired=false, Name="bFreeExtract", DataFormat=DataFormat.Default)]
        public bool bFreeExtract
        {
            get
            {
                return this._bFreeExtract;
            }
            set
            {
                this._bFreeExtract = value;
            }
        }
        /// <summary>
        /// Same on-demand extension lookup as the other classes; with createIfMissing false and no
        /// unknown tags received, it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
