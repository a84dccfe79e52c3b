/*
 * Declares a protobuf-net request message with no fields of its own. It encodes to an empty
 * payload, and only the extension store keeps any unknown tags that arrive.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_FreshFightList_Request")]
  [global::System.Serializable]
  public class Zone_FreshFightList_Request : global::ProtoBuf.IExtensible {
    public Zone_FreshFightList_Request() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
