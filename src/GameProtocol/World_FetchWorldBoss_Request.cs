/*
 * Defines a protobuf-net message that holds one optional integer zone field with tag 1. When the
 * value is 0 the encoded message has no bytes at all.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchWorldBoss_Request")]
  public class World_FetchWorldBoss_Request : global::ProtoBuf.IExtensible
  {
    public World_FetchWorldBoss_Request() {}
    
    /// <summary>
    /// Spelled iZoneid, unlike iZoneID elsewhere. Only the tag number, 1, decides how the field is
    /// encoded.
    /// </summary>
    private int _iZoneid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
