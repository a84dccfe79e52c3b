/*
 * Declares a protobuf-net reply holding only a varint result code at tag 1. A result of 0 equals
 * the declared default and is not written, giving an empty payload that reads back as 0.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_HeroDecompose_Response")]
  [global::System.Serializable]
  public class Zone_HeroDecompose_Response : global::ProtoBuf.IExtensible {
    public Zone_HeroDecompose_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Keeps unknown tags from the wire so they survive when this message is decoded and
    /// re-encoded.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
