/*
 * Defines a protobuf-net message that carries one order as nine optional fields with tags 1 to 9:
 * two strings, one float and six 32-bit integers. Each property reads and writes its backing field
 * directly, so the class never validates or transforms values. Every member is optional and has a
 * declared default, so a field left at "" or 0 is left out of the encoded bytes and reads back as
 * that default. The wire therefore cannot tell an unset field from a zero or empty one. Fields
 * that this contract does not declare are kept in the extension object and written again on
 * re-serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  /// <summary>
  /// Fields are matched on the wire by tag number only. Renaming properties keeps compatibility
  /// with the other side, but changing any tag or its type breaks it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_AddOrder_Request")]
  public class World_AddOrder_Request : global::ProtoBuf.IExtensible
  {
    public World_AddOrder_Request() {}
    
    /// <summary>
    /// Starts as "" so that a new request never exposes null from this property unless a caller
    /// assigns null.
    /// </summary>
    private string _strOrderId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOrderId
    {
      get { return _strOrderId; }
      set { _strOrderId = value; }
    }
    private float _fMoney = default(float);
    /// <summary>
    /// FixedSize keeps the float in a 4-byte encoding, so a value such as 0.1f arrives as its
    /// nearest single-precision value, not exactly 0.1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fMoney", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float fMoney
    {
      get { return _fMoney; }
      set { _fMoney = value; }
    }
    private int _iTime = default(int);
    /// <summary>
    /// TwosComplement encodes the int as a plain varint, so small positive values take one or two
    /// bytes but any negative value, such as -1, takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTime
    {
      get { return _iTime; }
      set { _iTime = value; }
    }
    private int _iGameCoin = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iGameCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGameCoin
    {
      get { return _iGameCoin; }
      set { _iGameCoin = value; }
    }
    private int _iRoleID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleID
    {
      get { return _iRoleID; }
      set { _iRoleID = value; }
    }
    private string _strItemId = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strItemId
    {
      get { return _strItemId; }
      set { _strItemId = value; }
    }
    private int _iSid = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSid
    {
      get { return _iSid; }
      set { _iSid = value; }
    }
    private int _iState = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iState
    {
      get { return _iState; }
      set { _iState = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    /// <summary>
    /// Holds unknown fields read from the wire. It is created on demand only when
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
