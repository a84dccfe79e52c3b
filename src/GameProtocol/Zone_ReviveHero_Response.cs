/*
 * Declares a protobuf-net reply holding three varint integers and an optional DropInfoList. It
 * reuses the field names iReqType and iHeroIdx from Zone_ReviveHero_Request, but at tags 1 and 3,
 * with iResult between them at tag 2.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_ReviveHero_Response")]
  [global::System.Serializable]
  public class Zone_ReviveHero_Response : global::ProtoBuf.IExtensible {
    public Zone_ReviveHero_Response() {}
    
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Tag 3 here versus tag 2 in the request. Tag numbers are local to each message, so code
    /// copying values across must match by property, not by tag.
    /// </summary>
    private int _iHeroIdx = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iHeroIdx {
      get { return _iHeroIdx; }
      set { _iHeroIdx = value; }
    }
    
    /// <summary>
    /// Starts null and is written only when set. An absent tag 4 leaves it null after decoding.
    /// </summary>
    private global::GameProtocol.DropInfoList _stDropList = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::GameProtocol.DropInfoList stDropList {
      get { return _stDropList; }
      set { _stDropList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
