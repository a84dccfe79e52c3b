/*
 * Defines protobuf-net message contracts, paired by name into requests, responses and
 * notifications for token and role updates, order and level lookups, friend lists, friend events
 * and friend combat records. Each class is a plain data holder: every property is bound to a
 * numbered wire field, and protobuf-net reads and writes by that number rather than by property
 * name or order. The classes hold no logic and share no state. A caller fills a request,
 * serializes it, and reads the matching response after deserializing. Every class also keeps
 * fields it does not recognize in its own extension slot, so they survive a read-then-write round
 * trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace GameProtocol {
  
  #region Messages

  /// <summary>
  /// The contract Name fixes the message name used in schemas, so it stays the same even if the
  /// class is renamed. All nine fields are optional ints or strings on tags 1 to 9. A tag number
  /// must never be reused or renumbered, because peers decode purely by tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateTokenToDB_Request")]
  public class World_UpdateTokenToDB_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net needs this parameterless constructor to create an empty instance before it
    /// assigns decoded fields. The field initializers below run here, which is what gives absent
    /// fields their starting values.
    /// </summary>
    public World_UpdateTokenToDB_Request() {}
    
    /// <summary>
    /// The backing field starts at 0, and decoding leaves it there when tag 1 is absent.
    /// </summary>
    private int _iUin;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, iUin = 300 is written as key
    /// 0x08 (tag 1 shifted left 3, wire type 0) followed by 0xAC 0x02, three bytes in all. A
    /// negative value is sign-extended to 64 bits and always takes ten bytes. Because of the
    /// DefaultValue of 0, a value of 0 is not written at all, so a reader cannot tell "sent as 0"
    /// from "not sent".
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }

    /// <summary>
    /// Starting at string.Empty means a message without tag 2 decodes with strToken as "" rather
    /// than null. Reading code can call string members without a null check, as long as nothing
    /// assigns null directly.
    /// </summary>
    private string _strToken = string.Empty;
    /// <summary>
    /// A string goes out length-prefixed in UTF-8 under key 0x12 (tag 2, wire type 2). For example,
    /// "ab" becomes 12 02 61 62. Because the DefaultValue is "", an empty string is skipped on
    /// write and comes back as "" through the initializer above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strToken {
      get { return _strToken; }
      set { _strToken = value; }
    }

    /// <summary>
    /// Stored as a plain int like the other numeric fields; the code imposes no unit or range on
    /// it.
    /// </summary>
    private int _iLastTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iLastTime {
      get { return _iLastTime; }
      set { _iLastTime = value; }
    }

    /// <summary>
    /// Tag 4 is a second optional string and follows the same empty-string rules as strToken.
    /// </summary>
    private string _strRole = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute("")]
    public string strRole {
      get { return _strRole; }
      set { _strRole = value; }
    }

    /// <summary>
    /// Tags 5 to 9 are independent optional ints. Each is omitted when 0, so a message with all of
    /// them at 0 carries only the non-zero fields above.
    /// </summary>
    private int _iRole;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iRole {
      get { return _iRole; }
      set { _iRole = value; }
    }

    private int _ipvp;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ipvp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ipvp {
      get { return _ipvp; }
      set { _ipvp = value; }
    }

    private int _iwrest;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iwrest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iwrest {
      get { return _iwrest; }
      set { _iwrest = value; }
    }

    private int _imaster;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"imaster", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int imaster {
      get { return _imaster; }
      set { _imaster = value; }
    }

    private int _ienergy;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ienergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int ienergy {
      get { return _ienergy; }
      set { _ienergy = value; }
    }
    /// <summary>
    /// Holds decoded fields whose tags this class does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so the extension slot is not visible on the
    /// class's public surface. Extensible.GetExtensionObject receives the field by ref, so it can
    /// create the store and assign it back on first use. With createIfMissing false, it returns the
    /// current value, which may still be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The two int fields use tags 1 and 2. In the response type below, iUin sits on tag 4 instead.
  /// Copying between these types must therefore go property by property, not by reusing tag
  /// numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchOrder_Request")]
  public class World_FetchOrder_Request : global::ProtoBuf.IExtensible {
    public World_FetchOrder_Request() {}
    
    /// <summary>
    /// Omitted on the wire when 0, like every int field here. A zone of 0 therefore arrives as
    /// "absent" and decodes back to 0.
    /// </summary>
    private int _iZoneID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iZoneID {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }

    /// <summary>
    /// The same tag-2 varint layout as in the fetch-level request, so the two requests have
    /// identical bytes for identical values.
    /// </summary>
    private int _iUin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries five optional ints on tags 1 to 5. A response with every field at 0 serializes to zero
  /// bytes, apart from any retained extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchOrder_Response")]
  public class World_FetchOrder_Response : global::ProtoBuf.IExtensible {
    public World_FetchOrder_Response() {}
    
    /// <summary>
    /// Echoed on tag 1, matching the request's tag for the same property name.
    /// </summary>
    private int _iZoneID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iZoneID {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }

    /// <summary>
    /// iCharge (tag 2) and iRealCharge (tag 5) are separate fields. The code does not relate them,
    /// so neither can be derived from the other here.
    /// </summary>
    private int _iCharge;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iCharge {
      get { return _iCharge; }
      set { _iCharge = value; }
    }

    /// <summary>
    /// Because 0 is never written, a result of 0 and a missing result decode to the same value.
    /// Callers cannot use the field's presence to detect success.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    /// <summary>
    /// Tag 4 for iUin here, versus tag 2 in the request. A decoder bound to the wrong type would
    /// put this value into iResult's slot or into extension data.
    /// </summary>
    private int _iUin;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }

    /// <summary>
    /// A varint on tag 5. Negative values are legal in the type and cost ten bytes each.
    /// </summary>
    private int _iRealCharge;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRealCharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iRealCharge {
      get { return _iRealCharge; }
      set { _iRealCharge = value; }
    }
    /// <summary>
    /// This is the same lazily created extension slot as in every other contract in the namespace.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A two-field notification with no request or response counterpart among these contracts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateCharge_Notify")]
  public class World_UpdateCharge_Notify : global::ProtoBuf.IExtensible {
    public World_UpdateCharge_Notify() {}
    
    private int _iUin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }

    /// <summary>
    /// Despite its name, isResponse is an int, not a bool. Any int value is carried through
    /// unchanged, and only 0 is left off the wire.
    /// </summary>
    private int _isResponse;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isResponse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int isResponse {
      get { return _isResponse; }
      set { _isResponse = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The layout is identical to World_FetchOrder_Request (iZoneID on tag 1, iUin on tag 2). Bytes
  /// produced by either class decode cleanly as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchLevelUin_Request")]
  public class World_FetchLevelUin_Request : global::ProtoBuf.IExtensible {
    public World_FetchLevelUin_Request() {}
    
    private int _iZoneID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iZoneID {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }

    private int _iUin;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The response reorders the shared fields: iUin moves to tag 4, and iResult and iLevel take tags
  /// 2 and 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchLevelUin_Response")]
  public class World_FetchLevelUin_Response : global::ProtoBuf.IExtensible {
    public World_FetchLevelUin_Response() {}
    
    private int _iZoneID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iZoneID {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }

    /// <summary>
    /// A zero result is omitted on the wire, just as in the fetch-order response.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    /// <summary>
    /// A plain optional int. A level of 0 is indistinguishable from a missing level after decoding.
    /// </summary>
    private int _iLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iLevel {
      get { return _iLevel; }
      set { _iLevel = value; }
    }

    private int _iUin;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single-field notification. With iUin at 0, the default is skipped and the serialized message
  /// is empty (zero bytes), which still decodes into a valid instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateLevelStatu_Notify")]
  public class World_UpdateLevelStatu_Notify : global::ProtoBuf.IExtensible {
    public World_UpdateLevelStatu_Notify() {}
    
    /// <summary>
    /// The only payload of this notification, on tag 1.
    /// </summary>
    private int _iUin;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iUin {
      get { return _iUin; }
      set { _iUin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A record type reused in two places: as each element of
  /// World_FetchFriendCombat_Response.stRecordList and as the single stCombatRecord of
  /// World_CreateFriendCombat_Request. Any tag change here alters both messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFriendCombatRecord")]
  public class MsgFriendCombatRecord : global::ProtoBuf.IExtensible {
    public MsgFriendCombatRecord() {}
    
    /// <summary>
    /// iRoleId (tag 1) and iTRoleId (tag 2) are separate ints. The code does not check that they
    /// differ or that either is set.
    /// </summary>
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iRoleId {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }

    private int _iTRoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iTRoleId {
      get { return _iTRoleId; }
      set { _iTRoleId = value; }
    }

    /// <summary>
    /// A plain int on tag 3, with no range enforced. Negative counts would be carried through
    /// unchanged.
    /// </summary>
    private int _iTimes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iTimes {
      get { return _iTimes; }
      set { _iTimes = value; }
    }

    /// <summary>
    /// The record's own result on tag 4, independent of any iResult in the message that contains
    /// it.
    /// </summary>
    private int _iResult;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single optional int on tag 1. Leaving iFetchNum at 0 sends an empty body, and the code puts
  /// no cap on the value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchFriendCombat_Request")]
  public class World_FetchFriendCombat_Request : global::ProtoBuf.IExtensible {
    public World_FetchFriendCombat_Request() {}
    
    private int _iFetchNum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFetchNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFetchNum {
      get { return _iFetchNum; }
      set { _iFetchNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Contains only a repeated record list. An empty list writes nothing, so an empty response is
  /// zero bytes long.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchFriendCombat_Response")]
  public class World_FetchFriendCombat_Response : global::ProtoBuf.IExtensible {
    public World_FetchFriendCombat_Response() {}
    /// <summary>
    /// The list is readonly and exposed without a setter. protobuf-net fills it by adding decoded
    /// elements to this existing instance. Merging new bytes into an already populated object
    /// therefore appends records rather than replacing them; clear the list first if a fresh set is
    /// wanted.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MsgFriendCombatRecord> _stRecordList = new global::System.Collections.Generic.List<MsgFriendCombatRecord>();
    /// <summary>
    /// Each record is written as a length-delimited sub-message under key 0x0A (tag 1, wire type
    /// 2), one key per element. For example, two records produce two 0x0A-prefixed blocks, in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"stRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgFriendCombatRecord> stRecordList {
      get { return _stRecordList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a single nested record instead of flattening its fields, so the record's own tags 1 to 4
  /// live inside the tag-1 sub-message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateFriendCombat_Request")]
  public class World_CreateFriendCombat_Request : global::ProtoBuf.IExtensible {
    public World_CreateFriendCombat_Request() {}
    
    /// <summary>
    /// This reference starts null, and a null value is simply not written. After decoding a message
    /// without tag 1 it is still null, so readers must check it before touching its fields.
    /// </summary>
    private MsgFriendCombatRecord _stCombatRecord;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stCombatRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public MsgFriendCombatRecord stCombatRecord {
      get { return _stCombatRecord; }
      set { _stCombatRecord = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries only a result code. A result of 0 yields an empty message body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateFriendCombat_Response")]
  public class World_CreateFriendCombat_Response : global::ProtoBuf.IExtensible {
    public World_CreateFriendCombat_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The same single-field shape as World_FetchFriendCombat_Request. Bytes are interchangeable
  /// between the two types.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchFriendList_Request")]
  public class World_FetchFriendList_Request : global::ProtoBuf.IExtensible {
    public World_FetchFriendList_Request() {}
    
    private int _iFetchNum;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFetchNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFetchNum {
      get { return _iFetchNum; }
      set { _iFetchNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mixes one scalar result with two repeated fields. The lists are filled by appending during
  /// decode, so both grow when more bytes are merged into the same instance.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchFriendList_Response")]
  public class World_FetchFriendList_Response : global::ProtoBuf.IExtensible {
    public World_FetchFriendList_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    /// <summary>
    /// The ids are not marked as packed, so each element carries its own key 0x10 (tag 2, varint).
    /// For example, the ids 5, 7 and 9 encode as 10 05 10 07 10 09, six bytes. A zero id is still
    /// written here, because list elements are not compared to a default.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iFriendRoleId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"iFriendRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iFriendRoleId {
      get { return _iFriendRoleId; }
    }
  
    /// <summary>
    /// Elements are written as length-delimited sub-messages under tag 3, in list order. Their
    /// inner layout is defined by FRIENDEVT's own contract.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FRIENDEVT> _stEvtList = new global::System.Collections.Generic.List<FRIENDEVT>();
    [global::ProtoBuf.ProtoMember(3, Name=@"stEvtList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FRIENDEVT> stEvtList {
      get { return _stEvtList; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A single friend id on tag 1. An id of 0 produces an empty request that decodes with iFriendId
  /// at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateFriend_Request")]
  public class World_CreateFriend_Request : global::ProtoBuf.IExtensible {
    public World_CreateFriend_Request() {}
    
    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// iFriendId moves to tag 2 after iResult, unlike its tag-1 position in the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateFriend_Response")]
  public class World_CreateFriend_Response : global::ProtoBuf.IExtensible {
    public World_CreateFriend_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    /// <summary>
    /// Echoed on tag 2. It is a separate field from the request, and nothing in this class ties it
    /// to the request's value.
    /// </summary>
    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The byte layout is identical to World_CreateFriend_Request. Only the type chosen by the
  /// receiver tells a create apart from a delete.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_DeleteFriend_Request")]
  public class World_DeleteFriend_Request : global::ProtoBuf.IExtensible {
    public World_DeleteFriend_Request() {}
    
    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// This has the same shape as World_CreateFriend_Response (iResult on tag 1, iFriendId on tag 2).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_DeleteFriend_Response")]
  public class World_DeleteFriend_Response : global::ProtoBuf.IExtensible {
    public World_DeleteFriend_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three optional ints on tags 1 to 3. A field left at 0 is dropped from the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateFriendEvt_Request")]
  public class World_CreateFriendEvt_Request : global::ProtoBuf.IExtensible {
    public World_CreateFriendEvt_Request() {}
    
    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }

    /// <summary>
    /// An event type kept as a raw int. The code defines no set of valid values and performs no
    /// check.
    /// </summary>
    private int _iEvtType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iEvtType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEvtType {
      get { return _iEvtType; }
      set { _iEvtType = value; }
    }

    /// <summary>
    /// A plain int with no unit or epoch enforced here. A value of 0 is omitted on the wire.
    /// </summary>
    private int _iTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iTime {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Shifts the request's three fields to tags 2 to 4, with iResult placed on tag 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_CreateFriendEvt_Response")]
  public class World_CreateFriendEvt_Response : global::ProtoBuf.IExtensible {
    public World_CreateFriendEvt_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }

    private int _iEvtType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEvtType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEvtType {
      get { return _iEvtType; }
      set { _iEvtType = value; }
    }

    /// <summary>
    /// Tag 4 has no counterpart in World_DeleteFriendEvt_Response. If those bytes are decoded as
    /// that type, this value lands in its extension data instead of a property.
    /// </summary>
    private int _iTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iTime {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The tags and types match World_CreateFriendEvt_Request exactly. The same bytes decode as
  /// either class, so the receiver's choice of type alone decides whether it is a create or a
  /// delete.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_DeleteFriendEvt_Request")]
  public class World_DeleteFriendEvt_Request : global::ProtoBuf.IExtensible {
    public World_DeleteFriendEvt_Request() {}
    
    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }

    private int _iEvtType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iEvtType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEvtType {
      get { return _iEvtType; }
      set { _iEvtType = value; }
    }

    private int _iTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iTime {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries tags 1 to 3 only: the result, the friend id and the event type, with no time field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_DeleteFriendEvt_Response")]
  public class World_DeleteFriendEvt_Response : global::ProtoBuf.IExtensible {
    public World_DeleteFriendEvt_Response() {}
    
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }

    private int _iFriendId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFriendId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iFriendId {
      get { return _iFriendId; }
      set { _iFriendId = value; }
    }

    /// <summary>
    /// The event type on tag 3. A value of 0 is left off the wire and decodes back as 0.
    /// </summary>
    private int _iEvtType;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEvtType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int iEvtType {
      get { return _iEvtType; }
      set { _iEvtType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}

#endregion Designer generated code
