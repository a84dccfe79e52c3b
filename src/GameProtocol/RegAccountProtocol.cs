/*
 * Defines protobuf-net contracts for account registration, account authentication, activation-code
 * binding, last-world updates and server info records. AccountID is the nested identity embedded
 * in the RegAccount, AuthAccount and UpdateLastWorld requests. ServerInfo appears as a repeated
 * element in several responses and once in RegAuth_UpdateServerInfo_Request. Each class only
 * stores values, and its explicit IExtensible implementation keeps fields with undeclared tags so
 * they survive a decode followed by a re-encode. Fields are identified on the wire by tag number
 * alone, not by property name or declaration order, so renumbering a member breaks exchange with
 * any peer that uses the current numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace GameProtocol
{
    /// <summary>
    /// Holds two strings and an int. Strings use DataFormat.Default, the length-prefixed UTF-8
    /// protobuf string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"AccountID")]
    public class AccountID : IExtensible
    {
        /// <summary>
        /// Starts as string.Empty to match DefaultValue(""), so an empty account is not written and
        /// a missing tag 1 reads back as "". protobuf-net also skips null members, so a null set by
        /// the sender arrives as "".
        /// </summary>
        private string _strAccount = string.Empty;
        private int _iAccountType = default(int);
        private string _strUid = string.Empty;
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = DataFormat.Default)]
        public string strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }

        /// <summary>
        /// No range is enforced. As with every TwosComplement int here, a negative value costs ten
        /// bytes on the wire.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iAccountType", DataFormat = DataFormat.TwosComplement)]
        public int iAccountType
        {
            get { return _iAccountType; }
            set { _iAccountType = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(3, IsRequired = false, Name = @"strUid", DataFormat = DataFormat.Default)]
        public string strUid
        {
            get { return _strUid; }
            set { _strUid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field declaration order differs from tag order: stNewAccountID is tag 4, after strPassword
    /// at tag 3. protobuf-net writes in tag order, so only the tags matter.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_RegAccount_Request")]
    public class RegAuth_RegAccount_Request : IExtensible
    {
        private int _iRegOpType = default(int);
        /// <summary>
        /// Both nested AccountID fields start null. A null member is not written, and a missing tag
        /// leaves the property null after decoding, so readers must null-check stAccountID and
        /// stNewAccountID before touching their fields.
        /// </summary>
        private AccountID _stAccountID = null;
        private AccountID _stNewAccountID = null;
        private string _strPassword = string.Empty;
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iRegOpType", DataFormat = DataFormat.TwosComplement)]
        public int iRegOpType
        {
            get { return _iRegOpType; }
            set { _iRegOpType = value; }
        }

        /// <summary>
        /// A non-null AccountID is written as a length-delimited field: key 0x12 ((2 &lt;&lt; 3) |
        /// wire type 2), then the byte length, then AccountID's own encoded fields.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(2, IsRequired = false, Name = @"stAccountID", DataFormat = DataFormat.Default)]
        public AccountID stAccountID
        {
            get { return _stAccountID; }
            set { _stAccountID = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(3, IsRequired = false, Name = @"strPassword", DataFormat = DataFormat.Default)]
        public string strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(4, IsRequired = false, Name = @"stNewAccountID", DataFormat = DataFormat.Default)]
        public AccountID stNewAccountID
        {
            get { return _stNewAccountID; }
            set { _stNewAccountID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// isHaveRole is an int rather than a bool, so any int value round-trips unchanged. Only 0 is
    /// omitted from the wire, for it and for iWorld alike.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ServerInfo")]
    public class ServerInfo : IExtensible
    {
        private int _iWorld = default(int);
        private int _isHaveRole = default(int);
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iWorld", DataFormat = DataFormat.TwosComplement)]
        public int iWorld
        {
            get { return _iWorld; }
            set { _iWorld = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"isHaveRole", DataFormat = DataFormat.TwosComplement)]
        public int isHaveRole
        {
            get { return _isHaveRole; }
            set { _isHaveRole = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps only a repeated ServerInfo at tag 1, so an instance with an empty list encodes to zero
    /// bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_AccountDB_ServerInfo")]
    public class RegAuth_AccountDB_ServerInfo : IExtensible
    {
        /// <summary>
        /// The list is filled by adding elements during decoding, so decoding into a reused
        /// instance appends to it. Each element is its own length-delimited tag 1 entry. A
        /// ServerInfo with both fields 0 still writes 0x0A 0x00, so it is kept as an element rather
        /// than dropped.
        /// </summary>
        private readonly List<ServerInfo> _stServerinfo = new List<ServerInfo>();
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"stServerinfo", DataFormat = DataFormat.Default)]
        public List<ServerInfo> stServerinfo
        {
            get { return _stServerinfo; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses the same ServerInfo element type as RegAuth_AccountDB_ServerInfo, but at tag 2 behind
    /// iResult. The two messages therefore have different bytes and cannot be decoded as each
    /// other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_RegAccount_Response")]
    public class RegAuth_RegAccount_Response : IExtensible
    {
        private int _iResult = default(int);
        /// <summary>
        /// Like the other repeated fields in this file, it has no setter and appends on decode. An
        /// empty list adds nothing to the encoded response.
        /// </summary>
        private readonly List<ServerInfo> _stServerinfo = new List<ServerInfo>();
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [ProtoMember(2, Name = @"stServerinfo", DataFormat = DataFormat.Default)]
        public List<ServerInfo> stServerinfo
        {
            get { return _stServerinfo; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Here the account travels as a bare string at tag 1, not as a nested AccountID. strCode
    /// follows at tag 2, and both default to "".
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_BindActiveCode_Request")]
    public class RegAuth_BindActiveCode_Request : IExtensible
    {
        private string _strAccount = string.Empty;
        private string _strCode = string.Empty;
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = DataFormat.Default)]
        public string strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(2, IsRequired = false, Name = @"strCode", DataFormat = DataFormat.Default)]
        public string strCode
        {
            get { return _strCode; }
            set { _strCode = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RegAuth_BindActiveCode_Response")]
    public class RegAuth_BindActiveCode_Response : IExtensible
    {
        private int _iresult = default(int);
        private IExtension extensionObject;

        /// <summary>
        /// The Name is "iresult" in lowercase, unlike the iResult of the other responses. The wire
        /// is unaffected because only tag 1 is encoded, but code that looks fields up by name will
        /// not find this one as iResult.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iresult", DataFormat = DataFormat.TwosComplement)]
        public int iresult
        {
            get { return _iresult; }
            set { _iresult = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines a nested AccountID (tag 1, null when absent) with three strings.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_AuthAccount_Request")]
    public class RegAuth_AuthAccount_Request : IExtensible
    {
        private AccountID _stAccountID = null;
        private string _strPassword = string.Empty;
        private string _strToken = string.Empty;
        /// <summary>
        /// strLoginTime is carried as an opaque string. No parsing or time conversion happens in
        /// this class, so its format is whatever the sender writes.
        /// </summary>
        private string _strLoginTime = string.Empty;
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(1, IsRequired = false, Name = @"stAccountID", DataFormat = DataFormat.Default)]
        public AccountID stAccountID
        {
            get { return _stAccountID; }
            set { _stAccountID = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(2, IsRequired = false, Name = @"strPassword", DataFormat = DataFormat.Default)]
        public string strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(3, IsRequired = false, Name = @"strToken", DataFormat = DataFormat.Default)]
        public string strToken
        {
            get { return _strToken; }
            set { _strToken = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(4, IsRequired = false, Name = @"strLoginTime", DataFormat = DataFormat.Default)]
        public string strLoginTime
        {
            get { return _strLoginTime; }
            set { _strLoginTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries two separate server lists with different element types: stServerList_W of ServerInfo
    /// at tag 5 and stServerList of RegAuth_ServerInfo at tag 7. iServerNum at tag 8 is an
    /// independent int, and nothing in this class keeps it equal to either list's Count.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_AuthAccount_Response")]
    public class RegAuth_AuthAccount_Response : IExtensible
    {
        private int _iResult = default(int);
        /// <summary>
        /// TwosComplement on a uint is a plain varint, so values up to uint.MaxValue take at most
        /// five bytes. For example, uin = 300 encodes as 0x10 0xAC 0x02: the key for tag 2, then
        /// 300 split into the 7-bit groups 44 (with the continuation bit, 0xAC) and 2.
        /// </summary>
        private uint _uin = default(uint);
        private int _iLastWorldID = default(int);
        private string _strSessionKey = string.Empty;
        private readonly List<ServerInfo> _stServerList_W = new List<ServerInfo>();
        /// <summary>
        /// A bool is encoded as a varint 0 or 1. Since false is the DefaultValue, false is never
        /// written, and a missing tag 6 reads as false.
        /// </summary>
        private bool _bIsBindKey = default(bool);
        private readonly List<RegAuth_ServerInfo> _stServerList = new List<RegAuth_ServerInfo>();
        private int _iServerNum = default(int);
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [ProtoMember(2, IsRequired = false, Name = @"uin", DataFormat = DataFormat.TwosComplement)]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iLastWorldID", DataFormat = DataFormat.TwosComplement)]
        public int iLastWorldID
        {
            get { return _iLastWorldID; }
            set { _iLastWorldID = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(4, IsRequired = false, Name = @"strSessionKey", DataFormat = DataFormat.Default)]
        public string strSessionKey
        {
            get { return _strSessionKey; }
            set { _strSessionKey = value; }
        }

        [ProtoMember(5, Name = @"stServerList_W", DataFormat = DataFormat.Default)]
        public List<ServerInfo> stServerList_W
        {
            get { return _stServerList_W; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        [ProtoMember(6, IsRequired = false, Name = @"bIsBindKey", DataFormat = DataFormat.Default)]
        public bool bIsBindKey
        {
            get { return _bIsBindKey; }
            set { _bIsBindKey = value; }
        }

        /// <summary>
        /// Decoded independently of stServerList_W. Both lists append to existing contents when an
        /// instance is reused for decoding.
        /// </summary>
        [ProtoMember(7, Name = @"stServerList", DataFormat = DataFormat.Default)]
        public List<RegAuth_ServerInfo> stServerList
        {
            get { return _stServerList; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"iServerNum", DataFormat = DataFormat.TwosComplement)]
        public int iServerNum
        {
            get { return _iServerNum; }
            set { _iServerNum = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Identifies the account with the same nested AccountID and strPassword pair as the auth
    /// request, then adds iNewWorldID at tag 3. No range check is made on the world id.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_UpdateLastWorld_Request")]
    public class RegAuth_UpdateLastWorld_Request : IExtensible
    {
        private AccountID _stAccountID = null;
        private string _strPassword = string.Empty;
        private int _iNewWorldID = default(int);
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(1, IsRequired = false, Name = @"stAccountID", DataFormat = DataFormat.Default)]
        public AccountID stAccountID
        {
            get { return _stAccountID; }
            set { _stAccountID = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute("")]
        [ProtoMember(2, IsRequired = false, Name = @"strPassword", DataFormat = DataFormat.Default)]
        public string strPassword
        {
            get { return _strPassword; }
            set { _strPassword = value; }
        }

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iNewWorldID", DataFormat = DataFormat.TwosComplement)]
        public int iNewWorldID
        {
            get { return _iNewWorldID; }
            set { _iNewWorldID = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RegAuth_UpdateLastWorld_Response")]
    public class RegAuth_UpdateLastWorld_Response : IExtensible
    {
        /// <summary>
        /// iResult is the only field, so a response with iResult = 0 encodes to an empty message of
        /// zero bytes.
        /// </summary>
        private int _iResult = default(int);
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// When stServerInfo is null the request encodes to zero bytes. A non-null ServerInfo with
    /// all-zero fields still writes 0x0A 0x00, so the receiver can tell "no record" (null) from an
    /// all-zero record.
    /// </summary>
    [Serializable, ProtoContract(Name = @"RegAuth_UpdateServerInfo_Request")]
    public class RegAuth_UpdateServerInfo_Request : IExtensible
    {
        private ServerInfo _stServerInfo = null;
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(1, IsRequired = false, Name = @"stServerInfo", DataFormat = DataFormat.Default)]
        public ServerInfo stServerInfo
        {
            get { return _stServerInfo; }
            set { _stServerInfo = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RegAuth_UpdateServerInfo_Response")]
    public class RegAuth_UpdateServerInfo_Response : IExtensible
    {
        /// <summary>
        /// Same layout as RegAuth_UpdateLastWorld_Response: a 0 result is omitted, and the decoded
        /// value is 0 whenever tag 1 is absent.
        /// </summary>
        private int _iResult = default(int);
        private IExtension extensionObject;

        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
