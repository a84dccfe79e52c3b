/*
 * Declares a protobuf-net reply with a varint result code at tag 1 and an optional nested
 * DropInfoList at tag 2. A result of 0 is not written.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_GetFightEveryDayAward_Response")]
  [global::System.Serializable]
  public class Zone_GetFightEveryDayAward_Response : global::ProtoBuf.IExtensible {
    public Zone_GetFightEveryDayAward_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Stays null unless set, and null is not serialized. A reply with no drops therefore decodes
    /// with this property null, not an empty list object.
    /// </summary>
    private global::GameProtocol.DropInfoList _stDropList = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
