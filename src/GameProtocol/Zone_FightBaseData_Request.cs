/*
 * Declares a protobuf-net request message with no fields. It serializes to zero bytes, and any
 * tags it receives are kept in the extension store rather than dropped.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_FightBaseData_Request")]
  [global::System.Serializable]
  public class Zone_FightBaseData_Request : global::ProtoBuf.IExtensible {
    public Zone_FightBaseData_Request() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
