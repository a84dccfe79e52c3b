/*
 * Declares twelve protobuf-net message contracts carrying ids, result codes, strings, flags and
 * counters. By class name they form request and response pairs for role create, fetch, update and
 * kick, plus a zone-change notice and online-statistics records. Each class wraps private backing
 * fields in properties whose ProtoMember tags set the wire layout, and protobuf-net does all the
 * encoding. Some messages nest others: WorldOnlineInfo holds a list of ZoneOnlineInfo,
 * World_OnlineStat_Request holds one WorldOnlineInfo, and several role messages embed GameUserInfo
 * or ZoneList as length-delimited submessages. Every class keeps an extension object so that
 * unknown fields survive a read followed by a rewrite.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace GameProtocol
{
    /// <summary>
    /// Only two fields: a uint at tag 1 and a nested ZoneList at tag 2. If stZones is left null and
    /// worldID is 0, the message encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_ZoneChanged_Notify")]
    public class World_ZoneChanged_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A uint with TwosComplement is written as an unsigned varint with no sign extension. For
        /// example, 3000000000 takes five bytes, and 0 is skipped because it equals the default.
        /// </summary>
        private uint _worldID;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"worldID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint worldID
        {
            get { return _worldID; }
            set { _worldID = value; }
        }

        /// <summary>
        /// The null initial value together with DefaultValue(null) keeps the submessage off the
        /// wire until a ZoneList is assigned. Once assigned, DataFormat.Default writes it
        /// length-prefixed under key (2 &lt;&lt; 3) | 2 = 0x12.
        /// </summary>
        private ZoneList _stZones = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"stZones", DataFormat = ProtoBuf.DataFormat.Default)]
        public ZoneList stZones
        {
            get { return _stZones; }
            set { _stZones = value; }
        }
        /// <summary>
        /// Stays null unless the decoder meets a tag other than 1 or 2, or something asks for it
        /// with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All six fields are optional, so decoding accepts a message with any subset of them present.
    /// A missing nickname or birth data shows up as an empty string or null rather than as an
    /// error.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_CreateRole_Request")]
    public class World_CreateRole_Request : ProtoBuf.IExtensible
    {
        private uint _uin;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private uint _world;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"world", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint world
        {
            get { return _world; }
            set { _world = value; }
        }

        /// <summary>
        /// Written as a length-prefixed UTF-8 string. Starting at string.Empty, which equals
        /// DefaultValue(""), means an unset nickname is omitted and decodes back as empty rather
        /// than null.
        /// </summary>
        private string _szNickName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"szNickName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string szNickName
        {
            get { return _szNickName; }
            set { _szNickName = value; }
        }

        /// <summary>
        /// This nested message is written under key (4 &lt;&lt; 3) | 2 = 0x22 only when it is
        /// non-null. A reader that gets no tag 4 is left with null here, so code reading
        /// stBirthData has to handle null.
        /// </summary>
        private GameUserInfo _stBirthData = null;
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name=@"stBirthData", DataFormat = ProtoBuf.DataFormat.Default)]
        public GameUserInfo stBirthData
        {
            get { return _stBirthData; }
            set { _stBirthData = value; }
        }

        /// <summary>
        /// Like szNickName, this is an empty string by default and is omitted on the wire while
        /// empty.
        /// </summary>
        private string _namekey = string.Empty;
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name=@"namekey", DataFormat = ProtoBuf.DataFormat.Default)]
        public string namekey
        {
            get { return _namekey; }
            set { _namekey = value; }
        }

        /// <summary>
        /// In this request uRoleId sits at tag 6, while the matching response places it at tag 4.
        /// Tags are numbered per message, so the two need not agree, but each must stay fixed.
        /// </summary>
        private uint _uRoleId;
        [DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name=@"uRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// iResult is at tag 1 here, ahead of the echoed uin and szNickName. A zero result is not
    /// written because it equals the default, and a negative one costs ten bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_CreateRole_Response")]
    public class World_CreateRole_Response : ProtoBuf.IExtensible
    {
        private int _iResult;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private uint _uin;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        /// <summary>
        /// This echoes the request's nickname field under a different tag, 3 in both messages by
        /// chance; the string is omitted while empty.
        /// </summary>
        private string _szNickName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"szNickName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string szNickName
        {
            get { return _szNickName; }
            set { _szNickName = value; }
        }

        /// <summary>
        /// Tags 4 and 5 carry the role and world ids as unsigned varints, so each is sent only when
        /// nonzero.
        /// </summary>
        private uint _uRoleId;
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name=@"uRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }

        private uint _uWorldId;
        [DefaultValue(default(uint))]
        [ProtoMember(5, IsRequired = false, Name=@"uWorldId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uWorldId
        {
            get { return _uWorldId; }
            set { _uWorldId = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A fetch is keyed by uin, worldID and uRoleId. All three are uint varints omitted when 0, so
    /// a request that sets none of them encodes only bIsLogin and iReqID, if those are set.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_FetchRole_Request")]
    public class World_FetchRole_Request : ProtoBuf.IExtensible
    {
        private uint _uin;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private uint _worldID;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"worldID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint worldID
        {
            get { return _worldID; }
            set { _worldID = value; }
        }

        /// <summary>
        /// A bool is written as varint 1 only when true; false equals the default and is skipped,
        /// so an absent tag 3 decodes as false.
        /// </summary>
        private bool _bIsLogin = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(3, IsRequired = false, Name=@"bIsLogin", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bIsLogin
        {
            get { return _bIsLogin; }
            set { _bIsLogin = value; }
        }

        /// <summary>
        /// A signed int that also sits at tag 4 in World_UpdateRole_Request. Like other ints it is
        /// skipped at 0, and it costs ten bytes when negative.
        /// </summary>
        private int _iReqID;
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"iReqID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iReqID
        {
            get { return _iReqID; }
            set { _iReqID = value; }
        }

        private uint _uRoleId;
        [DefaultValue(default(uint))]
        [ProtoMember(5, IsRequired = false, Name=@"uRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The field order uin, uRoleId, iResult matches World_UpdateRole_Response tag for tag, while
    /// the create and kick responses put iResult at tag 1 instead.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_FetchRole_Response")]
    public class World_FetchRole_Response : ProtoBuf.IExtensible
    {
        private uint _uin;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private uint _uRoleId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"uRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }

        private int _iResult;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// When set, the embedded GameUserInfo travels length-delimited under key 0x22. If the
        /// sender leaves it null, no tag 4 appears and readers see null.
        /// </summary>
        private GameUserInfo _stUserInfo = null;
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name=@"stUserInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public GameUserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Seven optional fields: three uint ids, a signed request id, an embedded GameUserInfo, a flag
    /// and a signed int at tag 7. Any of them may be absent on the wire and decode to its default.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_UpdateRole_Request")]
    public class World_UpdateRole_Request : ProtoBuf.IExtensible
    {
        private uint _uin;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private uint _uRoleId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"uRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }

        private uint _world;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name=@"world", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint world
        {
            get { return _world; }
            set { _world = value; }
        }

        private int _iReqID;
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"iReqID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iReqID
        {
            get { return _iReqID; }
            set { _iReqID = value; }
        }

        /// <summary>
        /// Null by default and skipped while null. When assigned, the whole nested message is
        /// written under key (5 &lt;&lt; 3) | 2 = 0x2A.
        /// </summary>
        private GameUserInfo _stUserInfo = null;
        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name=@"stUserInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public GameUserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        /// <summary>
        /// False is the default and is not written, so only a true value sets tag 6 on the wire.
        /// </summary>
        private bool _bNeedResponse = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(6, IsRequired = false, Name=@"bNeedResponse", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bNeedResponse
        {
            get { return _bNeedResponse; }
            set { _bNeedResponse = value; }
        }

        /// <summary>
        /// A signed int skipped at 0; a negative value would take ten bytes as a TwosComplement
        /// varint.
        /// </summary>
        private int _iUpdateTime;
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"iUpdateTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iUpdateTime
        {
            get { return _iUpdateTime; }
            set { _iUpdateTime = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries no payload beyond ids and a result code. A zero iResult with zero ids encodes to an
    /// empty message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_UpdateRole_Response")]
    public class World_UpdateRole_Response : ProtoBuf.IExtensible
    {
        private uint _uin;
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private uint _uRoleId;
        [DefaultValue(default(uint))]
        [ProtoMember(2, IsRequired = false, Name=@"uRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }

        private int _iResult;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The world, zone and session ids here are signed ints, unlike the uint world ids in the role
    /// messages, so moving a value between them takes a cast. The kicked player's uin at tag 4 is a
    /// uint.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_KickRole_Request")]
    public class World_KickRole_Request : ProtoBuf.IExtensible
    {
        private int _iFromWorldID;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iFromWorldID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iFromWorldID
        {
            get { return _iFromWorldID; }
            set { _iFromWorldID = value; }
        }

        private int _iFromZoneID;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"iFromZoneID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iFromZoneID
        {
            get { return _iFromZoneID; }
            set { _iFromZoneID = value; }
        }

        private int _iSessionID;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"iSessionID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iSessionID
        {
            get { return _iSessionID; }
            set { _iSessionID = value; }
        }

        /// <summary>
        /// An unsigned varint, skipped at 0.
        /// </summary>
        private uint _uKickedUin;
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name=@"uKickedUin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public uint uKickedUin
        {
            get { return _uKickedUin; }
            set { _uKickedUin = value; }
        }

        private bool _bIsLogin = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(5, IsRequired = false, Name=@"bIsLogin", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bIsLogin
        {
            get { return _bIsLogin; }
            set { _bIsLogin = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 2 to 4 and 6 carry the same names as request tags 1 to 3 and 5, shifted by one because
    /// iResult takes tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_KickRole_Response")]
    public class World_KickRole_Response : ProtoBuf.IExtensible
    {
        private int _iResult;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iFromWorldID;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"iFromWorldID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iFromWorldID
        {
            get { return _iFromWorldID; }
            set { _iFromWorldID = value; }
        }

        private int _iFromZoneID;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"iFromZoneID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iFromZoneID
        {
            get { return _iFromZoneID; }
            set { _iFromZoneID = value; }
        }

        private int _iSessionID;
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"iSessionID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iSessionID
        {
            get { return _iSessionID; }
            set { _iSessionID = value; }
        }

        /// <summary>
        /// Here uin is a signed int, whereas the request's uKickedUin is a uint. A value above
        /// int.MaxValue would need an unchecked cast to fit this field.
        /// </summary>
        private int _uin;
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"uin", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private bool _bIsLogin = default(bool);
        [DefaultValue(default(bool))]
        [ProtoMember(6, IsRequired = false, Name=@"bIsLogin", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool bIsLogin
        {
            get { return _bIsLogin; }
            set { _bIsLogin = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This element of WorldOnlineInfo.stZoneInfos has just two signed ints. Each list entry is
    /// written as its own length-delimited record, so an entry with both values at 0 still appears,
    /// with length 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"ZoneOnlineInfo")]
    public class ZoneOnlineInfo : ProtoBuf.IExtensible
    {
        private int _iZoneID;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }

        private int _iRoleNum;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"iRoleNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iRoleNum
        {
            get { return _iRoleNum; }
            set { _iRoleNum = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six scalar counters at tags 1 to 6 plus a repeated zone list at tag 7. Each scalar is
    /// omitted when 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"WorldOnlineInfo")]
    public class WorldOnlineInfo : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Although it is declared first, the list uses tag 7 and is written after tags 1 to 6,
        /// because protobuf-net emits members in tag order. It is readonly and get-only, so
        /// deserialization adds to this existing list; it is never null, and an empty list writes
        /// nothing. Each entry is written under key (7 &lt;&lt; 3) | 2 = 0x3A.
        /// </summary>
        private readonly List<GameProtocol.ZoneOnlineInfo> _stZoneInfos = new List<GameProtocol.ZoneOnlineInfo>();
        [ProtoMember(7, Name=@"stZoneInfos", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.ZoneOnlineInfo> stZoneInfos
        {
            get { return _stZoneInfos; }
        }

        private int _iWorldID;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }

        /// <summary>
        /// The counters are independent fields. The class does not check that iOnlineRoleNum equals
        /// the sum of iRoleNum across stZoneInfos, or that iActiveZoneNum equals the list's Count.
        /// </summary>
        private int _iOnlineRoleNum;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"iOnlineRoleNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iOnlineRoleNum
        {
            get { return _iOnlineRoleNum; }
            set { _iOnlineRoleNum = value; }
        }

        private int _iRegisterNum;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"iRegisterNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iRegisterNum
        {
            get { return _iRegisterNum; }
            set { _iRegisterNum = value; }
        }

        /// <summary>
        /// The maxima are plain values too; nothing here keeps iOnlineRoleNum at or below
        /// iMaxOnlineNum, or iRegisterNum at or below iMaxRegisterNum.
        /// </summary>
        private int _iMaxOnlineNum;
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name=@"iMaxOnlineNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iMaxOnlineNum
        {
            get { return _iMaxOnlineNum; }
            set { _iMaxOnlineNum = value; }
        }

        private int _iMaxRegisterNum;
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"iMaxRegisterNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iMaxRegisterNum
        {
            get { return _iMaxRegisterNum; }
            set { _iMaxRegisterNum = value; }
        }

        private int _iActiveZoneNum;
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"iActiveZoneNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iActiveZoneNum
        {
            get { return _iActiveZoneNum; }
            set { _iActiveZoneNum = value; }
        }
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// iWorldID appears both here at tag 1 and inside stWorldInfo at its own tag 1. They are
    /// separate fields, and this class does not keep them equal.
    /// </summary>
    [Serializable, ProtoContract(Name=@"World_OnlineStat_Request")]
    public class World_OnlineStat_Request : ProtoBuf.IExtensible
    {
        private int _iWorldID;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }

        /// <summary>
        /// Null until assigned and omitted while null. A receiver that gets no tag 2 has no zone
        /// list at all, as opposed to an empty one inside a present WorldOnlineInfo.
        /// </summary>
        private WorldOnlineInfo _stWorldInfo = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"stWorldInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public WorldOnlineInfo stWorldInfo
        {
            get { return _stWorldInfo; }
            set { _stWorldInfo = value; }
        }

        /// <summary>
        /// A signed int despite its prefix. It is written as a TwosComplement varint and skipped at
        /// 0.
        /// </summary>
        private int _uRecordTime;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"uRecordTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uRecordTime
        {
            get { return _uRecordTime; }
            set { _uRecordTime = value; }
        }
        /// <summary>
        /// Collects any tags other than 1 to 3 met while decoding, so they are written out again if
        /// this request is forwarded.
        /// </summary>
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
