/*
 * Declares a protobuf-net request message carrying a single integer at tag 1, varint-encoded.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_PVPFinFight_Request")]
  [global::System.Serializable]
  public class Zone_PVPFinFight_Request : global::ProtoBuf.IExtensible {
    public Zone_PVPFinFight_Request() {}
    
    /// <summary>
    /// Initialised to the literal 0, which equals its DefaultValue(0), so 0 is never written and an
    /// empty payload decodes to 0. Any other value, negatives included, is sent.
    /// </summary>
    private int _iPVPResult = 0;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iPVPResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int iPVPResult {
      get { return _iPVPResult; }
      set { _iPVPResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
