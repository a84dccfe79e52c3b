/*
 * Declares a protobuf-net request message with two optional varint integers, a request type at tag
 * 1 and a hero index at tag 2, both omitted when 0.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_ReviveHero_Request")]
  [global::System.Serializable]
  public class Zone_ReviveHero_Request : global::ProtoBuf.IExtensible {
    public Zone_ReviveHero_Request() {}
    
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    /// <summary>
    /// 0 is the default and is not serialized, so the receiver cannot tell an index of 0 from a
    /// missing field. Negative indexes are sent as ten-byte varints.
    /// </summary>
    private int _iHeroIdx = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iHeroIdx {
      get { return _iHeroIdx; }
      set { _iHeroIdx = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
