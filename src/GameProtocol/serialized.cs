/*
 * Declares the protobuf-net message contracts for zone traffic: online role counts, friend lists,
 * friend events and combat records, game master commands, the PVE fight start, finish and reset
 * exchanges, a daily refresh notify and PVE rewards. Each class only holds data, and its
 * ProtoMember tag numbers fix the wire layout, so changing or reusing a tag breaks any peer that
 * still reads the old layout. Responses nest other contracts here, for example PveReward holding
 * TeamRewardInfo and HeroRewardInfo. Every class implements IExtensible, so fields with unknown
 * tags are kept on read and written back on the next serialize.
 */
using System;
using System.Collections.Generic;

namespace GameProtocol
{
    /// <summary>
    /// Carries four optional scalar fields. A field that still holds its DefaultValue is left off
    /// the wire, so a message with every field at 0 or "" serializes to zero bytes.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_OnlineRole_Request")]
    public class Zone_OnlineRole_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A field left unset keeps the CLR default of 0, which matches the DefaultValueAttribute
        /// below, so it is skipped when written and reads back as 0.
        /// </summary>
        private int _iWorldID;
        /// <summary>
        /// TwosComplement writes a plain varint with no zigzag step, so small positive IDs cost one
        /// or two bytes. A negative ID is sign-extended to 64 bits and always takes ten bytes. The
        /// field key is (1&lt;&lt;3)|0 = 0x08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        /// <summary>
        /// Tag 3 varint. With iRoleNum = 300 the bytes are key 0x18, then 0xAC 0x02: the low seven
        /// bits 0x2C carry the continuation bit (0xAC), and 300&gt;&gt;7 = 2 follows.
        /// </summary>
        private int _iRoleNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleNum
        {
            get { return _iRoleNum; }
            set { _iRoleNum = value; }
        }
        /// <summary>
        /// Starts as an empty string so callers never see null on a fresh instance. An empty value
        /// equals the DefaultValue "" and is not written, so sending "" and leaving the field out
        /// both read back as "".
        /// </summary>
        private string _strRecordTime = string.Empty;
        /// <summary>
        /// DataFormat.Default for a string means a length-delimited UTF-8 field. The key is
        /// (4&lt;&lt;3)|2 = 0x22, followed by the byte length and then the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strRecordTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strRecordTime
        {
            get { return _strRecordTime; }
            set { _strRecordTime = value; }
        }

        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls to reach the store for unknown
        /// fields. Extensible.GetExtensionObject creates that store in extensionObject only when
        /// createIfMissing is true, so a message with no unknown data allocates nothing.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Holds unrecognised fields met while reading, so they are re-emitted when the same
        /// instance is serialized again. Each instance owns its own store, and it starts null until
        /// the store is first needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Has no ProtoMember fields. The message type alone is the request, and a fresh instance
    /// serializes to an empty payload.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FriendList_Request")]
    public class Zone_FriendList_Request : global::ProtoBuf.IExtensible
    {

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FriendList_Response")]
    public class Zone_FriendList_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the list is never null, even after reading a message
        /// that has no entries. The property has no setter, so callers fill it with Add rather than
        /// replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BasicPlayerSummary> _stBasicPlyInfo = new global::System.Collections.Generic.List<BasicPlayerSummary>();
        /// <summary>
        /// A repeated message field: each BasicPlayerSummary is written as its own length-delimited
        /// record under tag 1, in list order, and an empty list writes nothing. Reading into an
        /// existing instance appends to the current entries rather than clearing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stBasicPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BasicPlayerSummary> stBasicPlyInfo
        {
            get { return _stBasicPlyInfo; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FriendEvtList_Request")]
    public class Zone_FriendEvtList_Request : global::ProtoBuf.IExtensible
    {

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Pairs a status code with the list of FRIENDSOCIAL entries. The two fields are independent,
    /// so the list can be filled whatever iResult holds.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FriendEvtList_Response")]
    public class Zone_FriendEvtList_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An iResult of 0 equals the DefaultValue and is left off the wire, so a reader cannot
        /// tell an explicit 0 from an absent field. A value of -1 goes out as key 0x08 plus ten
        /// varint bytes, because TwosComplement sign-extends negatives.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Same rules as the other repeated fields: never null, one tag-2 record per element in
        /// order, and entries are appended when reading into an existing instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FRIENDSOCIAL> _stFriendEvts = new global::System.Collections.Generic.List<FRIENDSOCIAL>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stFriendEvts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FRIENDSOCIAL> stFriendEvts
        {
            get { return _stFriendEvts; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FriendCombatRecord_Request")]
    public class Zone_FriendCombatRecord_Request : global::ProtoBuf.IExtensible
    {

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Same shape as Zone_FriendEvtList_Response, with a status code at tag 1 and a list at tag 2,
    /// but the list holds FRIEND_COMBAT_RECORD items.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FriendCombatRecord_Response")]
    public class Zone_FriendCombatRecord_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Starts empty and has no setter, so code that reads the response can enumerate it without
        /// a null check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FRIEND_COMBAT_RECORD> _stCombatRecords = new global::System.Collections.Generic.List<FRIEND_COMBAT_RECORD>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stCombatRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FRIEND_COMBAT_RECORD> stCombatRecords
        {
            get { return _stCombatRecords; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Carries an unsigned uin with a command string and an account string. Each field is optional
    /// and is dropped from the wire when it holds 0 or "".
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_GameMaster_Request")]
    public class Zone_GameMaster_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement is written as an unsigned varint, so values up to
        /// uint.MaxValue take at most five bytes and no value is sign-extended.
        /// </summary>
        private uint _uin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        /// <summary>
        /// Sent as length-delimited UTF-8 under tag 2. Leaving it at "" sends no command text at
        /// all.
        /// </summary>
        private string _strCommand = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strCommand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strCommand
        {
            get { return _strCommand; }
            set { _strCommand = value; }
        }
        private string _strAccount = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_GameMaster_Response")]
    public class Zone_GameMaster_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries a single status code. When that code is 0 the whole message serializes to an
        /// empty payload.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_PveStartFight_Request")]
    public class Zone_PveStartFight_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This field has no initializer and _uCrossID below has an explicit default(uint). Both
        /// start at 0, so both behave the same on the wire.
        /// </summary>
        private uint _uPinstanceID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uPinstanceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uPinstanceID
        {
            get { return _uPinstanceID; }
            set { _uPinstanceID = value; }
        }
        /// <summary>
        /// Tag 2. A value of 0 is not written, so a reader cannot tell an explicit 0 from a request
        /// that leaves uCrossID out.
        /// </summary>
        private uint _uCrossID = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uCrossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uCrossID
        {
            get { return _uCrossID; }
            set { _uCrossID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// A standalone contract with four uint counters under tags 1 to 4. The uint type keeps each
    /// value at zero or above, and a zero is not written.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PVEFightCount")]
    public class PVEFightCount : global::ProtoBuf.IExtensible
    {
        private uint _uPinstanceID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uPinstanceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uPinstanceID
        {
            get { return _uPinstanceID; }
            set { _uPinstanceID = value; }
        }
        private uint _uCrossGrpID = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uCrossGrpID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uCrossGrpID
        {
            get { return _uCrossGrpID; }
            set { _uCrossGrpID = value; }
        }
        /// <summary>
        /// Declared uint despite the i prefix, so it holds 0 to uint.MaxValue and a wire value past
        /// that range cannot be held as a negative number.
        /// </summary>
        private uint _iCount = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }
        private uint _iBuyAddTimes = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iBuyAddTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint iBuyAddTimes
        {
            get { return _iBuyAddTimes; }
            set { _iBuyAddTimes = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;

    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_PveStartFight_Response")]
    public class Zone_PveStartFight_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// A nested message that stays null unless the sender sets it. Null is not written, and a
        /// reader that finds no tag-2 field keeps null, so code that consumes the response must
        /// check it before use.
        /// </summary>
        private SpecialLayer _stSpecialLayer = null;
        /// <summary>
        /// A nested contract under DataFormat.Default is written length-prefixed: key
        /// (2&lt;&lt;3)|2 = 0x12, then the byte size of the SpecialLayer body, then the body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stSpecialLayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public SpecialLayer stSpecialLayer
        {
            get { return _stSpecialLayer; }
            set { _stSpecialLayer = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_PveReset_Request")]
    public class Zone_PveReset_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 varint, matching the IDs used by the start and finish requests. At 0 the field is
        /// not sent.
        /// </summary>
        private uint _uPinstanceID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uPinstanceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uPinstanceID
        {
            get { return _uPinstanceID; }
            set { _uPinstanceID = value; }
        }
        private uint _uCrossGrpID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uCrossGrpID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uCrossGrpID
        {
            get { return _uCrossGrpID; }
            set { _uCrossGrpID = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Same first two tags as PVEFightCount, with reset and fight counters at tags 3 and 4. It is
    /// sent nested inside Zone_PveReset_Response.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PVEResetCount")]
    public class PVEResetCount : global::ProtoBuf.IExtensible
    {
        private uint _uPinstanceID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uPinstanceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uPinstanceID
        {
            get { return _uPinstanceID; }
            set { _uPinstanceID = value; }
        }
        private uint _uCrossGrpID = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uCrossGrpID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uCrossGrpID
        {
            get { return _uCrossGrpID; }
            set { _uCrossGrpID = value; }
        }
        /// <summary>
        /// uint counter, so it cannot go below 0. It is omitted from the wire while it is 0.
        /// </summary>
        private uint _iResetCount = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResetCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint iResetCount
        {
            get { return _iResetCount; }
            set { _iResetCount = value; }
        }
        private uint _iFightCount = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint iFightCount
        {
            get { return _iFightCount; }
            set { _iFightCount = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;

    }

    /// <summary>
    /// Has two separate int status fields, result at tag 1 and iResult at tag 3, with PVEResetCount
    /// between them. A reader sees only the fields the sender set to non-zero values.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_PveReset_Response")]
    public class Zone_PveReset_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Independent of iResult: setting one does not change the other, and each is dropped from
        /// the wire when it is 0.
        /// </summary>
        private int _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Null unless set. A missing tag 2 leaves it null after reading, so check it before
        /// reading its counters.
        /// </summary>
        private PVEResetCount _ResetCount = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ResetCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PVEResetCount ResetCount
        {
            get { return _ResetCount; }
            set { _ResetCount = value; }
        }
        private int _iResult;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"DataAttr")]
    public class DataAttr : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The initializer and the DefaultValue are both enDataType.ePVE_FIGHT, so that member is
        /// never written. A record that omits tag 1 reads back as ePVE_FIGHT, not as the enum's
        /// zero value.
        /// </summary>
        private enDataType _iDataType = enDataType.ePVE_FIGHT;
        /// <summary>
        /// The enum travels as its integer value in a varint. A value the receiver's enDataType
        /// lacks can still be read and stored as that raw number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iDataType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(enDataType.ePVE_FIGHT)]
        public enDataType iDataType
        {
            get { return _iDataType; }
            set { _iDataType = value; }
        }
        /// <summary>
        /// Tag 2 signed value. Zero is omitted and negatives take ten bytes, as with the other
        /// TwosComplement ints.
        /// </summary>
        private int _iDataValue;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDataValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iDataValue
        {
            get { return _iDataValue; }
            set { _iDataValue = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;

    }

    /// <summary>
    /// Carries only a list of DataAttr records. An empty list produces an empty payload.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_DailyFresh_Notify")]
    public class Zone_DailyFresh_Notify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null. Each DataAttr is a separate length-delimited tag-1 record, and a record's
        /// tag-2 value can be repeated across entries without any check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DataAttr> _stData = new global::System.Collections.Generic.List<DataAttr>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DataAttr> stData
        {
            get { return _stData; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Reports the outcome of one fight under five optional tags. Any field left at 0 is not sent.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"Zone_PveFinFight_Request")]
    public class Zone_PveFinFight_Request : global::ProtoBuf.IExtensible
    {
        private uint _uPinstanceID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uPinstanceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uPinstanceID
        {
            get { return _uPinstanceID; }
            set { _uPinstanceID = value; }
        }
        private uint _uCrossID = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uCrossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uCrossID
        {
            get { return _uCrossID; }
            set { _uCrossID = value; }
        }
        /// <summary>
        /// Declared int rather than bool, so the wire carries whatever integer the sender sets. A
        /// value of 0 is omitted and reads back as 0.
        /// </summary>
        private int _bIsWin;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bIsWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bIsWin
        {
            get { return _bIsWin; }
            set { _bIsWin = value; }
        }
        /// <summary>
        /// Unsigned varint at tag 4. At 0 the field is absent from the payload.
        /// </summary>
        private uint _uPveStar = default(uint);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uPveStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uPveStar
        {
            get { return _uPveStar; }
            set { _uPveStar = value; }
        }
        /// <summary>
        /// Tag 5 uint. The name is used as it stands on the wire, so renaming the property is
        /// harmless but changing the Name or the tag is not.
        /// </summary>
        private uint _uMineDemageCount = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uMineDemageCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uMineDemageCount
        {
            get { return _uMineDemageCount; }
            set { _uMineDemageCount = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Five optional fields under tags 1 to 5: two uint IDs and three signed ints. It is carried in
    /// the lists of AllHeroRewardInfo and PveReward.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"HeroRewardInfo")]
    public class HeroRewardInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// uOldHeroID and uHeroID are separate uint fields, each omitted at 0, so a receiver gets
        /// both only when both are non-zero.
        /// </summary>
        private uint _uOldHeroID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uOldHeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uOldHeroID
        {
            get { return _uOldHeroID; }
            set { _uOldHeroID = value; }
        }
        private uint _uHeroID = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uHeroID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uHeroID
        {
            get { return _uHeroID; }
            set { _uHeroID = value; }
        }
        private int _iNewLevel = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iNewLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNewLevel
        {
            get { return _iNewLevel; }
            set { _iNewLevel = value; }
        }
        private int _iNewExp = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iNewExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNewExp
        {
            get { return _iNewExp; }
            set { _iNewExp = value; }
        }
        /// <summary>
        /// Signed, so a negative amount can be sent, costing ten varint bytes.
        /// </summary>
        private int _iAddExp = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAddExp
        {
            get { return _iAddExp; }
            set { _iAddExp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;

    }

    /// <summary>
    /// Holds the same level and experience trio as HeroRewardInfo without the two IDs, so its tags
    /// start at 1 rather than 3.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"TeamRewardInfo")]
    public class TeamRewardInfo : global::ProtoBuf.IExtensible
    {
        private int _iNewLevel = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iNewLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNewLevel
        {
            get { return _iNewLevel; }
            set { _iNewLevel = value; }
        }
        private int _iNewExp = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNewExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNewExp
        {
            get { return _iNewExp; }
            set { _iNewExp = value; }
        }
        private int _iAddExp = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAddExp
        {
            get { return _iAddExp; }
            set { _iAddExp = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;

    }

    /// <summary>
    /// Wraps a single repeated HeroRewardInfo field at tag 1. An empty list yields an empty
    /// payload.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"AllHeroRewardInfo")]
    public class AllHeroRewardInfo : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<HeroRewardInfo> _HeroInfos = new global::System.Collections.Generic.List<HeroRewardInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"HeroInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroRewardInfo> HeroInfos
        {
            get { return _HeroInfos; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;
    }

    /// <summary>
    /// Groups a gold amount, a nested TeamRewardInfo, a HeroRewardInfo list, a single OneHeroInfo
    /// and a DropInfoList. Every nested message is optional and stays null when absent.
    /// </summary>
    [System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"PveReward")]
    public class PveReward : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 signed varint. A value of 0 is not sent, and a negative value is written
        /// sign-extended in ten bytes.
        /// </summary>
        private int _iAddGold = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iAddGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAddGold
        {
            get { return _iAddGold; }
            set { _iAddGold = value; }
        }
        /// <summary>
        /// Null unless set. A sender that omits it leaves the receiver with null, so check it
        /// before reading levels or experience.
        /// </summary>
        private TeamRewardInfo _TeamInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"TeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public TeamRewardInfo TeamInfo
        {
            get { return _TeamInfo; }
            set { _TeamInfo = value; }
        }
        /// <summary>
        /// Never null, and written as one tag-3 record per hero in list order. Reading into an
        /// instance that already has entries appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<HeroRewardInfo> _HeroInfos = new global::System.Collections.Generic.List<HeroRewardInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"HeroInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<HeroRewardInfo> HeroInfos
        {
            get { return _HeroInfos; }
        }
        /// <summary>
        /// Tag 4 single nested message, separate from the HeroInfos list at tag 3. Both can be
        /// present in the same reward.
        /// </summary>
        private OneHeroInfo _stHeroInfo = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public OneHeroInfo stHeroInfo
        {
            get { return _stHeroInfo; }
            set { _stHeroInfo = value; }
        }
        /// <summary>
        /// Tag 5 nested DropInfoList, null when no such field arrives. Its contents follow
        /// DropInfoList's own contract.
        /// </summary>
        private DropInfoList _stDropList = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        /// <summary>
        /// Same lazy extension store as the other contracts, so unknown reward fields are kept when
        /// a PveReward is read and written back.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private global::ProtoBuf.IExtension extensionObject;

    }

}
