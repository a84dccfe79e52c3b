/*
 * Defines a protobuf-net message with two optional integers, a result at tag 1 and a zone at tag
 * 2. Both default to 0 and are omitted when 0, so a zero result with a zero zone encodes to
 * nothing.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateChips_Resp")]
  public class World_UpdateChips_Resp : global::ProtoBuf.IExtensible
  {
    public World_UpdateChips_Resp() {}
    
    private int _iResult = default(int);
    private int _iZoneid = default(int);
    /// <summary>
    /// A plain int with no enumerated values. Its meaning is set by the code that builds and reads
    /// the message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    /// <summary>
    /// Created lazily through Extensible.GetExtensionObject and null until something asks for it
    /// with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
