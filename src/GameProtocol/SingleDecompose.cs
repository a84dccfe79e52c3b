/*
 * Defines a protobuf-net message of three optional integers, which Zone_ResDecompose_Request
 * carries as a repeated list. Each integer is varint-encoded under its own tag. A value of 0
 * equals the declared default, so it is left off the wire and reads back as 0.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"SingleDecompose")]
  [global::System.Serializable]
  public class SingleDecompose : global::ProtoBuf.IExtensible {
    public SingleDecompose() {}
    
    /// <summary>
    /// Tag 1. Tag numbers, not property names, identify fields on the wire, so renumbering breaks
    /// compatibility with peers built from the same contract.
    /// </summary>
    private int _iResType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResType {
      get { return _iResType; }
      set { _iResType = value; }
    }
    
    private int _iResSlotId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResSlotId {
      get { return _iResSlotId; }
      set { _iResSlotId = value; }
    }
    
    private int _iResNum = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResNum {
      get { return _iResNum; }
      set { _iResNum = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not declare. It is created only
    /// when GetExtensionObject is called with createIfMissing true, so it is null until then.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
