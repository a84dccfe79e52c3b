/*
 * Defines a protobuf-net message of four optional integers and one repeated integer list, tags 1
 * to 5. The list exists from construction, is exposed only through a getter, and is filled by
 * adding items. An empty list writes nothing and reads back empty. Scalar fields left at 0 are
 * omitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_WrestData_Request")]
  public class World_WrestData_Request : global::ProtoBuf.IExtensible
  {
    public World_WrestData_Request() {}
    
    private int _iZoneid = default(int);
    /// <summary>
    /// Repeated and not marked packed, so each int is written with its own tag-2 prefix. Duplicates
    /// and order are preserved exactly.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iChipid = new global::System.Collections.Generic.List<int>();
    private int _iLimitCount = default(int);
    private int _iRoleid = default(int);
    private int _iLevel = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    /// <summary>
    /// Varint-encoded per element, so a negative entry such as -1 costs ten bytes plus its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"iChipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iChipid
    {
      get { return _iChipid; }
    }
  
    /// <summary>
    /// A plain int with no bound enforced here. Zero is the default and is not transmitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLimitCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLimitCount
    {
      get { return _iLimitCount; }
      set { _iLimitCount = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleid
    {
      get { return _iRoleid; }
      set { _iRoleid = value; }
    }
    /// <summary>
    /// Tag 5. Fields can be read back in any order, since the serializer maps them by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iLevel
    {
      get { return _iLevel; }
      set { _iLevel = value; }
    }
    /// <summary>
    /// Stores fields from the wire that this contract does not declare, so that they are re-emitted
    /// unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
