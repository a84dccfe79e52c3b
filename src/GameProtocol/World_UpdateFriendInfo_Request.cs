/*
 * Defines a protobuf-net message with four optional integers and two optional byte arrays, tags 1
 * to 6. Each byte array defaults to null, is omitted when null, and is carried as opaque
 * length-delimited bytes. The properties store values directly, so array references are shared
 * with the caller, not copied.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateFriendInfo_Request")]
  public class World_UpdateFriendInfo_Request : global::ProtoBuf.IExtensible
  {
    public World_UpdateFriendInfo_Request() {}
    
    private int _iUin = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    private int _iRoleId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    /// <summary>
    /// Declared as byte[] despite the str prefix. Protobuf bytes and strings share a wire type, but
    /// the reader here does not check the bytes as UTF-8 text.
    /// </summary>
    private byte[] _strFriendsInfo = null;
    /// <summary>
    /// Left null, this field is absent from the encoding, and a receiver cannot tell that apart
    /// from one that was never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strFriendsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strFriendsInfo
    {
      get { return _strFriendsInfo; }
      set { _strFriendsInfo = value; }
    }
    /// <summary>
    /// Has the same null-by-default, opaque-bytes handling as tag 4. It can be sent without tag 4,
    /// and tag 4 without it.
    /// </summary>
    private byte[] _strGuildInfo = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] strGuildInfo
    {
      get { return _strGuildInfo; }
      set { _strGuildInfo = value; }
    }
    /// <summary>
    /// Tag 6 comes after the byte fields. Adding new fields needs fresh tag numbers above 6 so that
    /// existing readers stay compatible.
    /// </summary>
    private int _iGuildId = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGuildId
    {
      get { return _iGuildId; }
      set { _iGuildId = value; }
    }
    /// <summary>
    /// Preserves any fields read from the wire that this contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
