/*
 * Declares a protobuf-net reply with a result code at tag 1, a request type at tag 2 and an
 * optional DropInfoList at tag 3. Its iReqType is at tag 2, whereas Zone_ResDecompose_Request uses
 * tag 1 for the same name.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_ResDecompose_Response")]
  [global::System.Serializable]
  public class Zone_ResDecompose_Response : global::ProtoBuf.IExtensible {
    public Zone_ResDecompose_Response() {}
    
    /// <summary>
    /// Varint-encoded. 0 equals the declared default, so it is not written, and an absent tag also
    /// reads as 0.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    
    /// <summary>
    /// Null until assigned and skipped while null, so readers must check it before walking the
    /// drops.
    /// </summary>
    private global::GameProtocol.DropInfoList _stDropList = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
