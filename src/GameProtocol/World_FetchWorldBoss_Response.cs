/*
 * Defines a protobuf-net message with an integer result, two repeated fields of nested
 * WorldBossBase and WorldBossRank messages, and an integer zone field. The two lists are created
 * with the object and exposed through getters only. The serializer fills them by adding items, so
 * an empty list writes nothing and reads back as empty, not null. Scalar fields left at 0 are
 * omitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchWorldBoss_Response")]
  public class World_FetchWorldBoss_Response : global::ProtoBuf.IExtensible
  {
    public World_FetchWorldBoss_Response() {}
    
    private int _iResult = default(int);
    /// <summary>
    /// Readonly and never replaced: callers add to or clear this list rather than assign a new one.
    /// Deserializing into an instance that already holds items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WorldBossBase> _stBase = new global::System.Collections.Generic.List<WorldBossBase>();
    private readonly global::System.Collections.Generic.List<WorldBossRank> _stRank = new global::System.Collections.Generic.List<WorldBossRank>();
    private int _iZoneid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// A repeated field, so each element is written as its own tag-2 entry, and order and
    /// duplicates are kept exactly as listed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"stBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WorldBossBase> stBase
    {
      get { return _stBase; }
    }
  
    [global::ProtoBuf.ProtoMember(3, Name=@"stRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WorldBossRank> stRank
    {
      get { return _stRank; }
    }
  
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
