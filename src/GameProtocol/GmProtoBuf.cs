/*
 * Defines protobuf-net message contracts: request and reply pairs for role items, hero info,
 * instance data and activity data, a list-carrying exchange of UpdateMasterFight records, and an
 * empty rank-clearing request. The classes only hold state. protobuf-net maps each property to the
 * numeric tag in its ProtoMember attribute, so the tag decides the wire layout, not the property
 * name or the declaration order. Scalar ints are optional and are left out when 0. Byte arrays are
 * opaque length-delimited blobs that are left out when null. Every class keeps unread tags through
 * its IExtensible extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  /// <summary>
  /// Carries three int identifiers at tags 1 to 3 and two opaque byte blobs at tags 4 and 5. The
  /// blobs are not interpreted here, so whatever the caller stores is written as raw
  /// length-delimited bytes.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_GMUpdateRoleItem_Request")]
  public class World_GMUpdateRoleItem_Request : IExtensible
  {

    /// <summary>
    /// The backing field starts at 0, which equals the DefaultValue below, so a fresh instance
    /// writes none of its int fields until they are set to nonzero values.
    /// </summary>
    private int _iZoneID = default(int);
    /// <summary>
    /// TwosComplement is a plain varint: setting 5 writes the key byte 0x08 ((1 &lt;&lt; 3) | wire
    /// type 0) and then 0x05. A negative value such as -1 is sign-extended to 64 bits and takes ten
    /// varint bytes, since ZigZag encoding is not requested.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private int _iWorldID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iWorldID
    {
      get { return _iWorldID; }
      set { _iWorldID = value; }
    }
    private int _iUin = default(int);
    /// <summary>
    /// Because IsRequired is false and the default is 0, a receiver cannot tell an explicit 0 from
    /// an absent field; both read back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    /// <summary>
    /// The setter stores the caller's array reference rather than a copy, so changing that array
    /// after assignment changes what gets serialized.
    /// </summary>
    private byte[] _strItemInfo = default(byte[]);
    /// <summary>
    /// Wire type 2 writes the key byte 0x22 ((4 &lt;&lt; 3) | 2), a varint length, then the raw
    /// bytes, so a 3-byte array costs 5 bytes on the wire. A null array writes nothing, and a
    /// missing tag leaves the property null after reading.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strItemInfo
    {
      get { return _strItemInfo; }
      set { _strItemInfo = value; }
    }
    /// <summary>
    /// Same blob encoding as tag 4, but under key byte 0x2A. The two blobs are independent, so
    /// either may be null while the other is set.
    /// </summary>
    private byte[] _strAccountStatu = default(byte[]);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strAccountStatu
    {
      get { return _strAccountStatu; }
      set { _strAccountStatu = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare, such as a tag 6, so
    /// serializing the object again writes them back.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so this member is reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject creates the store in the ref field when
    /// createIfMissing is true; otherwise it returns whatever is already there, which may be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with a result code at tag 1 and a zone id at tag 2. World_GMUpdateRoleBase_Response,
  /// World_UpdateHeroInfo_Response and World_GMUpdatePinstance_Response declare exactly the same
  /// tags and types, so bytes from any of them decode into the others. The message kind cannot be
  /// recovered from the payload alone.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_GMUpdateRoleItem_Response")]
  public class World_GMUpdateRoleItem_Response : IExtensible
  {

    /// <summary>
    /// A result of 0 is left out, so a reply whose result and zone are both 0, with no extension
    /// data, serializes to zero bytes.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same result-and-zone layout as World_GMUpdateRoleItem_Response. Only the contract name
  /// differs, and protobuf-net does not write that name to the wire.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_GMUpdateRoleBase_Response")]
  public class World_GMUpdateRoleBase_Response : IExtensible
  {

    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Here the world id sits at tag 1, the uin at tag 2 and the status blob at tag 3.
  /// World_GMUpdateRoleItem_Request puts those same values at tags 2, 3 and 5, so the two layouts
  /// are not interchangeable.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_UpdateRoleStatuOpen_Request")]
  public class World_UpdateRoleStatuOpen_Request : IExtensible
  {

    /// <summary>
    /// A payload from a class that puts iZoneID at tag 1 would decode its zone value into this
    /// property.
    /// </summary>
    private int _iWorldID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iWorldID
    {
      get { return _iWorldID; }
      set { _iWorldID = value; }
    }
    private int _iUin = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    /// <summary>
    /// Status blob at tag 3, key byte 0x1A; a null value leaves it off the wire.
    /// </summary>
    private byte[] _strAccountStatu = default(byte[]);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strAccountStatu
    {
      get { return _strAccountStatu; }
      set { _strAccountStatu = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same five-tag layout as World_GMUpdateRoleItem_Request, so the two are wire-compatible. Tag 4
  /// is read as strHeroInfo or as strItemInfo depending only on which class the receiver
  /// deserializes into.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_UpdateHeroInfo_Request")]
  public class World_UpdateHeroInfo_Request : IExtensible
  {

    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private int _iWorldID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iWorldID
    {
      get { return _iWorldID; }
      set { _iWorldID = value; }
    }
    private int _iUin = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    /// <summary>
    /// Hero data travels as an opaque blob. Any inner structure must be encoded and decoded by the
    /// caller; this class only moves the bytes.
    /// </summary>
    private byte[] _strHeroInfo = default(byte[]);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strHeroInfo
    {
      get { return _strHeroInfo; }
      set { _strHeroInfo = value; }
    }
    /// <summary>
    /// Account status blob at tag 5, the same tag it uses in the item and instance requests.
    /// </summary>
    private byte[] _strAccountStatu = default(byte[]);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strAccountStatu
    {
      get { return _strAccountStatu; }
      set { _strAccountStatu = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result-and-zone reply with the same tags as World_GMUpdateRoleItem_Response.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_UpdateHeroInfo_Response")]
  public class World_UpdateHeroInfo_Response : IExtensible
  {

    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Extends the five-tag request layout with a third blob at tag 6 and two ints at tags 7 and 8,
  /// all optional. A receiver reading these bytes as World_GMUpdateRoleItem_Request would get the
  /// fight blob in strItemInfo and would keep tags 6 to 8 in its extension object.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_GMUpdatePinstance_Request")]
  public class World_GMUpdatePinstance_Request : IExtensible
  {

    /// <summary>
    /// Zone id at tag 1, as in the item and hero requests, while World_UpdateRoleStatuOpen_Request
    /// uses tag 1 for the world id.
    /// </summary>
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private int _iWorldID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iWorldID
    {
      get { return _iWorldID; }
      set { _iWorldID = value; }
    }
    private int _iUin = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    /// <summary>
    /// Fight data blob at tag 4, the slot the sibling requests use for their item or hero blobs.
    /// </summary>
    private byte[] _strFightInfo = default(byte[]);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strFightInfo
    {
      get { return _strFightInfo; }
      set { _strFightInfo = value; }
    }
    private byte[] _strAccountStatu = default(byte[]);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strAccountStatu
    {
      get { return _strAccountStatu; }
      set { _strAccountStatu = value; }
    }
    /// <summary>
    /// Tag 6, key byte 0x32; a null or unset value writes nothing.
    /// </summary>
    private byte[] _strBaseInfo = default(byte[]);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strBaseInfo
    {
      get { return _strBaseInfo; }
      set { _strBaseInfo = value; }
    }
    /// <summary>
    /// Varint at tag 7, key byte 0x38. It is left out when 0, so a receiver sees 0 for both an
    /// unset value and an explicit 0.
    /// </summary>
    private int _iMaxCrossid = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iMaxCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMaxCrossid
    {
      get { return _iMaxCrossid; }
      set { _iMaxCrossid = value; }
    }
    /// <summary>
    /// Tag 8 uses the one-byte key 0x40. Tags up to 15 all fit in a one-byte key, and every tag in
    /// this file is within that range.
    /// </summary>
    private int _iMaxStar = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iMaxStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMaxStar
    {
      get { return _iMaxStar; }
      set { _iMaxStar = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result-and-zone reply sharing its tags with the other three replies of this shape.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_GMUpdatePinstance_Response")]
  public class World_GMUpdatePinstance_Response : IExtensible
  {

    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Six-field request with batch id, start time, end time, type and id as varints at tags 1 to 5,
  /// plus a data blob at tag 6. World_CreateActData_Request declares identical tags and types, so
  /// one payload decodes into either class.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_UpdateActData_Request")]
  public class World_UpdateActData_Request : IExtensible
  {

    /// <summary>
    /// Batch id at tag 1; both activity replies carry a field of the same name at tag 2.
    /// </summary>
    private int _iBatchId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBatchId
    {
      get { return _iBatchId; }
      set { _iBatchId = value; }
    }
    /// <summary>
    /// Times are plain 32-bit ints, and this class fixes no unit or epoch for them. Values are sent
    /// unchanged, and nothing here checks that the start comes before the end.
    /// </summary>
    private int _iStartTime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iStartTime
    {
      get { return _iStartTime; }
      set { _iStartTime = value; }
    }
    private int _iEndTime = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iEndTime
    {
      get { return _iEndTime; }
      set { _iEndTime = value; }
    }
    private int _iActType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iActType
    {
      get { return _iActType; }
      set { _iActType = value; }
    }
    private int _iActID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iActID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iActID
    {
      get { return _iActID; }
      set { _iActID = value; }
    }
    /// <summary>
    /// Activity payload at tag 6. Null is left out, and the setter stores the array reference
    /// rather than a copy.
    /// </summary>
    private byte[] _strData = default(byte[]);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strData
    {
      get { return _strData; }
      set { _strData = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with a result at tag 1 and a batch id at tag 2, the same layout as
  /// World_CreateActData_Response.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_UpdateActData_Response")]
  public class World_UpdateActData_Response : IExtensible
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
    /// Tag 2 carries the batch id here, while the zone-based replies use tag 2 for iZoneID.
    /// Decoding one reply type as the other silently moves the batch id into the zone property.
    /// </summary>
    private int _iBatchId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBatchId
    {
      get { return _iBatchId; }
      set { _iBatchId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Field-for-field twin of World_UpdateActData_Request. The two differ only in contract name,
  /// which is not on the wire, so the message kind has to be conveyed outside this payload.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_CreateActData_Request")]
  public class World_CreateActData_Request : IExtensible
  {

    private int _iBatchId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBatchId
    {
      get { return _iBatchId; }
      set { _iBatchId = value; }
    }
    private int _iStartTime = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iStartTime
    {
      get { return _iStartTime; }
      set { _iStartTime = value; }
    }
    private int _iEndTime = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iEndTime
    {
      get { return _iEndTime; }
      set { _iEndTime = value; }
    }
    private int _iActType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iActType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iActType
    {
      get { return _iActType; }
      set { _iActType = value; }
    }
    private int _iActID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iActID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iActID
    {
      get { return _iActID; }
      set { _iActID = value; }
    }
    private byte[] _strData = default(byte[]);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strData
    {
      get { return _strData; }
      set { _strData = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Twin of World_UpdateActData_Response: result at tag 1, batch id at tag 2.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_CreateActData_Response")]
  public class World_CreateActData_Response : IExtensible
  {

    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iBatchId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBatchId
    {
      get { return _iBatchId; }
      set { _iBatchId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Element type for the stInfo lists below, with seven optional ints at tags 1 to 7 and a blob at
  /// tag 8. Each element is written as its own length-delimited sub-message. An element whose ints
  /// are all 0 and whose blob is null still appears in a list as an empty entry with length 0.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"UpdateMasterFight")]
  public class UpdateMasterFight : IExtensible
  {

    /// <summary>
    /// Per-record id at tag 1. Nothing here enforces uniqueness, so one list can carry two elements
    /// with the same id.
    /// </summary>
    private int _iRoleid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleid
    {
      get { return _iRoleid; }
      set { _iRoleid = value; }
    }
    private int _iScore = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iScore
    {
      get { return _iScore; }
      set { _iScore = value; }
    }
    private int _iHonor = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iHonor
    {
      get { return _iHonor; }
      set { _iHonor = value; }
    }
    private int _iIdx = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iIdx
    {
      get { return _iIdx; }
      set { _iIdx = value; }
    }
    private int _iCount = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCount
    {
      get { return _iCount; }
      set { _iCount = value; }
    }
    /// <summary>
    /// iCount, iRemainCount and iBuyCount are independent fields, and nothing in this class keeps
    /// them consistent with each other.
    /// </summary>
    private int _iRemainCount = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRemainCount
    {
      get { return _iRemainCount; }
      set { _iRemainCount = value; }
    }
    private int _iBuyCount = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iBuyCount
    {
      get { return _iBuyCount; }
      set { _iBuyCount = value; }
    }
    /// <summary>
    /// Blob at tag 8, key byte 0x42; left out when null.
    /// </summary>
    private byte[] _strInfo = default(byte[]);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strInfo
    {
      get { return _strInfo; }
      set { _strInfo = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with a single optional zone id at tag 1, so a zone of 0 produces an empty payload.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_FetchMasterFight_Request")]
  public class World_FetchMasterFight_Request : IExtensible
  {

    /// <summary>
    /// Only the tag number matters on the wire, so this zone field lines up with other tag-1 zone
    /// fields despite its spelling.
    /// </summary>
    private int _iZoneid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply carrying a result code, a list of UpdateMasterFight records and a zone id. The
  /// properties are declared in a different order from their tags (list at 2, result at 1, zone at
  /// 3). This is harmless because each value is found by its tag.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_FetchMasterFight_Response")]
  public class World_FetchMasterFight_Response : IExtensible
  {
    /// <summary>
    /// Readonly and created at construction, so the list is never null and cannot be replaced;
    /// callers add records to it. protobuf-net fills this existing instance when reading, so
    /// deserializing into an object that already holds records appends to them.
    /// </summary>
    private readonly List<global::GameProtocol.UpdateMasterFight> _stInfo = new List<global::GameProtocol.UpdateMasterFight>();
    /// <summary>
    /// No IsRequired or DefaultValue, because a repeated field has no default. An empty list writes
    /// no bytes, so a zero-element reply looks the same as one without the field. Each element is a
    /// separate entry: key 0x12, a length, then the sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::GameProtocol.UpdateMasterFight> stInfo
    {
      get { return _stInfo; }
    }
  
    /// <summary>
    /// Result at tag 1, as in every reply in this file; left out when 0.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Zone id at tag 3 in this reply, while the zone-bearing replies above put iZoneID at tag 2.
    /// </summary>
    private int _iZoneid = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request made only of a list of UpdateMasterFight records at tag 1; an empty list serializes to
  /// zero bytes.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_UpdateMasterFight_Request")]
  public class World_UpdateMasterFight_Request : IExtensible
  {
    /// <summary>
    /// Same never-null, append-on-read list as in World_FetchMasterFight_Response, but keyed by tag
    /// 1, which writes key byte 0x0A before each element.
    /// </summary>
    private readonly List<global::GameProtocol.UpdateMasterFight> _stInfo = new List<global::GameProtocol.UpdateMasterFight>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::GameProtocol.UpdateMasterFight> stInfo
    {
      get { return _stInfo; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Message with no declared fields. A fresh instance serializes to zero bytes, and any fields a
  /// sender includes are kept only in the extension object.
  /// </summary>
  [Serializable]
  [ProtoContract(Name=@"World_ClearMasterRank_Request")]
  public class World_ClearMasterRank_Request : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
