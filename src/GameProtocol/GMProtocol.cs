/*
 * Defines protobuf-net message contracts whose type names pair requests with responses and
 * notifications for GM account login, role fetching, adding, deleting and altering GM entries, a
 * server notification, a whitelist change, and posting and loading notices. Each class only holds
 * data and has no logic. A serializer maps each property to a wire field by its ProtoMember tag
 * number, so every peer that reads or writes these messages must use the same tags. The classes
 * share no state and do not reference one another. Declared defaults decide what is written, and
 * the extension slot decides what survives a round trip.
 */
namespace GameProtocol
{
  /// <summary>
  /// The contract Name sets the message name used when a schema is produced from this type,
  /// whatever the C# class is called. Serializable only enables the runtime's own serializers and
  /// has no effect on the protobuf encoding.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_GMAccountLogin_Response")]
  public class RegAuth_GMAccountLogin_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before it assigns the
    /// fields it reads from the stream, so field initializers run first and remain in place for any
    /// tag that is absent.
    /// </summary>
    public RegAuth_GMAccountLogin_Response() {}
    
    /// <summary>
    /// The backing field starts at 0, which matches the DefaultValue attribute. protobuf-net omits
    /// a member whose value equals its declared default, so iResult = 0 writes no bytes at all. A
    /// reader that finds tag 1 missing leaves the field at 0, so an explicit 0 and an absent field
    /// cannot be told apart.
    /// </summary>
    private int _iResult = default(int);
    /// <summary>
    /// TwosComplement writes tag 1 as a plain varint. For example, iResult = 1 encodes as key byte
    /// 0x08 ((1 &lt;&lt; 3) | wire type 0) followed by 0x01. A negative value is sign-extended to
    /// 64 bits and always takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// The empty string is both the initializer and the declared default. An empty privileges value
    /// is therefore not sent, and after deserialization the property reads as "" instead of null
    /// when the sender left it empty.
    /// </summary>
    private string _privileges = "";
    /// <summary>
    /// Tag 2 is a length-delimited UTF-8 string: key 0x12 ((2 &lt;&lt; 3) | 2), then the byte count
    /// as a varint, then the bytes. The same name, privileges, is tag 3 in the add and alter
    /// requests, so fields must be matched between messages by tag, not by name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string privileges
    {
      get { return _privileges; }
      set { _privileges = value; }
    }
    private string _strBatch = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strBatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strBatch
    {
      get { return _strBatch; }
      set { _strBatch = value; }
    }
    private string _strSessionKey = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strSessionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strSessionKey
    {
      get { return _strSessionKey; }
      set { _strSessionKey = value; }
    }
    private int _iUin = default(int);
    /// <summary>
    /// Here iUin is tag 5, while the whitelist request puts iUin at tag 1. For example, 300 encodes
    /// as key 0x28 followed by varint bytes 0xAC 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    /// <summary>
    /// Holds wire fields whose tags this class does not declare. protobuf-net fills it while
    /// reading and writes its contents back when serializing, so a message relayed through this
    /// type keeps fields sent by a peer with a larger schema. It stays null until an unknown field
    /// arrives or creation is requested.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through an IExtensible
    /// reference. The Extensible helper stores a newly created extension into the ref field when
    /// createIfMissing is true, so later calls get the same object.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries an account string and an IP string at tags 1 and 2. Both default to empty, and an
  /// empty value is skipped on write.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_AuthFetchRole_GM_Request")]
  public class RegAuth_AuthFetchRole_GM_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_AuthFetchRole_GM_Request() {}
    
