/*
 * Defines a protobuf-net message made only of two repeated fields of nested WorldBossBase and
 * WorldBossRank messages, tags 1 and 2. Both lists exist from construction and cannot be replaced,
 * so callers fill them in place. When both lists are empty the encoded message is zero bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateWorldBoss_Request")]
  public class World_UpdateWorldBoss_Request : global::ProtoBuf.IExtensible
  {
    public World_UpdateWorldBoss_Request() {}
    
    /// <summary>
    /// Readonly and initialized here, so the getter never returns null. Deserializing appends to
    /// whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WorldBossBase> _stBase = new global::System.Collections.Generic.List<WorldBossBase>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WorldBossBase> stBase
    {
      get { return _stBase; }
    }
  
    /// <summary>
    /// Tag 2. In the fetch response the same list sits at tag 3, because an integer result occupies
    /// tag 1 there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WorldBossRank> _stRank = new global::System.Collections.Generic.List<WorldBossRank>();
    [global::ProtoBuf.ProtoMember(2, Name=@"stRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WorldBossRank> stRank
    {
      get { return _stRank; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
