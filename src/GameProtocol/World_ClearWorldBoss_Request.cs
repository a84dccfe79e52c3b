/*
 * Defines a protobuf-net message with a single optional integer, tag 1. When it is left at 0 the
 * encoded message is empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_ClearWorldBoss_Request")]
  public class World_ClearWorldBoss_Request : global::ProtoBuf.IExtensible
  {
    public World_ClearWorldBoss_Request() {}
    
    /// <summary>
    /// The serializer applies no range check, so any int, including a negative one, is sent as
    /// given.
    /// </summary>
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
