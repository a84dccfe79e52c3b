/*
 * Defines a protobuf-net message with an integer result, two strings and an integer zone field,
 * all optional with tags 1 to 4. It shares the order-id, item-id and zone fields with the order
 * request contract, although the tag numbers differ. Values equal to their defaults (0 or "") are
 * not written, so a result of 0 cannot be told apart from an absent one.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_AddOrder_Response")]
  public class World_AddOrder_Response : global::ProtoBuf.IExtensible
  {
    public World_AddOrder_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// The declared name is spelled strOrderid here and strOrderId in other messages. Only tag 2
    /// matters for encoding, so the spelling affects schema naming alone.
    /// </summary>
    private string _strOrderid = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strOrderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strOrderid
    {
      get { return _strOrderid; }
      set { _strOrderid = value; }
    }
    private string _strItemId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strItemId
    {
      get { return _strItemId; }
      set { _strItemId = value; }
    }
    private int _iZoneID = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneID
    {
      get { return _iZoneID; }
      set { _iZoneID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
