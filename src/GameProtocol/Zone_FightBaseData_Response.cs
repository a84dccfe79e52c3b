/*
 * Declares a protobuf-net reply holding a result code, an index and a repeated list of FightInfo
 * messages. The scalars are varint-encoded and skipped at 0. Each list element is written as its
 * own length-delimited entry under tag 3.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_FightBaseData_Response")]
  [global::System.Serializable]
  public class Zone_FightBaseData_Response : global::ProtoBuf.IExtensible {
    public Zone_FightBaseData_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    private int _iMyIndex = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iMyIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMyIndex {
      get { return _iMyIndex; }
      set { _iMyIndex = value; }
    }
    
    /// <summary>
    /// Readonly with only a getter, so callers fill it with Add. protobuf-net appends decoded items
    /// into this same instance, so it is never null, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameProtocol.FightInfo> _stInfo = new global::System.Collections.Generic.List<global::GameProtocol.FightInfo>();
    [global::ProtoBuf.ProtoMember(3, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
