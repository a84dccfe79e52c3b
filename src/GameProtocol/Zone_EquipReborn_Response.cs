/*
 * Declares a protobuf-net message that repeats the iReqType and iSlotId field names of
 * Zone_EquipReborn_Request, adding a result code and an optional DropInfoList. The integers are
 * varint-encoded and skipped when 0. The nested list is written only when not null.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_EquipReborn_Response")]
  [global::System.Serializable]
  public class Zone_EquipReborn_Response : global::ProtoBuf.IExtensible {
    public Zone_EquipReborn_Response() {}
    
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    
    /// <summary>
    /// Tag 2 here, while iSlotId sits at tag 3 rather than the tag 2 it has in the request. Each
    /// message is its own contract, so their tag numbers need not line up.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    
    /// <summary>
    /// Null by default and not serialized while null. When decoding, an absent tag 4 leaves it
    /// null, so callers reading drops must handle that case.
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
