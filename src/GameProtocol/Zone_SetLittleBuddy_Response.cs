/*
 * Declares a protobuf-net reply with a lower-case iresult code at tag 1 and a nested
 * LITTLEBUDDYSLOT at tag 2. That is the same type Zone_SetLittleBuddy_Request sends at tag 1.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_SetLittleBuddy_Response")]
  [global::System.Serializable]
  public class Zone_SetLittleBuddy_Response : global::ProtoBuf.IExtensible {
    public Zone_SetLittleBuddy_Response() {}
    
    /// <summary>
    /// Spelled iresult, not iResult as in the other replies, so code that reads results must use
    /// this exact name. 0 is not written.
    /// </summary>
    private int _iresult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iresult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iresult {
      get { return _iresult; }
      set { _iresult = value; }
    }
    
    /// <summary>
    /// Null unless set and omitted while null. Decoding a reply without tag 2 leaves it null.
    /// </summary>
    private global::GameProtocol.LITTLEBUDDYSLOT _stLittleBuddySlot = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stLittleBuddySlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
