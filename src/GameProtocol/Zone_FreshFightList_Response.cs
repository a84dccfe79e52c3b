/*
 * Declares a protobuf-net reply with a varint result code at tag 1 and a repeated list of
 * FightInfo messages at tag 2. Zone_FightBaseData_Response carries the same element type under tag
 * 3.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_FreshFightList_Response")]
  [global::System.Serializable]
  public class Zone_FreshFightList_Response : global::ProtoBuf.IExtensible {
    public Zone_FreshFightList_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Getter-only and created with the object, so it is never null. Decoding into an instance that
    /// already holds items appends to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameProtocol.FightInfo> _stInfo = new global::System.Collections.Generic.List<global::GameProtocol.FightInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameProtocol.FightInfo> stInfo {
      get { return _stInfo; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
