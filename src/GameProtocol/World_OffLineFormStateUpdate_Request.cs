/*
 * Defines a protobuf-net message of five optional fields, tags 1 to 5: two strings and three
 * integers. The properties pass values straight to their backing fields without checks. Any field
 * equal to its declared default ("" or 0) is omitted from the encoded bytes and reads back as that
 * default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_OffLineFormStateUpdate_Request")]
  public class World_OffLineFormStateUpdate_Request : global::ProtoBuf.IExtensible
  {
    public World_OffLineFormStateUpdate_Request() {}
    
    private string _strOrderId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOrderId
    {
      get { return _strOrderId; }
      set { _strOrderId = value; }
    }
    private int _iRoleId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    /// <summary>
    /// Declared as a string despite its prefix. It is encoded as length-delimited text under tag 3,
    /// so changing it to an int would break decoding on both sides.
    /// </summary>
    private string _iPlatform = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPlatform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string iPlatform
    {
      get { return _iPlatform; }
      set { _iPlatform = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    /// <summary>
    /// An unconstrained int. Zero is the default and is not transmitted, so a receiver reads 0
    /// whether it was sent or omitted.
    /// </summary>
    private int _iStatu = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iStatu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iStatu
    {
      get { return _iStatu; }
      set { _iStatu = value; }
    }
    /// <summary>
    /// Keeps fields from the wire that this contract does not declare, so re-serializing the object
    /// passes them on unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
