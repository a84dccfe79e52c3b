/*
 * Defines protobuf-net message contracts for PVP store, PVP rank and history, player lookup and
 * friend-request traffic, and each class only holds data whose ProtoMember tag numbers, not
 * property names, fix the wire layout. Scalar fields are optional varints that are left off the
 * wire when they equal their DefaultValue, nested messages are left off when null, and list
 * properties become repeated fields that deserialization fills in place. Several types embed
 * others, for example PvpHistoryInfo inside two list holders, so renumbering a tag in an embedded
 * type changes every message that carries it. Each class keeps fields with undeclared tags in a
 * lazily created extension object, so such data survives a read followed by a rewrite.
 */
namespace GameProtocol {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using ProtoBuf;

    #region Messages 
    #region Zone_PVPStore_Buy_Request
    /// <summary>
    /// Three optional int fields at tags 1 to 3, each omitted when zero. A request whose fields are
    /// all zero therefore serializes to an empty body, and the reader then sees all three as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPStore_Buy_Request")]
    [global::System.Serializable]
    public class Zone_PVPStore_Buy_Request : IExtensible
    {
        private int _iItemid;
        /// <summary>
        /// TwosComplement writes a plain varint. iItemid = 300 goes out as key byte 0x08 ((1
        /// &lt;&lt; 3) | 0) followed by 0xAC 0x02, three bytes in all. A negative value always
        /// takes ten bytes because the sign is extended to 64 bits before encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        private int _iItemNum;
        /// <summary>
        /// The key for tag 2 is (2 &lt;&lt; 3) | 0 = 0x10, so iItemNum = 5 is written as 0x10 0x05.
        /// A reader built against a different tag number would store the count under another field
        /// or keep it only as extension data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private int _iSlotid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iSlotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSlotid
        {
            get { return _iSlotid; }
            set { _iSlotid = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare. It stays null until protobuf-net
        /// asks with createIfMissing true, so a message carrying only known fields allocates
        /// nothing extra.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps the extension hook off the public surface.
        /// The field is passed by ref so Extensible.GetExtensionObject can create the object and
        /// store it back on first demand.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPStore_Buy_Response
    /// <summary>
    /// Carries the request's three values again, but under different tags. iItemid is tag 2 here
    /// instead of 1, iItemNum is 3 instead of 2, and iSlotid is 6 instead of 3. Code copying
    /// between the two types must go by property, never by tag number. iResult sits at tag 1 and is
    /// not written when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPStore_Buy_Response")]
    [global::System.Serializable]
    public class Zone_PVPStore_Buy_Response : IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iItemid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        private int _iItemNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private int _iBuyCount;
        /// <summary>
        /// Tag 4 is added between the echoed fields and iCurHonor. Reordering these declarations is
        /// harmless, because only the tag numbers in the attributes decide the wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }
        private int _iCurHonor;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iCurHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurHonor
        {
            get { return _iCurHonor; }
            set { _iCurHonor = value; }
        }
        private int _iSlotid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iSlotid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSlotid
        {
            get { return _iSlotid; }
            set { _iSlotid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPStoreInfo_Notify
    /// <summary>
    /// Mixes three int counters with three nested store messages. Any nested one left null is
    /// absent on the wire and comes back null, so readers must null-check stStoreInfo, stMaster and
    /// stAnabasis before use.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPStoreInfo_Notify")]
    [global::System.Serializable]
    public class Zone_PVPStoreInfo_Notify : IExtensible
    {
        private int _iStoreType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iStoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iStoreType
        {
            get { return _iStoreType; }
            set { _iStoreType = value; }
        }
        private PvpStoreInfo _stStoreInfo;
        /// <summary>
        /// A message-typed member with DataFormat.Default is written as a length-prefixed
        /// submessage. That is key byte 0x12 ((2 &lt;&lt; 3) | 2), then the byte length of the
        /// encoded PvpStoreInfo, then its bytes. An empty PvpStoreInfo still costs two bytes, which
        /// is how it stays distinguishable from null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stStoreInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PvpStoreInfo stStoreInfo
        {
            get { return _stStoreInfo; }
            set { _stStoreInfo = value; }
        }
        private int _iFreshCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iFreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFreshCount
        {
            get { return _iFreshCount; }
            set { _iFreshCount = value; }
        }
        private MasterFightStore _stMaster;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stMaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MasterFightStore stMaster
        {
            get { return _stMaster; }
            set { _stMaster = value; }
        }
        private PvpStoreInfo _stAnabasis;
        /// <summary>
        /// Same PvpStoreInfo type as tag 2, and the two are told apart only by their tag numbers.
        /// Swapping tags 2 and 5 would silently swap which store a reader fills.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stAnabasis", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PvpStoreInfo stAnabasis
        {
            get { return _stAnabasis; }
            set { _stAnabasis = value; }
        }
        private int _iAnabasisFreshCount;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iAnabasisFreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAnabasisFreshCount
        {
            get { return _iAnabasisFreshCount; }
            set { _iAnabasisFreshCount = value; }
        }
        private int _iAnaCrossFreshCount;
        /// <summary>
        /// The third counter in this message, at tag 7, alongside iFreshCount at 3 and
        /// iAnabasisFreshCount at 6. Each is omitted when zero, so a reader cannot distinguish
        /// "sent as 0" from "not sent".
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iAnaCrossFreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAnaCrossFreshCount
        {
            get { return _iAnaCrossFreshCount; }
            set { _iAnaCrossFreshCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPStore_Fresh_Request
    /// <summary>
    /// Declares no fields, so a new instance serializes to zero bytes. Anything written for it
    /// beyond that comes only from retained extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPStore_Fresh_Request")]
    [global::System.Serializable]
    public class Zone_PVPStore_Fresh_Request : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPStore_Fresh_Response
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPStore_Fresh_Response")]
    [global::System.Serializable]
    public class Zone_PVPStore_Fresh_Response : IExtensible
    {
        /// <summary>
        /// Tag 1 again holds iResult, the same position it takes in every response type in this
        /// namespace. A zero result is not written.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iFreshCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iFreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFreshCount
        {
            get { return _iFreshCount; }
            set { _iFreshCount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPRankList_Notify
    /// <summary>
    /// A repeated list of FightInfo records at tag 1, followed by one scalar counter at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPRankList_Notify")]
    [global::System.Serializable]
    public class Zone_PVPRankList_Notify : IExtensible
    {
        /// <summary>
        /// Readonly and created up front, so the getter never returns null. Having no setter,
        /// protobuf-net adds each decoded FightInfo to this same list. Deserializing into an
        /// instance that already holds entries therefore appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FightInfo> _stInfo = new global::System.Collections.Generic.List<FightInfo>();
        /// <summary>
        /// Has no IsRequired or DefaultValue, because a repeated field has no single default. An
        /// empty list writes nothing. Each element is written as its own length-prefixed record
        /// under tag 1 in list order, so the order survives the trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FightInfo> stInfo
        {
            get { return _stInfo; }
        }

        private int _ipvpfightcount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ipvpfightcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ipvpfightcount
        {
            get { return _ipvpfightcount; }
            set { _ipvpfightcount = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPHishtory_Request
    /// <summary>
    /// Also field-less, so its body is empty. It differs from Zone_PVPStore_Fresh_Request only by
    /// class and contract name, not by content.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPHishtory_Request")]
    [global::System.Serializable]
    public class Zone_PVPHishtory_Request : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region PvpHistoryInfo
    /// <summary>
    /// Twelve fields at tags 1 to 12, all within 1 to 15, so each field key fits in one byte. A
    /// field added at tag 16 or above would need a two-byte key. Instances travel inside the
    /// stPvpInfo lists of Zone_PVPHistory_Response and AllPVPHistory.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PvpHistoryInfo")]
    [global::System.Serializable]
    public class PvpHistoryInfo : IExtensible
    {
        /// <summary>
        /// Starts as an empty string matching its DefaultValue. A record that omits tag 1 therefore
        /// still yields a non-null name, and a name equal to the default is not written.
        /// </summary>
        private string _strAttackName = "";
        /// <summary>
        /// Strings are written as UTF-8 with a length prefix under wire type 2. A four-character
        /// ASCII name costs one key byte, one length byte and four data bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAttackName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAttackName
        {
            get { return _strAttackName; }
            set { _strAttackName = value; }
        }
        private string _strBeAttackName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strBeAttackName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strBeAttackName
        {
            get { return _strBeAttackName; }
            set { _strBeAttackName = value; }
        }
        private int _iFightType;
        /// <summary>
        /// Encoded as a varint like the other ints. Values 0 to 127 take one byte after the key,
        /// and 128 to 16383 take two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iFightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightType
        {
            get { return _iFightType; }
            set { _iFightType = value; }
        }
        private int _iAttackTime;
        /// <summary>
        /// Signed 32-bit and varint-encoded. Three varint bytes hold 21 bits, so values up to
        /// 2097151 fit in three bytes, and 2097152 or above needs four or five.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttackTime
        {
            get { return _iAttackTime; }
            set { _iAttackTime = value; }
        }
        private int _iOldIdx;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iOldIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iOldIdx
        {
            get { return _iOldIdx; }
            set { _iOldIdx = value; }
        }
        private int _iNewIdx;
        /// <summary>
        /// Paired with iOldIdx at tag 5. Both are independent optional ints, and a zero in either
        /// is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iNewIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iNewIdx
        {
            get { return _iNewIdx; }
            set { _iNewIdx = value; }
        }
        private int _iAgainstLv;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iAgainstLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAgainstLv
        {
            get { return _iAgainstLv; }
            set { _iAgainstLv = value; }
        }
        private int _iPicid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iPicid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPicid
        {
            get { return _iPicid; }
            set { _iPicid = value; }
        }
        private int _iRoleid;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        private int _iVipLv;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iVipLv
        {
            get { return _iVipLv; }
            set { _iVipLv = value; }
        }
        private int _iIsRevenge;
        /// <summary>
        /// Declared as an int, not a bool, so any integer can travel in it. Zero is the omitted
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iIsRevenge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iIsRevenge
        {
            get { return _iIsRevenge; }
            set { _iIsRevenge = value; }
        }
        private int _iTalentid;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iTalentid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalentid
        {
            get { return _iTalentid; }
            set { _iTalentid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_PVPHistory_Response
    /// <summary>
    /// Result at tag 1 and the history list at tag 2. AllPVPHistory carries the same list at tag 1
    /// instead, so the bytes of one parsed as the other would put the list in the wrong field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_PVPHistory_Response")]
    [global::System.Serializable]
    public class Zone_PVPHistory_Response : IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Readonly list, so a reader appends PvpHistoryInfo records here in wire order. It is
        /// never replaced by a setter and never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PvpHistoryInfo> _stPvpInfo = new global::System.Collections.Generic.List<PvpHistoryInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"stPvpInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PvpHistoryInfo> stPvpInfo
        {
            get { return _stPvpInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region AllPVPHistory
    /// <summary>
    /// Holds only a PvpHistoryInfo list at tag 1, with no result code.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"AllPVPHistory")]
    [global::System.Serializable]
    public class AllPVPHistory : IExtensible
    {
        /// <summary>
        /// Same list handling as the other list holders: created up front, filled by appending, and
        /// written as one length-prefixed record per entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PvpHistoryInfo> _stPvpInfo = new global::System.Collections.Generic.List<PvpHistoryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stPvpInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PvpHistoryInfo> stPvpInfo
        {
            get { return _stPvpInfo; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_QueryBasicPlayerById_Request
    /// <summary>
    /// A single optional role id at tag 1. A zero id is not written, so a reader sees an empty body
    /// and gets 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_QueryBasicPlayerById_Request")]
    [global::System.Serializable]
    public class Zone_QueryBasicPlayerById_Request : IExtensible
    {
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_QueryBasicPlayerById_Response
    /// <summary>
    /// Pairs iResult with a BasicPlayerSummary. The summary is null when omitted, for example when
    /// the sender leaves it unset alongside a non-zero result.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_QueryBasicPlayerById_Response")]
    [global::System.Serializable]
    public class Zone_QueryBasicPlayerById_Response : IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private BasicPlayerSummary _stBasicPlyInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stBasicPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BasicPlayerSummary stBasicPlyInfo
        {
            get { return _stBasicPlyInfo; }
            set { _stBasicPlyInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_QueryPlayerById_Request
    /// <summary>
    /// Adds iType and iWorldId to the role id carried by Zone_QueryBasicPlayerById_Request.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_QueryPlayerById_Request")]
    [global::System.Serializable]
    public class Zone_QueryPlayerById_Request : IExtensible
    {
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        /// <summary>
        /// Initialised to RobotType.enCOMMON to agree with its DefaultValue. The writer skips
        /// enCOMMON, and a reader that finds tag 2 absent keeps this initial value, so enCOMMON
        /// survives the round trip. If the initializer and the attribute disagreed, an omitted
        /// field would come back as a different value.
        /// </summary>
        private RobotType _iType = RobotType.enCOMMON;
        /// <summary>
        /// TwosComplement stores the enum's underlying integer as a varint. The wire therefore
        /// fixes the enum's numeric values, not its member names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RobotType.enCOMMON)]
        public RobotType iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private int _iWorldId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldId
        {
            get { return _iWorldId; }
            set { _iWorldId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_QueryPlayerById_Response
    /// <summary>
    /// Carries iType and iWorldId at tags 3 and 4, one higher than in the request because tag 2
    /// here holds the PlayerSummaryInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_QueryPlayerById_Response")]
    [global::System.Serializable]
    public class Zone_QueryPlayerById_Response : IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private PlayerSummaryInfo _stPlySummaryInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stPlySummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerSummaryInfo stPlySummaryInfo
        {
            get { return _stPlySummaryInfo; }
            set { _stPlySummaryInfo = value; }
        }
        private RobotType _iType = RobotType.enCOMMON;
        /// <summary>
        /// Same initializer and DefaultValue pairing as the request's iType, so an omitted tag 3
        /// reads back as RobotType.enCOMMON.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RobotType.enCOMMON)]
        public RobotType iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private int _iWorldId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldId
        {
            get { return _iWorldId; }
            set { _iWorldId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_SummaryList_Response
    /// <summary>
    /// Holds a single PlayerSummaryInfo at tag 1 and no result code. The property is null when the
    /// field is absent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_SummaryList_Response")]
    [global::System.Serializable]
    public class Zone_SummaryList_Response : IExtensible
    {
        private PlayerSummaryInfo _stPlySummaryInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stPlySummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerSummaryInfo stPlySummaryInfo
        {
            get { return _stPlySummaryInfo; }
            set { _stPlySummaryInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_ApplyAddFriend_Request
    /// <summary>
    /// Role id at tag 1, omitted when zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ApplyAddFriend_Request")]
    [global::System.Serializable]
    public class Zone_ApplyAddFriend_Request : IExtensible
    {
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_ApplyAddFriend_Response
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ApplyAddFriend_Response")]
    [global::System.Serializable]
    public class Zone_ApplyAddFriend_Response : IExtensible
    {
        /// <summary>
        /// A result at tag 1 and the role id at tag 2, one tag later than in the request.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_ApplyAddFriend_Notify
    /// <summary>
    /// Carries only a BasicPlayerSummary, the same type returned by
    /// Zone_QueryBasicPlayerById_Response. Readers must handle it being null.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ApplyAddFriend_Notify")]
    [global::System.Serializable]
    public class Zone_ApplyAddFriend_Notify : IExtensible
    {
        private BasicPlayerSummary _stBasicPlyInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stBasicPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BasicPlayerSummary stBasicPlyInfo
        {
            get { return _stBasicPlyInfo; }
            set { _stBasicPlyInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_HandleApplyAddFriend_Request
    [global::ProtoBuf.ProtoContract(Name = @"Zone_HandleApplyAddFriend_Request")]
    [global::System.Serializable]
    public class Zone_HandleApplyAddFriend_Request : IExtensible
    {
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        /// <summary>
        /// A bool with DataFormat.Default is a one-byte varint. False equals the DefaultValue and
        /// is not written, so a request with bAgree false carries only the iRoleId key and varint.
        /// A reader that sees no tag 2 leaves bAgree false.
        /// </summary>
        private bool _bAgree = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bAgree
        {
            get { return _bAgree; }
            set { _bAgree = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region Zone_HandleApplyAddFriend_Response
    /// <summary>
    /// Holds iResult at tag 1 followed by the same iRoleId and bAgree pair as the handle request,
    /// shifted to tags 2 and 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_HandleApplyAddFriend_Response")]
    [global::System.Serializable]
    public class Zone_HandleApplyAddFriend_Response : IExtensible
    {
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        /// <summary>
        /// As in the request, false is omitted. A response with a zero result, zero role id and
        /// false bAgree serializes to an empty body.
        /// </summary>
        private bool _bAgree = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bAgree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bAgree
        {
            get { return _bAgree; }
            set { _bAgree = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #endregion
}
