/*
 * Declares a protobuf-net request message with two optional integers at tags 1 and 2, both
 * varint-encoded. Each defaults to 0, and protobuf-net skips values equal to the declared default,
 * so an all-zero request serializes to an empty payload.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_EquipReborn_Request")]
  [global::System.Serializable]
  public class Zone_EquipReborn_Request : global::ProtoBuf.IExtensible {
    public Zone_EquipReborn_Request() {}
    
    private int _iReqType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iReqType {
      get { return _iReqType; }
      set { _iReqType = value; }
    }
    /// <summary>
    /// A negative slot id still round-trips, but as a TwosComplement varint it costs ten bytes on
    /// the wire.
    /// </summary>
    private int _iSlotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iSlotId {
      get { return _iSlotId; }
      set { _iSlotId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
