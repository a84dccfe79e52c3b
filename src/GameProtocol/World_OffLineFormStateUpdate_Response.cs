/*
 * Defines a protobuf-net message with an integer result, an integer zone field and a string order
 * id, tags 1 to 3, all optional. Values at their defaults (0 or "") are dropped when encoding, and
 * absent fields read back as those defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_OffLineFormStateUpdate_Response")]
  public class World_OffLineFormStateUpdate_Response : global::ProtoBuf.IExtensible
  {
    public World_OffLineFormStateUpdate_Response() {}
    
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
    /// <summary>
    /// Tag 3 here, whereas the matching request puts strOrderId at tag 1. Code that copies between
    /// the two must use property names, not tag positions.
    /// </summary>
    private string _strOrderId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOrderId
    {
      get { return _strOrderId; }
      set { _strOrderId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
