/*
 * Defines a protobuf-net message with three optional integers: a result at tag 1, iUin at tag 2
 * and iType at tag 3. The last two share names with the first and third fields of the friend-info
 * request. Zero values are not transmitted and read back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateFriendInfo_Response")]
  public class World_UpdateFriendInfo_Response : global::ProtoBuf.IExtensible
  {
    public World_UpdateFriendInfo_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Tag 2 here, while the request puts iUin at tag 1. Matching fields across the two must go by
    /// property name.
    /// </summary>
    private int _iUin = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    /// <summary>
    /// Tag 3 in both this message and the request, so the value can be copied across unchanged.
    /// </summary>
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    /// <summary>
    /// Extension holder for unknown fields, filled during deserialization and kept for
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
