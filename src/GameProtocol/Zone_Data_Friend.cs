#pragma warning disable 1591

using global::System;
using global::System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  /// <summary>
  /// Message carrying a result code and an optional friend record, declared as fields 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_HandleApplyAddFriend_Notify")]
  public class Zone_HandleApplyAddFriend_Notify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The explicit initialiser gives 0, which equals the DefaultValue below. A result of 0 is
    /// therefore never written, and a missing field decodes to the same 0, so a receiver cannot
    /// tell "sent as 0" from "not sent".
    /// </summary>
    private int _iResult = default(int);
    /// <summary>
    /// Only the field number 1 travels on the wire, not the Name. Renaming the property leaves the
    /// encoding unchanged, but changing or reusing the number breaks compatibility with whatever
    /// decodes it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Null means no friend record. protobuf-net writes nothing for a null sub-message, and
    /// decoding a message without field 2 leaves this null, so readers must check for null before
    /// using it.
    /// </summary>
    private ONEFRIENDINFO _stFriendInfo = null;
    /// <summary>
    /// For a message-typed member, DataFormat.Default means it is written as a length-prefixed
    /// embedded message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stFriendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ONEFRIENDINFO stFriendInfo
    {
      get { return _stFriendInfo; }
      set { _stFriendInfo = value; }
    }
    /// <summary>
    /// Store for fields the contract does not declare, created on demand. During decode
    /// protobuf-net places unknown tags here and writes them back out on re-encode.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// With createIfMissing false it can return null when nothing has been stored yet.
    /// </summary>
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with a single role id in field 1. The matching response and notify below reuse the
  /// same field name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DelFriend_Request")]
  public class Zone_DelFriend_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// There is no initialiser, but an int field starts at 0 anyway, which matches the
    /// DefaultValue. A role id of 0 is therefore omitted on the wire exactly like an unset one.
    /// </summary>
    private int _iRoleId;
    /// <summary>
    /// TwosComplement selects plain varint encoding. Small non-negative ids take one to a few
    /// bytes, while any negative value is sign-extended to ten bytes; for example, -1 costs ten
    /// bytes rather than one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with the result at field 1 and the role id echoed at field 2. This lets the receiver
  /// relate the result to a role from this message alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DelFriend_Response")]
  public class Zone_DelFriend_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same single-field layout as the delete request. For the same id both encode to identical
  /// bytes, so only the contract type tells them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DelFriend_Notify")]
  public class Zone_DelFriend_Notify : global::ProtoBuf.IExtensible
  {
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying only a target role id in field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SendEnergy_Request")]
  public class Zone_SendEnergy_Request : global::ProtoBuf.IExtensible
  {
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with result, role id and a time value at fields 1 to 3. These numbers fix the wire
  /// layout and must not be renumbered.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SendEnergy_Response")]
  public class Zone_SendEnergy_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    /// <summary>
    /// The unit and origin of this int are not defined here. As a signed 32-bit value it holds at
    /// most 2147483647, and 0 is omitted from the wire like the other defaults.
    /// </summary>
    private int _iTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTime
    {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The notify form drops the result code, so the role id moves to field 1 and the time to field
  /// 2. Decoding code must not assume the response's numbering.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SendEnergy_Notify")]
  public class Zone_SendEnergy_Notify : global::ProtoBuf.IExtensible
  {
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private int _iTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTime
    {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as Zone_SendEnergy_Request; only the contract name distinguishes the two.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AskEnergy_Request")]
  public class Zone_AskEnergy_Request : global::ProtoBuf.IExtensible
  {
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors Zone_SendEnergy_Response field for field, with the same numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AskEnergy_Response")]
  public class Zone_AskEnergy_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private int _iTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTime
    {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mirrors Zone_SendEnergy_Notify, with the role id at 1 and the time at 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AskEnergy_Notify")]
  public class Zone_AskEnergy_Notify : global::ProtoBuf.IExtensible
  {
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private int _iTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTime
    {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single role id request, with the same layout as the other role-targeted requests in this file.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetFriendEnergy_Request")]
  public class Zone_GetFriendEnergy_Request : global::ProtoBuf.IExtensible
  {
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same result, role id and time layout at fields 1 to 3 as the send and ask energy responses.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetFriendEnergy_Response")]
  public class Zone_GetFriendEnergy_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iRoleId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private int _iTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTime
    {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields. An instance encodes to zero bytes unless unknown fields were captured in
  /// its extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RecommendFriends_Request")]
  public class Zone_RecommendFriends_Request : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with a result code and a repeated list of player summaries.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RecommendFriends_Response")]
  public class Zone_RecommendFriends_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Readonly and created eagerly, so the getter never returns null. protobuf-net adds decoded
    /// elements to this same list instead of replacing it, so decoding into an instance that
    /// already holds entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BasicPlayerSummary> _stRoleList = new global::System.Collections.Generic.List<BasicPlayerSummary>();
    /// <summary>
    /// There is no IsRequired or DefaultValue here. A repeated field is written once per element,
    /// and an empty list produces no bytes, so an empty list and an absent field decode alike.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stRoleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BasicPlayerSummary> stRoleList
    {
      get { return _stRoleList; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request naming one trinket slot plus any number of material slots.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketStrength_Request")]
  public class Zone_TrinketStrength_Request : global::ProtoBuf.IExtensible
  {
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    /// <summary>
    /// Repeated int field with no packing option set, so each slot is written with its own field
    /// header. Nothing in this class checks the slot numbers, so duplicates and negative values
    /// pass through unchanged.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iMaterialSlots = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"iMaterialSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iMaterialSlots
    {
      get { return _iMaterialSlots; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with the result code at field 1, followed by the echoed trinket slot and strength
  /// level and exp values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketStrength_Response")]
  public class Zone_TrinketStrength_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    /// <summary>
    /// Level and exp are both ints that default to 0, so a value of 0 is not written and reads back
    /// as 0.
    /// </summary>
    private int _iStrengthLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iStrengthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iStrengthLevel
    {
      get { return _iStrengthLevel; }
      set { _iStrengthLevel = value; }
    }
    private int _iStrengthExp;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iStrengthExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iStrengthExp
    {
      get { return _iStrengthExp; }
      set { _iStrengthExp = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as Zone_TrinketStrength_Request, with the slot at 1 and the material slots at 2,
  /// under a different contract name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketRefine_Request")]
  public class Zone_TrinketRefine_Request : global::ProtoBuf.IExtensible
  {
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    /// <summary>
    /// Same append-on-decode list behaviour as the material slots of Zone_TrinketStrength_Request.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iMaterialSlots = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"iMaterialSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iMaterialSlots
    {
      get { return _iMaterialSlots; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Response with result, echoed trinket slot and refine stage at fields 1 to 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketRefine_Response")]
  public class Zone_TrinketRefine_Response : global::ProtoBuf.IExtensible
  {
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    private int _iRefineStage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRefineStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRefineStage
    {
      get { return _iRefineStage; }
      set { _iRefineStage = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with a type selector, a trinket slot and a prop slot. This file does not define which
  /// iReqType values are accepted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketReborn_Request")]
  public class Zone_TrinketReborn_Request : global::ProtoBuf.IExtensible
  {
    private int _iReqType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType
    {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    private int _iPropSlot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPropSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iPropSlot
    {
      get { return _iPropSlot; }
      set { _iPropSlot = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Unlike the other responses here, iReqType takes field 1 and iResult field 2. Code that reads
  /// or builds this message by tag number must not assume the result is always field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketReborn_Response")]
  public class Zone_TrinketReborn_Response : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Echoed copy of the request's type selector. Its explicit default(int) initialiser gives the
    /// same 0 as the request side's implicit one.
    /// </summary>
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType
    {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    /// <summary>
    /// Each of the two level values is omitted from the wire when it is 0.
    /// </summary>
    private int _iRebornStrengthLevel;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRebornStrengthLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRebornStrengthLevel
    {
      get { return _iRebornStrengthLevel; }
      set { _iRebornStrengthLevel = value; }
    }
    private int _iRebornRefineLevel;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRebornRefineLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRebornRefineLevel
    {
      get { return _iRebornRefineLevel; }
      set { _iRebornRefineLevel = value; }
    }
    /// <summary>
    /// Repeated embedded messages: each SingleDropInfo is written as its own length-prefixed field
    /// 6 entry. Decoding appends to this eagerly created list, so it is empty rather than null when
    /// no drops arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SingleDropInfo> _stDropList = new global::System.Collections.Generic.List<SingleDropInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SingleDropInfo> stDropList
    {
      get { return _stDropList; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields and numbering as Zone_TrinketReborn_Request, differing only in contract
  /// name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketDecompose_Request")]
  public class Zone_TrinketDecompose_Request : global::ProtoBuf.IExtensible
  {
    private int _iReqType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType
    {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    private int _iPropSlot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPropSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iPropSlot
    {
      get { return _iPropSlot; }
      set { _iPropSlot = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Uses the same iReqType-first numbering as the reborn response but has no level fields, so its
  /// drop list is field 4 here rather than 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TrinketDecompose_Response")]
  public class Zone_TrinketDecompose_Response : global::ProtoBuf.IExtensible
  {
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType
    {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iTrinketSlot;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTrinketSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTrinketSlot
    {
      get { return _iTrinketSlot; }
      set { _iTrinketSlot = value; }
    }
    /// <summary>
    /// Same append-on-decode, never-null list behaviour as the reborn response's drop list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SingleDropInfo> _stDropList = new global::System.Collections.Generic.List<SingleDropInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SingleDropInfo> stDropList
    {
      get { return _stDropList; }
    }

    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying an account string at field 1 and a zone id at field 2. It is the only message
  /// in this file with a string field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchGM_Request")]
  public class Zone_FetchGM_Request : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as "", matching DefaultValue(""), so an account equal to "" is not written and
    /// decodes back to "" rather than null.
    /// </summary>
    private string _strAccount = "";
    /// <summary>
    /// For a string, DataFormat.Default means a length-prefixed UTF-8 value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strAccount
    {
      get { return _strAccount; }
      set { _strAccount = value; }
    }
    /// <summary>
    /// The zone id uses the same varint encoding and omit-when-0 rule as the other int fields.
    /// </summary>
    private int _iZoneID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private IExtension extensionObject;
    IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
