/*
 * Declares a protobuf-net request message with a single optional integer index at tag 1,
 * varint-encoded. An index of 0 equals the default and is omitted, so a receiver cannot tell it
 * from an absent field.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_FightSomeOne_Request")]
  [global::System.Serializable]
  public class Zone_FightSomeOne_Request : global::ProtoBuf.IExtensible {
    public Zone_FightSomeOne_Request() {}
    
    /// <summary>
    /// Sent as a plain varint, so negative values take ten bytes.
    /// </summary>
    private int _iIndex = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iIndex {
      get { return _iIndex; }
      set { _iIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
