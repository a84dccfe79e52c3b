/*
 * Defines a protobuf-net message of five optional 32-bit integers, tags 1 to 5, encoded as
 * varints. The backing fields are declared together ahead of their properties. This ordering has
 * no effect on encoding, which follows the tag numbers alone. Any field left at 0 is omitted, so
 * an all-zero request encodes to an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_Offline_FightData_Req")]
  public class World_Offline_FightData_Req : global::ProtoBuf.IExtensible
  {
    public World_Offline_FightData_Req() {}
    
    private int _iZoneid = default(int);
    private int _iRoleid = default(int);
    private int _iChipid = default(int);
    private int _iType = default(int);
    /// <summary>
    /// Named iparam as it stands. Its meaning is not defined here, and the serializer carries
    /// whatever int is stored.
    /// </summary>
    private int _iparam = default(int);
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
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iChipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iChipid
    {
      get { return _iChipid; }
      set { _iChipid = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    /// <summary>
    /// Tag 5. The response message also has an iparam field, but there it uses tag 6.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iparam
    {
      get { return _iparam; }
      set { _iparam = value; }
    }
    /// <summary>
    /// Extension storage for fields not declared here, allocated only when first requested with
    /// createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
