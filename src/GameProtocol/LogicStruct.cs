/*
 * Declares protobuf-net message contracts for guild, chip, compose, loot, guild-shop, slot and
 * shop records. Each class is a flat set of int or string properties, or getter-only lists, bound
 * to numbered wire tags. Deserializing builds an instance through its public parameterless
 * constructor and then fills members by tag. Serializing writes members in tag order and skips
 * values equal to their default. Five container classes nest the element classes as repeated
 * fields, and every class keeps unrecognised tags in its own extension store, so instances share
 * no state.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  /// <summary>
  /// 战盟信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildInfo")]
  public partial class GuildInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this empty public constructor before reading the
    /// stream, so giving it parameters would break deserialization. Any tag absent from the message
    /// leaves its field at the initializer value, 0 or string.Empty.
    /// </summary>
    public GuildInfo() {}
    
    /// <summary>
    /// Starts at 0, which matches the DefaultValue below. Because they match, a zero id is left out
    /// when writing, and a reader that sees no tag 1 still ends with 0.
    /// </summary>
    private int _iId;
    /// <summary>
    /// TwosComplement writes a plain varint. Key byte 0x08 is (1 &lt;&lt; 3) | 0, so iId = 300
    /// encodes as 08 AC 02. A negative value is sign-extended to ten varint bytes. Only the tag
    /// number identifies the field on the wire, so renumbering breaks peers while renaming does
    /// not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    /// <summary>
    /// Initialized to string.Empty rather than null, so reading a message without tag 2 yields an
    /// empty string and callers need no null check.
    /// </summary>
    private string _strName = string.Empty;
    /// <summary>
    /// Strings use wire type 2, a length prefix followed by UTF-8 bytes. Key byte for tag 2 is
    /// 0x12, so "ab" encodes as 12 02 61 62. An empty string equals the DefaultValue "" and is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strName
    {
      get { return _strName; }
      // The setter accepts null, and protobuf-net writes nothing for a null string. After a round
      // trip the value therefore reads back as string.Empty, not null.
      set { _strName = value; }
    }
    private int _iPresidentUin;
    /// <summary>
    /// Tags 3 and 4 are independent ints that both default to 0. A message that omits them is
    /// indistinguishable from one that sends 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPresidentUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iPresidentUin
    {
      get { return _iPresidentUin; }
      set { _iPresidentUin = value; }
    }
    private int _iPresidentRoleId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iPresidentRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iPresidentRoleId
    {
      get { return _iPresidentRoleId; }
      set { _iPresidentRoleId = value; }
    }
    private string _strPresidentName = string.Empty;
    /// <summary>
    /// Same empty-string default as strName, so an unset president name and an empty one look
    /// identical to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strPresidentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strPresidentName
    {
      get { return _strPresidentName; }
      set { _strPresidentName = value; }
    }
    private string _strDeclaration = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strDeclaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strDeclaration
    {
      get { return _strDeclaration; }
      set { _strDeclaration = value; }
    }
    private int _iFlag;
    /// <summary>
    /// The value is carried as a raw int, and this class neither checks nor interprets it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFlag
    {
      get { return _iFlag; }
      set { _iFlag = value; }
    }
    private int _iActiveVal;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iActiveVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iActiveVal
    {
      get { return _iActiveVal; }
      set { _iActiveVal = value; }
    }
    private int _iGuildMemberAmt;
    /// <summary>
    /// Nothing here ties this count to any other field or bounds it. Negative values round-trip but
    /// take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iGuildMemberAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iGuildMemberAmt
    {
      get { return _iGuildMemberAmt; }
      set { _iGuildMemberAmt = value; }
    }
    private int _iFightValue;
    /// <summary>
    /// Tag 10 gives key byte (10 &lt;&lt; 3) | 0 = 0x50. Tags 1 to 15 fit in one key byte and tags
    /// from 16 up need two, so any new member past 15 costs an extra byte each time it is written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFightValue
    {
      get { return _iFightValue; }
      set { _iFightValue = value; }
    }
    /// <summary>
    /// Stores fields read from the stream whose tags match no member of this class. A message from
    /// a wider schema keeps them, and they are written back out on re-serialization. It stays null
    /// until such a field arrives or a caller asks for creation.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit interface implementation, reachable only through an IExtensible reference. It
    /// passes the field by ref to Extensible.GetExtensionObject, which creates the store lazily
    /// when createIfMissing is true and may return null when it is false.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildSummary")]
  public partial class GuildSummary : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Tags restart at 1 in each message, so this type is not wire-compatible with GuildInfo
    /// despite the shared names. Here tag 3 is iFlag while in GuildInfo tag 3 is iPresidentUin, so
    /// parsing one as the other silently puts values into the wrong properties.
    /// </summary>
    public GuildSummary() {}
    
    private int _iId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    private string _strName = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strName
    {
      get { return _strName; }
      set { _strName = value; }
    }
    private int _iFlag;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFlag
    {
      get { return _iFlag; }
      set { _iFlag = value; }
    }
    private int _iMemberAmt;
    /// <summary>
    /// iMemberAmt and iMemberMax are separate ints. Nothing in this class keeps the amount at or
    /// below the maximum.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMemberAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iMemberAmt
    {
      get { return _iMemberAmt; }
      set { _iMemberAmt = value; }
    }
    private int _iMemberMax;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iMemberMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iMemberMax
    {
      get { return _iMemberMax; }
      set { _iMemberMax = value; }
    }
    private int _iFightValue;
    /// <summary>
    /// Field number 6 here versus 10 in GuildInfo. Code copying between the two types must go
    /// property by property, never through raw bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFightValue
    {
      get { return _iFightValue; }
      set { _iFightValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneGuildCross")]
  public partial class OneGuildCross : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Four ints and one string under tags 1 to 5. Every member defaults to 0 or empty, so a
    /// freshly constructed instance serializes to zero bytes.
    /// </summary>
    public OneGuildCross() {}
    
    private int _iCrossId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iCrossId
    {
      get { return _iCrossId; }
      set { _iCrossId = value; }
    }
    private int _iHurt;
    /// <summary>
    /// iHurt and iBlood both default to 0, and this class does not relate them to each other or
    /// clamp either one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iHurt
    {
      get { return _iHurt; }
      set { _iHurt = value; }
    }
    private int _iBlood;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iBlood
    {
      get { return _iBlood; }
      set { _iBlood = value; }
    }
    private int _iPassed;
    /// <summary>
    /// Typed int rather than bool, so any int value round-trips unchanged. Only 0 is dropped on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iPassed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iPassed
    {
      get { return _iPassed; }
      set { _iPassed = value; }
    }
    private string _strKiller = string.Empty;
    /// <summary>
    /// Empty by default. With an empty string, nothing is written for tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strKiller", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strKiller
    {
      get { return _strKiller; }
      set { _strKiller = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplyGuildInfo")]
  public partial class ApplyGuildInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares several names with GuildInfo but uses a different tag layout. strDeclaration is tag 3
    /// here and tag 6 there, and strPresidentName is 4 here and 5 there, so messages of the two
    /// types cannot be read interchangeably.
    /// </summary>
    public ApplyGuildInfo() {}
    
    private int _iId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iId
    {
      get { return _iId; }
      set { _iId = value; }
    }
    private string _strGuildName = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strGuildName
    {
      get { return _strGuildName; }
      set { _strGuildName = value; }
    }
    private string _strDeclaration = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strDeclaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strDeclaration
    {
      get { return _strDeclaration; }
      set { _strDeclaration = value; }
    }
    private string _strPresidentName = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strPresidentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strPresidentName
    {
      get { return _strPresidentName; }
      set { _strPresidentName = value; }
    }
    private int _iPresidentTanletId;
    /// <summary>
    /// The Name argument only labels the member. Binary encoding relies solely on tag 5, so
    /// renaming the property leaves the bytes unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iPresidentTanletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iPresidentTanletId
    {
      get { return _iPresidentTanletId; }
      set { _iPresidentTanletId = value; }
    }
    private int _iFlag;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFlag
    {
      get { return _iFlag; }
      set { _iFlag = value; }
    }
    private int _iGuildMemberAmt;
    /// <summary>
    /// iGuildMemberAmt and iMaxGuildMemberAmt are independent ints. No relation between them is
    /// enforced here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iGuildMemberAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iGuildMemberAmt
    {
      get { return _iGuildMemberAmt; }
      set { _iGuildMemberAmt = value; }
    }
    private int _iMaxGuildMemberAmt;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iMaxGuildMemberAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iMaxGuildMemberAmt
    {
      get { return _iMaxGuildMemberAmt; }
      set { _iMaxGuildMemberAmt = value; }
    }
    private int _iState;
    /// <summary>
    /// A raw int at tag 9, and 0 is omitted. A reader therefore cannot tell a sent 0 from a missing
    /// field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
  /// 碎片信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleChips")]
  public partial class SingleChips : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An id and count pair. The count is signed, so negative values are accepted and each costs
    /// ten bytes when written.
    /// </summary>
    public SingleChips() {}
    
    private int _iChipid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iChipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iChipid
    {
      get { return _iChipid; }
      set { _iChipid = value; }
    }
    private int _iCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iCount
    {
      get { return _iCount; }
      // Assigning 0 removes tag 2 from the output entirely, and the reader restores 0 from the
      // field initializer.
      set { _iCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChipsList")]
  public partial class ChipsList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Wraps a single repeated field, so the wire form is just a sequence of tag-1 entries, one per
    /// element.
    /// </summary>
    public ChipsList() {}
    
    /// <summary>
    /// readonly and created inline, so the list is never null, and protobuf-net adds decoded
    /// elements to this same instance because no setter exists. Each element is written as its own
    /// length-delimited entry, key byte 0x0A, holding a nested SingleChips. Elements keep their
    /// stream order, and entries with the same iChipid are kept as separate items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameProtocol.SingleChips> _stList = new global::System.Collections.Generic.List<GameProtocol.SingleChips>();
    /// <summary>
    /// Repeated members carry no IsRequired or DefaultValue. An empty list writes nothing, and a
    /// reader then sees an empty list rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameProtocol.SingleChips> stList
    {
      // Returns the same list object on every call, so callers change contents through Add or
      // Clear. Merging a stream into an existing instance appends to the current items instead of
      // replacing them.
      get { return _stList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 当前合成信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleCompose")]
  public partial class SingleCompose : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three int members at tags 1 to 3. Each is omitted when 0, so an all-zero compose entry nests
    /// as an empty message of length 0.
    /// </summary>
    public SingleCompose() {}
    
    private int _iComposeid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iComposeid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iComposeid
    {
      get { return _iComposeid; }
      set { _iComposeid = value; }
    }
    private int _iEndTime;
    /// <summary>
    /// Holds whatever 32-bit signed value the peer sends. No conversion or validation happens in
    /// this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEndTime
    {
      get { return _iEndTime; }
      set { _iEndTime = value; }
    }
    private int _isDeal;
    /// <summary>
    /// The member is int-typed despite its prefix. Any int round-trips, and only 0 is dropped on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isDeal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int isDeal
    {
      get { return _isDeal; }
      set { _isDeal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ComposeList")]
  public partial class ComposeList : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same shape as ChipsList with SingleCompose elements. The two lists are different types with
    /// the same tag, so their bytes parse as each other without error but mean different things.
    /// </summary>
    public ComposeList() {}
    
    /// <summary>
    /// Getter-only and never null. Decoding appends in stream order, and an empty list writes no
    /// bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameProtocol.SingleCompose> _stList = new global::System.Collections.Generic.List<GameProtocol.SingleCompose>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameProtocol.SingleCompose> stList
    {
      get { return _stList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// 战利品
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBooty")]
  public partial class GuildBooty : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Ten members under tags 1 to 10. Tag 10 is the last that still fits in a one-byte key.
    /// </summary>
    public GuildBooty() {}
    
    private int _id;
    /// <summary>
    /// Unlike the other members, this name has no prefix. On the wire it is still just tag 1, key
    /// byte 0x08.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _RewardId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int RewardId
    {
      get { return _RewardId; }
      set { _RewardId = value; }
    }
    private int _RewardType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int RewardType
    {
      get { return _RewardType; }
      set { _RewardType = value; }
    }
    private int _RewardNum;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int RewardNum
    {
      get { return _RewardNum; }
      set { _RewardNum = value; }
    }
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private int _iOfferPrice;
    /// <summary>
    /// Signed int with no range check, so a negative price round-trips. Nothing in this class
    /// prevents it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iOfferPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iOfferPrice
    {
      get { return _iOfferPrice; }
      set { _iOfferPrice = value; }
    }
    private int _iDropTime;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iDropTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iDropTime
    {
      get { return _iDropTime; }
      set { _iDropTime = value; }
    }
    private string _strName = string.Empty;
    /// <summary>
    /// A string placed at tag 8 between int tags. Tag order and member type are independent, and
    /// each key byte carries its own wire type: 0x42 for this length-delimited field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strName
    {
      get { return _strName; }
      set { _strName = value; }
    }
    private int _iTalentId;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iTalentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iTalentId
    {
      get { return _iTalentId; }
      set { _iTalentId = value; }
    }
    private int _iDealTime;
    /// <summary>
    /// Tag 10, key byte 0x50. Like the other ints, a value of 0 is dropped on write and comes back
    /// as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iDealTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iDealTime
    {
      get { return _iDealTime; }
      set { _iDealTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildGoodInfo")]
  public partial class GuildGoodInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two int members. An item whose iHas is 0 is written with only its iGoodId.
    /// </summary>
    public GuildGoodInfo() {}
    
    private int _iGoodId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGoodId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iGoodId
    {
      get { return _iGoodId; }
      set { _iGoodId = value; }
    }
    private int _iHas;
    /// <summary>
    /// Typed int, so values other than 0 and 1 survive a round trip unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iHas
    {
      get { return _iHas; }
      set { _iHas = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildShopInfo")]
  public partial class GuildShopInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Combines a repeated field at tag 1 with a scalar at tag 2. The list is filled by appending,
    /// while the scalar is overwritten by the last value read.
    /// </summary>
    public GuildShopInfo() {}
    
    /// <summary>
    /// Never null and filled in stream order. Each good is a nested length-delimited message under
    /// key byte 0x0A.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameProtocol.GuildGoodInfo> _stGoods = new global::System.Collections.Generic.List<GameProtocol.GuildGoodInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameProtocol.GuildGoodInfo> stGoods
    {
      get { return _stGoods; }
    }

    private int _iRefreshCount;
    /// <summary>
    /// Omitted when 0. Negative counts are accepted and encoded in ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRefreshCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iRefreshCount
    {
      get { return _iRefreshCount; }
      set { _iRefreshCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Slot1Info")]
  public partial class Slot1Info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Two ints at tags 1 and 2. With both at 0, the nested message has length 0.
    /// </summary>
    public Slot1Info() {}
    
    private int _iSlot1ItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlot1ItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iSlot1ItemId
    {
      get { return _iSlot1ItemId; }
      set { _iSlot1ItemId = value; }
    }
    private int _iSlot1ItemNum;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlot1ItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iSlot1ItemNum
    {
      get { return _iSlot1ItemNum; }
      // Signed count with no bounds checked here.
      set { _iSlot1ItemNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PVPStoreSlot1Info")]
  public partial class PVPStoreSlot1Info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Pairs an index at tag 1 with a repeated slot list at tag 2. A reader gets iIndex 0 and an
    /// empty list when neither is sent.
    /// </summary>
    public PVPStoreSlot1Info() {}
    
    private int _iIndex;
    /// <summary>
    /// Plain int with no bounds. An index of 0 is not written, so it looks the same as an unset
    /// index.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iIndex
    {
      get { return _iIndex; }
      set { _iIndex = value; }
    }
    /// <summary>
    /// Getter-only list under key byte 0x12, one length-delimited Slot1Info per element. Decoding
    /// appends in order, so merging into a reused instance adds to the slots already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameProtocol.Slot1Info> _stSlots = new global::System.Collections.Generic.List<GameProtocol.Slot1Info>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stSlots", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameProtocol.Slot1Info> stSlots
    {
      get { return _stSlots; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  ///商城信息
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RandShopItem")]
  public partial class RandShopItem : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Five int members at tags 1 to 5. An item with every field at 0 serializes to zero bytes.
    /// </summary>
    public RandShopItem() {}
    
    private int _iItemId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iItemId
    {
      get { return _iItemId; }
      set { _iItemId = value; }
    }
    private int _iItemType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iItemType
    {
      get { return _iItemType; }
      set { _iItemType = value; }
    }
    private int _iItemNum;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iItemNum
    {
      get { return _iItemNum; }
      set { _iItemNum = value; }
    }
    private int _iCoinType;
    /// <summary>
    /// iCoinType and iCoinNum are independent ints, and this class does not validate that they are
    /// consistent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCoinType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iCoinType
    {
      get { return _iCoinType; }
      set { _iCoinType = value; }
    }
    private int _iCoinNum;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCoinNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iCoinNum
    {
      get { return _iCoinNum; }
      set { _iCoinNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Shop")]
  public partial class Shop : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A shop type at tag 1 followed by items at tag 2. The list is never null, and an empty shop
    /// writes at most the type.
    /// </summary>
    public Shop() {}
    
    private int _iShopType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iShopType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iShopType
    {
      get { return _iShopType; }
      set { _iShopType = value; }
    }
    /// <summary>
    /// Each RandShopItem becomes its own tag-2 entry, key byte 0x12, in list order. Duplicated
    /// items are kept, since neither writing nor reading removes repeats.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameProtocol.RandShopItem> _stItems = new global::System.Collections.Generic.List<GameProtocol.RandShopItem>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameProtocol.RandShopItem> stItems
    {
      // Returns the live list, so callers populate it with Add before serializing. No setter
      // exists, which means the list object cannot be replaced.
      get { return _stItems; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
