/*
 * Declares a protobuf-net notify message that pairs an integer source code with one nested
 * OneHeroInfo message. The integer is varint-encoded and omitted when 0. The nested message is
 * written only when set.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_AddHero_Notify")]
  [global::System.Serializable]
  public class Zone_AddHero_Notify : global::ProtoBuf.IExtensible {
    public Zone_AddHero_Notify() {}
    
    private int _enSourceType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enSourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int enSourceType {
      get { return _enSourceType; }
      set { _enSourceType = value; }
    }
    /// <summary>
    /// Starts null and is not written while null. A receiver decoding a message without tag 2 gets
    /// null here and must check before use.
    /// </summary>
    private global::GameProtocol.OneHeroInfo _stOneHeroInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stOneHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::GameProtocol.OneHeroInfo stOneHeroInfo {
      get { return _stOneHeroInfo; }
      set { _stOneHeroInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
