/*
 * Declares a protobuf-net request message whose single field is a nested LITTLEBUDDYSLOT message
 * at tag 1.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_SetLittleBuddy_Request")]
  [global::System.Serializable]
  public class Zone_SetLittleBuddy_Request : global::ProtoBuf.IExtensible {
    public Zone_SetLittleBuddy_Request() {}
    
    /// <summary>
    /// Null by default and not written while null. A request sent without assigning it serializes
    /// to an empty payload and decodes with this property still null.
    /// </summary>
    private global::GameProtocol.LITTLEBUDDYSLOT _stLittleBuddySlot = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stLittleBuddySlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::GameProtocol.LITTLEBUDDYSLOT stLittleBuddySlot {
      get { return _stLittleBuddySlot; }
      set { _stLittleBuddySlot = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
