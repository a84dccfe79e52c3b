#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace GameProtocol {

  #region Messages
  /// <summary>
  /// One server entry. It uses tags 1 to 4 and 7 to 16, and 5 and 6 are unassigned, so if a peer
  /// sends those tags they go into the extension slot instead of a property. Every member is
  /// optional and carries a DefaultValue, so protobuf-net leaves off the wire any member equal to
  /// its default. A receiver therefore cannot tell an explicit 0 or "" from a field that was never
  /// set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegAuth_ServerInfo")]
  public class RegAuth_ServerInfo : pb::IExtensible {
    /// <summary>
    /// protobuf-net calls this constructor when it decodes, so the field initializers run first and
    /// string members start as string.Empty, never null, even when the field is missing on the
    /// wire.
    /// </summary>
    public RegAuth_ServerInfo() {}
    
    /// <summary>
    /// TwosComplement on an int means a plain varint. For example, iWorldId = 300 encodes as key
    /// 0x08 (field 1, wire type 0) followed by 0xAC 0x02. Any negative value is sign-extended and
    /// always takes ten bytes.
    /// </summary>
    private int _iWorldId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iWorldId {
      get { return _iWorldId; }
      set { _iWorldId = value; }
    }

    /// <summary>
    /// The string is written length-delimited as key 0x12 (field 2, wire type 2), then its UTF-8
    /// byte count, then the bytes. An empty string equals the DefaultValue and is not written at
    /// all.
    /// </summary>
    private string _strServerName = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strServerName {
      get { return _strServerName; }
      set { _strServerName = value; }
    }

    /// <summary>
    /// The address text is carried exactly as set, and nothing in this class parses or checks it.
    /// </summary>
    private string _strRoleServerIp = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strRoleServerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strRoleServerIp {
      get { return _strRoleServerIp; }
      set { _strRoleServerIp = value; }
    }

    /// <summary>
    /// No range check is applied, so any int passes through, including negative or
    /// out-of-port-range values, and a negative one costs ten bytes.
    /// </summary>
    private int _iRoleServerPort;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iRoleServerPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleServerPort {
      get { return _iRoleServerPort; }
      set { _iRoleServerPort = value; }
    }

    /// <summary>
    /// Tag 7 directly follows tag 4 in this class. Renumbering either side of this gap would break
    /// decoding against peers still using 7.
    /// </summary>
    private string _strZoneServerIp = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"strZoneServerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strZoneServerIp {
      get { return _strZoneServerIp; }
      set { _strZoneServerIp = value; }
    }

    private int _iZoneServerPort;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iZoneServerPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneServerPort {
      get { return _iZoneServerPort; }
      set { _iZoneServerPort = value; }
    }

    private int _iZoneServerID;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iZoneServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneServerID {
      get { return _iZoneServerID; }
      set { _iZoneServerID = value; }
    }

    /// <summary>
    /// This member is an int, not a bool, so any integer value travels unchanged, and zero is
    /// simply omitted.
    /// </summary>
    private int _ishaverole;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"ishaverole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ishaverole {
      get { return _ishaverole; }
      set { _ishaverole = value; }
    }

    /// <summary>
    /// iState (tag 11) and iServerState (tag 12) are separate fields. Setting one never touches the
    /// other.
    /// </summary>
    private int _iState;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iState {
      get { return _iState; }
      set { _iState = value; }
    }

    private int _iServerState;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iServerState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iServerState {
      get { return _iServerState; }
      set { _iServerState = value; }
    }

    private string _strDesc = string.Empty;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"strDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strDesc {
      get { return _strDesc; }
      set { _strDesc = value; }
    }

    /// <summary>
    /// Like the role and zone addresses, this host and port pair is stored as a separate string and
    /// int with no link between them enforced here.
    /// </summary>
    private string _strChatServerIp = string.Empty;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"strChatServerIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strChatServerIp {
      get { return _strChatServerIp; }
      set { _strChatServerIp = value; }
    }

    private int _iChatServerPort;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"iChatServerPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iChatServerPort {
      get { return _iChatServerPort; }
      set { _iChatServerPort = value; }
    }

    /// <summary>
    /// Tag 16 is the first tag whose key needs two bytes. (16 &lt;&lt; 3) | 0 = 128 encodes as 0x80
    /// 0x01, while tag 15's key 0x78 fits in one byte.
    /// </summary>
    private int _iShowID;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"iShowID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iShowID {
      get { return _iShowID; }
      set { _iShowID = value; }
    }

    /// <summary>
    /// This slot stays null until protobuf-net meets an unknown field or asks with createIfMissing
    /// true. Extensible.GetExtensionObject then creates the object and stores it through the ref,
    /// so later calls return the same instance, and its stored fields are written back on the next
    /// encode.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// iState is declared first but has tag 3. protobuf-net writes members in tag order, so the
  /// encoded message lists iServerid, then iPlatformid, then iState. With all three left at zero
  /// the request encodes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegAuth_ServerList_Request")]
  public class RegAuth_ServerList_Request : pb::IExtensible {
    public RegAuth_ServerList_Request() {}
    
    private int _iState;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iState {
      get { return _iState; }
      set { _iState = value; }
    }

    /// <summary>
    /// Field 1 as a varint gives key 0x08. A server id of 0 is not sent and reads back as 0.
    /// </summary>
    private int _iServerid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iServerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iServerid {
      get { return _iServerid; }
      set { _iServerid = value; }
    }

    /// <summary>
    /// This id is sent as its own varint field, and nothing here relates it to iServerid.
    /// </summary>
    private int _iPlatformid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iPlatformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iPlatformid {
      get { return _iPlatformid; }
      set { _iPlatformid = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A reply that pairs a result code and an iState with a repeated list of RegAuth_ServerInfo
  /// entries. An iResult of 0 is omitted, like any default value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegAuth_ServerList_Response")]
  public class RegAuth_ServerList_Response : pb::IExtensible {
    public RegAuth_ServerList_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    /// <summary>
    /// The list is readonly and has no setter, so protobuf-net appends decoded entries to this
    /// existing instance. Decoding into an object that already holds entries adds to them rather
    /// than replacing them. Each entry is written as its own field-2 record (key 0x12, length,
    /// entry bytes). An empty list writes nothing and reads back as an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameProtocol.RegAuth_ServerInfo> _stServerList = new global::System.Collections.Generic.List<global::GameProtocol.RegAuth_ServerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name = @"stServerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameProtocol.RegAuth_ServerInfo> stServerList {
      get { return _stServerList; }
    }

    private int _iState;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iState {
      get { return _iState; }
      set { _iState = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A request carrying two int bounds. Nothing here checks that iMinId is not above iMaxId or says
  /// whether the bounds are inclusive. Both at zero encode to an empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegAuth_FetchServerList_Request")]
  public class RegAuth_FetchServerList_Request : pb::IExtensible {
    public RegAuth_FetchServerList_Request() {}
    
    private int _iMinId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMinId {
      get { return _iMinId; }
      set { _iMinId = value; }
    }

    private int _iMaxId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iMaxId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMaxId {
      get { return _iMaxId; }
      set { _iMaxId = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class has the same tags 1 and 2 as RegAuth_ServerList_Response but no tag 3. Bytes from
  /// that class therefore decode into this one, with any iState value landing in the extension
  /// slot.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegAuth_FetchServerList_Response")]
  public class RegAuth_FetchServerList_Response : pb::IExtensible {
    public RegAuth_FetchServerList_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    /// <summary>
    /// The same append-on-decode rule as the other server list applies. Reusing an instance for a
    /// second decode leaves the first decode's entries in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameProtocol.RegAuth_ServerInfo> _stServerList = new global::System.Collections.Generic.List<global::GameProtocol.RegAuth_ServerInfo>();
    [global::ProtoBuf.ProtoMember(2, Name = @"stServerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameProtocol.RegAuth_ServerInfo> stServerList {
      get { return _stServerList; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// stAccountID and stOldAccountID are embedded AccountID messages with a null default. A null
  /// member is not written, and a receiver gets null when it is absent, so any reader must check
  /// before dereferencing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_AddAccount_Request")]
  public class AccountDB_AddAccount_Request : pb::IExtensible {
    public AccountDB_AddAccount_Request() {}
    
    private GameProtocol.AccountID _stAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stAccountID {
      get { return _stAccountID; }
      set { _stAccountID = value; }
    }

    /// <summary>
    /// TwosComplement on a uint is a plain unsigned varint, so values above int.MaxValue still fit.
    /// For example, 4294967295 takes five bytes after the key 0x10.
    /// </summary>
    private uint _uin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uin {
      get { return _uin; }
      set { _uin = value; }
    }

    private int _iLastWorldID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iLastWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLastWorldID {
      get { return _iLastWorldID; }
      set { _iLastWorldID = value; }
    }

    /// <summary>
    /// The text is written as field 4 exactly as the caller sets it, and this class applies no
    /// transformation to it. An empty string is not sent.
    /// </summary>
    private string _strPassword = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strPassword {
      get { return _strPassword; }
      set { _strPassword = value; }
    }

    /// <summary>
    /// An iAddType of 0 is omitted on the wire, so a receiver sees 0 both for an explicit zero and
    /// for an unset value.
    /// </summary>
    private int _iAddType;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iAddType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAddType {
      get { return _iAddType; }
      set { _iAddType = value; }
    }

    /// <summary>
    /// Tag 6 holds the second AccountID. Null is its default and is not encoded.
    /// </summary>
    private GameProtocol.AccountID _stOldAccountID;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stOldAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stOldAccountID {
      get { return _stOldAccountID; }
      set { _stOldAccountID = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// iAddType and stOldAccountID sit at tags 2 and 3 here but at 5 and 6 in the request. Request
  /// bytes cannot be decoded into this class to copy them, so values must be assigned member by
  /// member.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_AddAccount_Response")]
  public class AccountDB_AddAccount_Response : pb::IExtensible {
    public AccountDB_AddAccount_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private int _iAddType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iAddType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAddType {
      get { return _iAddType; }
      set { _iAddType = value; }
    }

    /// <summary>
    /// An embedded AccountID with a null default. When the sender leaves it unset, the receiver
    /// reads null.
    /// </summary>
    private GameProtocol.AccountID _stOldAccountID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stOldAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stOldAccountID {
      get { return _stOldAccountID; }
      set { _stOldAccountID = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The account identity is the embedded stAccountID. An optional stNewAccountID, password string
  /// and iFlag ride alongside it, each omitted when at its default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_FetchAccount_Request")]
  public class AccountDB_FetchAccount_Request : pb::IExtensible {
    public AccountDB_FetchAccount_Request() {}
    
    private GameProtocol.AccountID _stAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stAccountID {
      get { return _stAccountID; }
      set { _stAccountID = value; }
    }

    /// <summary>
    /// A bool with DataFormat.Default is a 0/1 varint. false equals the default and is skipped, so
    /// only true is sent, as 0x10 0x01.
    /// </summary>
    private bool _bIsBindAccount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bIsBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bIsBindAccount {
      get { return _bIsBindAccount; }
      set { _bIsBindAccount = value; }
    }

    /// <summary>
    /// Tag 3 holds a second AccountID that stays null unless the sender sets it.
    /// </summary>
    private GameProtocol.AccountID _stNewAccountID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stNewAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stNewAccountID {
      get { return _stNewAccountID; }
      set { _stNewAccountID = value; }
    }

    private string _strPassword = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strPassword {
      get { return _strPassword; }
      set { _strPassword = value; }
    }

    /// <summary>
    /// iFlag is one varint field, and this class attaches no meaning to its bits.
    /// </summary>
    private int _iFlag;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFlag {
      get { return _iFlag; }
      set { _iFlag = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This class uses tags 1, 2 and 4 to 12, and tag 3 is unassigned. A peer that sends tag 3 has
  /// its value kept in the extension slot instead of any property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_FetchAccount_Response")]
  public class AccountDB_FetchAccount_Response : pb::IExtensible {
    public AccountDB_FetchAccount_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private GameProtocol.AccountID _stAccountID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stAccountID {
      get { return _stAccountID; }
      set { _stAccountID = value; }
    }

    private uint _uin;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint uin {
      get { return _uin; }
      set { _uin = value; }
    }

    private int _iLastWorldID;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iLastWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLastWorldID {
      get { return _iLastWorldID; }
      set { _iLastWorldID = value; }
    }

    /// <summary>
    /// bIsBinded (tag 6), bIsBindAccount (tag 7) and bIsBindKey (tag 11) are independent flags.
    /// Each reads false when absent.
    /// </summary>
    private bool _bIsBinded;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"bIsBinded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bIsBinded {
      get { return _bIsBinded; }
      set { _bIsBinded = value; }
    }

    private bool _bIsBindAccount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"bIsBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bIsBindAccount {
      get { return _bIsBindAccount; }
      set { _bIsBindAccount = value; }
    }

    /// <summary>
    /// This member is named stNewAccount here, while the request's matching AccountID is named
    /// stNewAccountID at tag 3. Names do not affect the wire, only tag numbers do.
    /// </summary>
    private GameProtocol.AccountID _stNewAccount;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"stNewAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stNewAccount {
      get { return _stNewAccount; }
      set { _stNewAccount = value; }
    }

    private string _strNewPassword = string.Empty;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"strNewPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strNewPassword {
      get { return _strNewPassword; }
      set { _strNewPassword = value; }
    }

    /// <summary>
    /// A byte array is written length-delimited as field 10. The code here never interprets its
    /// contents. Its default is null and it is not written when null, so a receiver must handle a
    /// null array when the sender omitted it.
    /// </summary>
    private byte[] _stServerinfo;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"stServerinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] stServerinfo {
      get { return _stServerinfo; }
      set { _stServerinfo = value; }
    }

    private bool _bIsBindKey;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"bIsBindKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bIsBindKey {
      get { return _bIsBindKey; }
      set { _bIsBindKey = value; }
    }

    /// <summary>
    /// iState sits at tag 12 here, not tag 3 as in the server-list messages. Tags are local to each
    /// class.
    /// </summary>
    private int _iState;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iState {
      get { return _iState; }
      set { _iState = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This request identifies the account by a plain int iAccountID, not an embedded AccountID like
  /// the other account messages, so callers must supply that numeric id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_UpdateAccount_Request")]
  public class AccountDB_UpdateAccount_Request : pb::IExtensible {
    public AccountDB_UpdateAccount_Request() {}
    
    private int _iAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAccountID {
      get { return _iAccountID; }
      set { _iAccountID = value; }
    }

    private int _iLastWorldID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iLastWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLastWorldID {
      get { return _iLastWorldID; }
      set { _iLastWorldID = value; }
    }

    /// <summary>
    /// Despite the str prefix, this member is a byte array, written length-delimited as field 3 and
    /// left null when unset.
    /// </summary>
    private byte[] _strServerInfo;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strServerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strServerInfo {
      get { return _strServerInfo; }
      set { _strServerInfo = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This reply holds only iResult. A zero result equals the default, so the reply then encodes to
  /// zero bytes unless extension data is present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_UpdateAccount_Response")]
  public class AccountDB_UpdateAccount_Response : pb::IExtensible {
    public AccountDB_UpdateAccount_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The account here is a string, not an AccountID message, and the code travels as a second
  /// string. Each string is omitted when empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_BindActiveCode_Request")]
  public class AccountDB_BindActiveCode_Request : pb::IExtensible {
    public AccountDB_BindActiveCode_Request() {}
    
    private string _strAccountID = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strAccountID {
      get { return _strAccountID; }
      set { _strAccountID = value; }
    }

    private string _strCode = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strCode {
      get { return _strCode; }
      set { _strCode = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This reply has only a result code. Zero is not written, so an empty payload decodes to iResult
  /// 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_BindActiveCode_Response")]
  public class AccountDB_BindActiveCode_Response : pb::IExtensible {
    public AccountDB_BindActiveCode_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Only the embedded AccountID is carried. If it is left null, the request encodes to an empty
  /// message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_DeleteAccount_Request")]
  public class AccountDB_DeleteAccount_Request : pb::IExtensible {
    public AccountDB_DeleteAccount_Request() {}
    
    private GameProtocol.AccountID _stAccountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stAccountID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.AccountID stAccountID {
      get { return _stAccountID; }
      set { _stAccountID = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This reply holds a single result field. An empty payload decodes to iResult 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AccountDB_DeleteAccount_Response")]
  public class AccountDB_DeleteAccount_Response : pb::IExtensible {
    public AccountDB_DeleteAccount_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A login request made of two strings at tags 1 and 2, each sent as given. Both left empty
  /// encode to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RegAuth_GMAccountLogin_Request")]
  public class RegAuth_GMAccountLogin_Request : pb::IExtensible {
    public RegAuth_GMAccountLogin_Request() {}
    
    private string _stUserName = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stUserName {
      get { return _stUserName; }
      set { _stUserName = value; }
    }

    private string _stPassword = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stPassword {
      get { return _stPassword; }
      set { _stPassword = value; }
    }

    /// <summary>
    /// As in every class here, this slot is created lazily and keeps any fields beyond tags 1 and 2
    /// so they are written back on re-encode.
    /// </summary>
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
  
}

#pragma warning restore 1591, 0612, 3021
#endregion