    private string _strAccount = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strAccount
    {
      get { return _strAccount; }
      set { _strAccount = value; }
    }
    private string _strIP = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strIP
    {
      get { return _strIP; }
      set { _strIP = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags 1 to 5 match the alter request in name, type and number, and tag 6 adds the integer uin.
  /// If bytes of this message are read as an alter request, uin has no property there and lands in
  /// that type's extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_AddGM_Request")]
  public class RegAuth_AddGM_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_AddGM_Request() {}
    
    private string _stUserName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string stUserName
    {
      get { return _stUserName; }
      set { _stUserName = value; }
    }
    private string _stPassword = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string stPassword
    {
      get { return _stPassword; }
      set { _stPassword = value; }
    }
    private string _privileges = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string privileges
    {
      get { return _privileges; }
      set { _privileges = value; }
    }
    private string _batch = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"batch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string batch
    {
      get { return _batch; }
      set { _batch = value; }
    }
    private string _strAccount = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strAccount
    {
      get { return _strAccount; }
      set { _strAccount = value; }
    }
    /// <summary>
    /// Tag 6 is a varint like the other ints. A uin of 0 is omitted, so a reader sees 0 both when
    /// it was sent and when it was never set.
    /// </summary>
    private int _uin = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int uin
    {
      get { return _uin; }
      set { _uin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds only a result integer at tag 1. With iResult at 0 and no extension data, the message
  /// serializes to zero bytes, which is still a valid message and decodes back to iResult 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_AddGM_Response")]
  public class RegAuth_AddGM_Response : global::ProtoBuf.IExtensible
  {
    public RegAuth_AddGM_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Uses tags 1 and 2 for user name and password, as the add and alter requests do. It then puts
  /// strAccount at tag 3, where those requests carry privileges, so bytes of one layout must not be
  /// decoded as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_DelGM_Request")]
  public class RegAuth_DelGM_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_DelGM_Request() {}
    
    private string _stUserName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string stUserName
    {
      get { return _stUserName; }
      set { _stUserName = value; }
    }
    private string _stPassword = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string stPassword
    {
      get { return _stPassword; }
      set { _stPassword = value; }
    }
    private string _strAccount = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strAccount
    {
      get { return _strAccount; }
      set { _strAccount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same single-field shape as the add and alter responses. Because all three put an int
  /// at tag 1 in the same format, each can decode the others' bytes without loss.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_DelGM_Response")]
  public class RegAuth_DelGM_Response : global::ProtoBuf.IExtensible
  {
    public RegAuth_DelGM_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Identical to the add request in tags 1 to 5. It differs only in lacking uin at tag 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_AlterGM_Request")]
  public class RegAuth_AlterGM_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_AlterGM_Request() {}
    
    private string _stUserName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string stUserName
    {
      get { return _stUserName; }
      set { _stUserName = value; }
    }
    private string _stPassword = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string stPassword
    {
      get { return _stPassword; }
      set { _stPassword = value; }
    }
    private string _privileges = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"privileges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string privileges
    {
      get { return _privileges; }
      set { _privileges = value; }
    }
    private string _batch = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"batch", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string batch
    {
      get { return _batch; }
      set { _batch = value; }
    }
    private string _strAccount = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strAccount
    {
      get { return _strAccount; }
      set { _strAccount = value; }
    }
    /// <summary>
    /// Collects any tag 6 found in incoming bytes, for example from an add-request payload, and
    /// writes it back out on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_AlterGM_Response")]
  public class RegAuth_AlterGM_Response : global::ProtoBuf.IExtensible
  {
    public RegAuth_AlterGM_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries three integers at tags 1 to 3, each defaulting to 0 and omitted when 0. The contract
  /// places no limit on iType, so any int value round-trips unchanged.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_GMServer_Notify")]
  public class RegAuth_GMServer_Notify : global::ProtoBuf.IExtensible
  {
    public RegAuth_GMServer_Notify() {}
    
    private int _iServerid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iServerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iServerid
    {
      get { return _iServerid; }
      set { _iServerid = value; }
    }
    private int _iPlatformid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iPlatformid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iPlatformid
    {
      get { return _iPlatformid; }
      set { _iPlatformid = value; }
    }
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Puts iUin at tag 1, not at tag 5 as in the login response, and iState at tag 2. Both are
  /// varints and are omitted when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_AddWhite_Request")]
  public class RegAuth_AddWhite_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_AddWhite_Request() {}
    
    private int _iUin = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    private int _iState = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iState
    {
      get { return _iState; }
      set { _iState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tags 1 to 6 match the load-notice response exactly in name, type and format. Bytes of this
  /// request can therefore be decoded directly as that response, which then shows iResult as 0
  /// because tag 7 is absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_GMNotice_Request")]
  public class RegAuth_GMNotice_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_GMNotice_Request() {}
    
    private int _iId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    /// <summary>
    /// Start and end are plain ints. Nothing here checks their order, so an end earlier than its
    /// start is encoded and decoded as given.
    /// </summary>
    private int _iStarttime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iStarttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iStarttime
    {
      get { return _iStarttime; }
      set { _iStarttime = value; }
    }
    private int _iEndtime = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEndtime
    {
      get { return _iEndtime; }
      set { _iEndtime = value; }
    }
    private string _strBtnText = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strBtnText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strBtnText
    {
      get { return _strBtnText; }
      set { _strBtnText = value; }
    }
    private string _strTitle = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strTitle
    {
      get { return _strTitle; }
      set { _strTitle = value; }
    }
    /// <summary>
    /// Unlike the text fields, the body is a byte array whose default is null. When tag 6 is absent
    /// the property stays null, not an empty array, so readers must check for null before using
    /// Length. When present it is written length-delimited with key 0x32.
    /// </summary>
    private byte[] _strContext = default(byte[]);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
    public byte[] strContext
    {
      get { return _strContext; }
      set { _strContext = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Places button text, title and body at tags 1 to 3, not 4 to 6 as in the notice request and
  /// load-notice response. Values must be copied between these types property by property, because
  /// reusing their bytes would misassign the fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_Notice_Notify")]
  public class RegAuth_Notice_Notify : global::ProtoBuf.IExtensible
  {
    public RegAuth_Notice_Notify() {}
    
    private string _strBtnText = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strBtnText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strBtnText
    {
      get { return _strBtnText; }
      set { _strBtnText = value; }
    }
    private string _strTitle = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strTitle
    {
      get { return _strTitle; }
      set { _strTitle = value; }
    }
    /// <summary>
    /// As in the notice request, the body defaults to null and remains null when tag 3 is missing
    /// from the input.
    /// </summary>
    private byte[] _strContext = default(byte[]);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
    public byte[] strContext
    {
      get { return _strContext; }
      set { _strContext = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Declares no fields and so serializes to an empty byte sequence unless extension data was
  /// attached. Any fields in incoming bytes go only to the extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_LoadNotice_Request")]
  public class RegAuth_LoadNotice_Request : global::ProtoBuf.IExtensible
  {
    public RegAuth_LoadNotice_Request() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Extends the notice request's six-field layout with iResult at tag 7. Decoding this response as
  /// a notice request moves iResult into that request's extension store.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RegAuth_LoadNotice_Response")]
  public class RegAuth_LoadNotice_Response : global::ProtoBuf.IExtensible
  {
    public RegAuth_LoadNotice_Response() {}
    
    private int _iId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    private int _iStarttime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iStarttime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iStarttime
    {
      get { return _iStarttime; }
      set { _iStarttime = value; }
    }
    private int _iEndtime = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEndtime
    {
      get { return _iEndtime; }
      set { _iEndtime = value; }
    }
    private string _strBtnText = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strBtnText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strBtnText
    {
      get { return _strBtnText; }
      set { _strBtnText = value; }
    }
    private string _strTitle = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strTitle
    {
      get { return _strTitle; }
      set { _strTitle = value; }
    }
    private byte[] _strContext = default(byte[]);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
    public byte[] strContext
    {
      get { return _strContext; }
      set { _strContext = value; }
    }
    /// <summary>
    /// Tag 7 is a varint omitted when 0, so a reader cannot tell an explicit 0 from a response that
    /// carried no result.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Keeps unrecognized tags, for example from a sender with extra notice fields, so relaying the
    /// response preserves them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
