/*
 * Defines a protobuf-net message of three optional integers, tags 1 to 3, encoded as varints. The
 * backing fields are grouped before the properties, which has no effect on encoding. A field at 0
 * is not sent and reads back as 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateChips_Req")]
  public class World_UpdateChips_Req : global::ProtoBuf.IExtensible
  {
    public World_UpdateChips_Req() {}
    
    private int _iZoneid = default(int);
    private int _iRoleid = default(int);
    /// <summary>
    /// A single int here. The wrest-data request message carries a repeated list of ints under the
    /// same name.
    /// </summary>
    private int _iChipid = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoleid
    {
      get { return _iRoleid; }
      set { _iRoleid = value; }
    }
    /// <summary>
    /// Tag 3 has the same position and name in the offline fight-data request, so the first three
    /// tags of both messages line up.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iChipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iChipid
    {
      get { return _iChipid; }
      set { _iChipid = value; }
    }
    /// <summary>
    /// Stores undeclared fields read from the wire so that they survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
