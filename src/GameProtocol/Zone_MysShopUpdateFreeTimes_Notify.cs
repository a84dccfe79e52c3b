/*
 * Declares a protobuf-net notify message with one optional varint count at tag 1.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_MysShopUpdateFreeTimes_Notify")]
  [global::System.Serializable]
  public class Zone_MysShopUpdateFreeTimes_Notify : global::ProtoBuf.IExtensible {
    public Zone_MysShopUpdateFreeTimes_Notify() {}
    
    /// <summary>
    /// A count of 0 matches the DefaultValue and is left off the wire, so a notify carrying 0
    /// decodes the same as one with the field missing. Negative counts still encode, using ten
    /// bytes.
    /// </summary>
    private int _iCanFreeUpdateTimes = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCanFreeUpdateTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCanFreeUpdateTimes {
      get { return _iCanFreeUpdateTimes; }
      set { _iCanFreeUpdateTimes = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
