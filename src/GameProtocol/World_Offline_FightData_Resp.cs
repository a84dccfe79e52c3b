/*
 * Defines a protobuf-net message with four optional integers and two optional byte arrays, tags 1
 * to 6. The byte arrays default to null, and the serializer treats their contents as opaque,
 * length-delimited bytes without interpreting them. DefaultValue is written fully qualified, so
 * the file needs no System.ComponentModel import. As with the other fields, values equal to their
 * defaults are not transmitted.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_Offline_FightData_Resp")]
  public class World_Offline_FightData_Resp : global::ProtoBuf.IExtensible
  {
    public World_Offline_FightData_Resp() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private int _iZoneid = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iZoneid
    {
      get { return _iZoneid; }
      set { _iZoneid = value; }
    }
    /// <summary>
    /// Defaults to null, and a null value is not written. A reader that receives no tag 3 therefore
    /// sees null rather than an empty array, so consumers must check for null before reading it.
    /// </summary>
    private byte[] _heroinfo = null;
    /// <summary>
    /// The serializer does not parse these bytes. Whatever structure they hold must be encoded and
    /// decoded by other code.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"heroinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] heroinfo
    {
      get { return _heroinfo; }
      set { _heroinfo = value; }
    }
    /// <summary>
    /// Has the same null-by-default rule as heroinfo. The setter stores the caller's array
    /// reference directly, so later changes to that array show through this property.
    /// </summary>
    private byte[] _partnerinfo = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"partnerinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] partnerinfo
    {
      get { return _partnerinfo; }
      set { _partnerinfo = value; }
    }
    /// <summary>
    /// Tags 5 and 6 carry the same property names as tags 4 and 5 of the request message, offset by
    /// one because of the byte fields.
    /// </summary>
    private int _iType = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iType
    {
      get { return _iType; }
      set { _iType = value; }
    }
    private int _iparam = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iparam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iparam
    {
      get { return _iparam; }
      set { _iparam = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
