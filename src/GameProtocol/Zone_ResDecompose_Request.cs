/*
 * Declares a protobuf-net request message with a varint request type at tag 1 and a repeated list
 * of SingleDecompose messages at tag 2. Each list element is written as its own length-delimited
 * submessage.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_ResDecompose_Request")]
  [global::System.Serializable]
  public class Zone_ResDecompose_Request : global::ProtoBuf.IExtensible {
    public Zone_ResDecompose_Request() {}
    
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    
    /// <summary>
    /// Readonly and created with the object, so callers add entries instead of assigning a list. An
    /// empty list writes nothing, and decoding appends to whatever the instance already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameProtocol.SingleDecompose> _stDecompseResList = new global::System.Collections.Generic.List<global::GameProtocol.SingleDecompose>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stDecompseResList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameProtocol.SingleDecompose> stDecompseResList {
      get { return _stDecompseResList; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
