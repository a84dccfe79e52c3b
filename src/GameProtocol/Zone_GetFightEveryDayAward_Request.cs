/*
 * Declares a protobuf-net request message with no declared fields, so it serializes to zero bytes.
 * Unknown tags read into it are held by the lazily created extension object.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_GetFightEveryDayAward_Request")]
  [global::System.Serializable]
  public class Zone_GetFightEveryDayAward_Request : global::ProtoBuf.IExtensible {
    public Zone_GetFightEveryDayAward_Request() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
