/*
 * Declares a protobuf-net request message whose only field is a repeated list of integers at tag
 * 1.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_HeroDecompose_Request")]
  [global::System.Serializable]
  public class Zone_HeroDecompose_Request : global::ProtoBuf.IExtensible {
    public Zone_HeroDecompose_Request() {}
    
    /// <summary>
    /// Written unpacked, one varint per element under tag 1. An empty list produces an empty
    /// message, and duplicate values are sent as given because nothing here filters them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iHeroIndexs = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"iHeroIndexs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iHeroIndexs {
      get { return _iHeroIndexs; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
