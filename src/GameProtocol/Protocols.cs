/*
 * Defines protobuf-net message contracts for zone actions: claiming rewards, sending feedback,
 * composing items, strengthening, refining and decomposing equipment, and using items. Most
 * actions come as a Request and Response pair, and there are two Notify messages. Each class is a
 * plain property bag that protobuf-net serializes by the numeric tags in its ProtoMember
 * attributes. Scalar fields are optional and carry a DefaultValue equal to their initializer, so
 * default values are left off the wire. Repeated fields are get-only lists that the deserializer
 * fills in place, and every class keeps an extension object so that unrecognised fields survive a
 * read followed by a write.
 */
namespace GameProtocol {
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetReward_Request")]
  public partial class Zone_GetReward_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is written as a plain varint because of TwosComplement, so a negative value costs ten
    /// bytes on the wire. The DefaultValue below equals the initializer, so protobuf-net skips the
    /// field when it is 0. A reader that finds the field absent keeps 0, which means "sent as 0"
    /// and "not sent" look the same to the receiver.
    /// </summary>
    private int _iRewardType = default(int);
    /// <summary>
    /// The tag number identifies this field in the encoded bytes, not the property name or its
    /// place in the class. Renumbering a member breaks compatibility with any peer built from the
    /// current numbering.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRewardType {
      get { return _iRewardType; }
      set { _iRewardType = value; }
    }
    /// <summary>
    /// Tag 2 carries any int value the same way as tag 1, and 0 is omitted on write.
    /// </summary>
    private int _iRewardParam = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRewardParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRewardParam {
      get { return _iRewardParam; }
      set { _iRewardParam = value; }
    }
    /// <summary>
    /// Tag 3. Bytes from a sender that fills only the first two fields decode here with this value
    /// left at 0.
    /// </summary>
    private int _iRewardParamB = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRewardParamB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRewardParamB {
      get { return _iRewardParamB; }
      set { _iRewardParamB = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. protobuf-net stores
    /// them here during deserialization and writes them back on serialization, so a message passed
    /// through unchanged keeps data it did not understand.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation. Extensible.GetExtensionObject returns the stored
    /// extension and creates one only when createIfMissing is true, so a message without unknown
    /// fields never allocates one.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetReward_Response")]
  public partial class Zone_GetReward_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags are numbered per class. If a request's bytes were decoded as this response, the
    /// request's tag-1 reward type would land in iResult.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// The same name sits at tag 2 here but at tag 1 in the request. Code that copies values
    /// between the two classes must go by property, not by tag.
    /// </summary>
    private int _iRewardType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRewardType {
      get { return _iRewardType; }
      set { _iRewardType = value; }
    }
    private int _iRewardParam = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRewardParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRewardParam {
      get { return _iRewardParam; }
      set { _iRewardParam = value; }
    }
    /// <summary>
    /// Nested message at tag 4, encoded as a length-delimited block. It starts null, and the
    /// deserializer creates it only when tag 4 is present, so a reader must check for null before
    /// using it. A null value is left out when writing.
    /// </summary>
    private DropInfoList _stDropList = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(DropInfoList))]
    public DropInfoList stDropList {
      get { return _stDropList; }
      set { _stDropList = value; }
    }
    /// <summary>
    /// Tag 5. Output is written in tag order, so this field follows the drop list and precedes
    /// iRewardParamB.
    /// </summary>
    private int _iReSignTimes = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iReSignTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReSignTimes {
      get { return _iReSignTimes; }
      set { _iReSignTimes = value; }
    }
    /// <summary>
    /// This is tag 6 in the response but tag 3 in the request, so the same named value changes
    /// number between the two messages.
    /// </summary>
    private int _iRewardParamB = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iRewardParamB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRewardParamB {
      get { return _iRewardParamB; }
      set { _iRewardParamB = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Hero_Notify")]
  public partial class Zone_Hero_Notify : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Repeated field in which every element becomes its own tag-1 entry. The list is created once
    /// and has no setter, so decoded items are appended to this instance. Merging bytes into an
    /// object that already holds items adds to them instead of replacing them. An empty list writes
    /// nothing, so a receiver cannot tell an empty list from an absent one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneHeroInfo> _stOneHero = new global::System.Collections.Generic.List<OneHeroInfo>();
    /// <summary>
    /// No IsRequired or DefaultValue is given because a repeated field has no single default value;
    /// when it is absent, the list is simply empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"stOneHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneHeroInfo> stOneHero {
      get { return _stOneHero; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FeedBack_Request")]
  public partial class Zone_FeedBack_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// String at tag 1, written as length-prefixed UTF-8. With DefaultValue("") an empty string is
    /// not written, and an absent field leaves the initializer's empty string in place rather than
    /// null.
    /// </summary>
    private string _AccountId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"AccountId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string AccountId {
      get { return _AccountId; }
      set { _AccountId = value; }
    }
    /// <summary>
    /// Carried as a signed 32-bit varint. The unit is whatever the sender uses, and the value must
    /// fit in an int.
    /// </summary>
    private int _CommitTime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"CommitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CommitTime {
      get { return _CommitTime; }
      set { _CommitTime = value; }
    }
    private string _EquipmentType = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"EquipmentType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string EquipmentType {
      get { return _EquipmentType; }
      set { _EquipmentType = value; }
    }
    private string _SystemType = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SystemType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SystemType {
      get { return _SystemType; }
      set { _SystemType = value; }
    }
    /// <summary>
    /// Enum field, encoded as the varint of its underlying integer. The initializer and
    /// DefaultValue both name MessageType.Bug, so a Bug value is omitted on write and a reader that
    /// sees no tag 5 reports Bug. If the two ever differ, a value equal to the DefaultValue is
    /// dropped on write and arrives as the initializer's value.
    /// </summary>
    private GameProtocol.MessageType _MessageType = GameProtocol.MessageType.Bug;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"MessageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(GameProtocol.MessageType.Bug)]
    public GameProtocol.MessageType MessageType {
      get { return _MessageType; }
      set { _MessageType = value; }
    }
    /// <summary>
    /// Free-text field at tag 6. An empty message body cannot be told apart from one that was never
    /// set.
    /// </summary>
    private string _Message = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Message {
      get { return _Message; }
      set { _Message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FeedBack_Response")]
  public partial class Zone_FeedBack_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Carries only a result code. With the default omitted, a response whose iResult is 0 encodes
    /// to zero bytes, apart from any stored extension data.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Compose_Request")]
  public partial class Zone_Compose_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1 to 3 carry two ids and a type as independent varints. Nothing in this class checks
    /// that they are consistent with each other.
    /// </summary>
    private int _iSourceID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSourceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSourceID {
      get { return _iSourceID; }
      set { _iSourceID = value; }
    }
    private int _iDesID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDesID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iDesID {
      get { return _iDesID; }
      set { _iDesID = value; }
    }
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType {
      get { return _iType; }
      set { _iType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Compose_Response")]
  public partial class Zone_Compose_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The lowercase spelling differs from the iResult used by the other responses. Only tag 1
    /// reaches the wire, but code that reads result codes across message types must name this
    /// property separately.
    /// </summary>
    private int _iresult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iresult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iresult {
      get { return _iresult; }
      set { _iresult = value; }
    }
    /// <summary>
    /// Tag 2. This response numbers the item id 2, while the immediate-compose messages below put
    /// their item id at tag 1 or 2 depending on the class.
    /// </summary>
    private int _iItemid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iItemid {
      get { return _iItemid; }
      set { _iItemid = value; }
    }
    /// <summary>
    /// Signed 32-bit varint at tag 3. Its unit and reference point are set by the sender, not by
    /// this contract.
    /// </summary>
    private int _iEndTime = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iEndTime {
      get { return _iEndTime; }
      set { _iEndTime = value; }
    }
    /// <summary>
    /// Tag 4 repeats the request's iType, which sits at tag 3 in the request.
    /// </summary>
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType {
      get { return _iType; }
      set { _iType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ImdtCompose_Request")]
  public partial class Zone_ImdtCompose_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The only field in this request. A request with iItemid 0 serializes to an empty body, and
    /// the receiver decodes it as item id 0.
    /// </summary>
    private int _iItemid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iItemid {
      get { return _iItemid; }
      set { _iItemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ImdtCompose_Response")]
  public partial class Zone_ImdtCompose_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Result code at tag 1 followed by the item id at tag 2. As elsewhere, a 0 value for either
    /// field is not transmitted.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iItemid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iItemid {
      get { return _iItemid; }
      set { _iItemid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinCompose_Notify")]
  public partial class Zone_FinCompose_Notify : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Notification with an item id and an outcome code at tags 1 and 2. When both are 0 the
    /// encoded body is empty.
    /// </summary>
    private int _iItemid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iItemid {
      get { return _iItemid; }
      set { _iItemid = value; }
    }
    /// <summary>
    /// Plain int outcome with no enum behind it, so any value the sender chooses passes through
    /// unchanged.
    /// </summary>
    private int _iComposeResult = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iComposeResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iComposeResult {
      get { return _iComposeResult; }
      set { _iComposeResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EquipStrengthen_Request")]
  public partial class Zone_EquipStrengthen_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is the slot being addressed. When the slot id is 0 it is omitted, and the receiver
    /// still reads 0.
    /// </summary>
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    /// <summary>
    /// Declared as int rather than bool. Any nonzero value is carried exactly as sent, and only 0
    /// is dropped from the wire.
    /// </summary>
    private int _isAutoDone = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isAutoDone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isAutoDone {
      get { return _isAutoDone; }
      set { _isAutoDone = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EquipStrengthen_Response")]
  public partial class Zone_EquipStrengthen_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// First of six independent varint fields. A response that fills only iResult encodes to just
    /// that one field, and the other five read back as 0.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    /// <summary>
    /// Tag 3 is a count. Like every int here it is signed, so negative values round-trip but each
    /// one costs ten bytes.
    /// </summary>
    private int _iStrengthenTimes = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iStrengthenTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iStrengthenTimes {
      get { return _iStrengthenTimes; }
      set { _iStrengthenTimes = value; }
    }
    private int _iAddStrLevel = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iAddStrLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iAddStrLevel {
      get { return _iAddStrLevel; }
      set { _iAddStrLevel = value; }
    }
    private int _iCurStrLevel = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCurStrLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCurStrLevel {
      get { return _iCurStrLevel; }
      set { _iCurStrLevel = value; }
    }
    /// <summary>
    /// Tag 6. The cost travels as an int, so any total outside the int range must be handled before
    /// it is placed here.
    /// </summary>
    private int _iCurStrengthenCost = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iCurStrengthenCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCurStrengthenCost {
      get { return _iCurStrengthenCost; }
      set { _iCurStrengthenCost = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EquipRefine_Request")]
  public partial class Zone_EquipRefine_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Refine request with a slot, a count and a type at tags 1 to 3. The response below echoes the
    /// slot at tag 2, the count at tag 3 and the type at tag 5.
    /// </summary>
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    /// <summary>
    /// Signed count at tag 2. Nothing in this class limits its range, and a value of 0 is
    /// indistinguishable from an absent field.
    /// </summary>
    private int _iRefineTimes = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRefineTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRefineTimes {
      get { return _iRefineTimes; }
      set { _iRefineTimes = value; }
    }
    private int _iRefineType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRefineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRefineType {
      get { return _iRefineType; }
      set { _iRefineType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EquipRefine_Response")]
  public partial class Zone_EquipRefine_Response : global::ProtoBuf.IExtensible {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    private int _iRefineTimes = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRefineTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRefineTimes {
      get { return _iRefineTimes; }
      set { _iRefineTimes = value; }
    }
    /// <summary>
    /// Repeated nested messages at tag 6, declared before the tag-5 field below. Tag 4 is not
    /// assigned in this class. Each element is written as its own length-delimited entry, and the
    /// get-only list is filled in place during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EQUIPATTACHATTR> _stTmpEquipAttr = new global::System.Collections.Generic.List<EQUIPATTACHATTR>();
    [global::ProtoBuf.ProtoMember(6, Name=@"stTmpEquipAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EQUIPATTACHATTR> stTmpEquipAttr {
      get { return _stTmpEquipAttr; }
    }
  
    /// <summary>
    /// Tag 5, declared after tag 6. protobuf-net writes fields in tag order, so this value is
    /// written before the attribute list.
    /// </summary>
    private int _iRefineType = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRefineType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRefineType {
      get { return _iRefineType; }
      set { _iRefineType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ApplyEquipRefine_Request")]
  public partial class Zone_ApplyEquipRefine_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The slot id is the only payload. When it is 0 the request body is empty.
    /// </summary>
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ApplyEquipRefine_Response")]
  public partial class Zone_ApplyEquipRefine_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Result code at tag 1. The slot id follows at tag 2 and the attribute list at tag 3, the same
    /// layout the refine response uses with different numbers.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    /// <summary>
    /// Get-only repeated field at tag 3, appended to during deserialization. An empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EQUIPATTACHATTR> _stEquipAttr = new global::System.Collections.Generic.List<EQUIPATTACHATTR>();
    [global::ProtoBuf.ProtoMember(3, Name=@"stEquipAttr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EQUIPATTACHATTR> stEquipAttr {
      get { return _stEquipAttr; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DropEquipRefine_Request")]
  public partial class Zone_DropEquipRefine_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same shape as the apply request above, sent under a different contract name. The two classes
    /// encode to identical bytes for the same slot id, so only the surrounding message routing
    /// tells them apart.
    /// </summary>
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DropEquipRefine_Response")]
  public partial class Zone_DropEquipRefine_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The slot id at tag 2 is echoed back with the result code at tag 1.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EquipDecompose_Request")]
  public partial class Zone_EquipDecompose_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Repeated ints without IsPacked, so each slot id is written as its own tag-1 varint. A list
    /// [4, 7, 7] becomes three entries, and the duplicate 7 is kept because List does not remove
    /// duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iSlotId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iSlotId {
      get { return _iSlotId; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EquipDecompose_Response")]
  public partial class Zone_EquipDecompose_Response : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This response returns only a result code, with no per-slot outcome, so a caller that needs
    /// one must look for it in other messages.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_UseItem_Request")]
  public partial class Zone_UseItem_Request : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tag 1 is the slot being used. Slot id 0 is not written and still reads back as 0.
    /// </summary>
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    /// <summary>
    /// Signed quantity at tag 2. Nothing in this class rejects 0 or negative values, and a 0
    /// quantity is not written at all.
    /// </summary>
    private int _iNum = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iNum {
      get { return _iNum; }
      set { _iNum = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
