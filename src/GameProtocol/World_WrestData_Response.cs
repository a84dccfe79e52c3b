/*
 * Defines a protobuf-net message with an integer result, an integer zone field and a repeated list
 * of integers, tags 1 to 3. Every type is written fully qualified, so the file needs no using
 * directives. The list is created once, exposed only through a getter, and filled by appending.
 * When empty it encodes to nothing and reads back empty, never null.
 */
namespace GameProtocol
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_WrestData_Response")]
  public class World_WrestData_Response : global::ProtoBuf.IExtensible
  {
    public World_WrestData_Response() {}
    
    private int _iResult = default(int);
    private int _iZoneid = default(int);
    /// <summary>
    /// Readonly. Callers add to or clear it in place, and deserializing into an instance that
    /// already has entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iRoleid = new global::System.Collections.Generic.List<int>();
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
    /// Repeated and unpacked, so each int carries its own tag-3 prefix and the list keeps its order
    /// and duplicates.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iRoleid
    {
      get { return _iRoleid; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
