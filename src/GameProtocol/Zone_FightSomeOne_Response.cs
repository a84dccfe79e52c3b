/*
 * Declares a protobuf-net reply carrying a result code, a name string, a repeated list of HeroData
 * messages, two repeated integer lists and two more integers. Scalar and string fields are omitted
 * when they equal their defaults of 0 and the empty string. The three lists are readonly and
 * created with the object, so callers add to them rather than assign, and decoding appends into
 * them.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_FightSomeOne_Response")]
  [global::System.Serializable]
  public class Zone_FightSomeOne_Response : global::ProtoBuf.IExtensible {
    public Zone_FightSomeOne_Response() {}
    
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Initialised to the empty string to match its DefaultValue. An empty name is not written, and
    /// a message lacking tag 2 still reads back as "" rather than null.
    /// </summary>
    private string _strName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strName {
      get { return _strName; }
      set { _strName = value; }
    }
    
    /// <summary>
    /// Each HeroData goes out as a separate length-delimited entry under tag 3, in list order. An
    /// empty list contributes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::GameProtocol.HeroData> _stHeroInfo = new global::System.Collections.Generic.List<global::GameProtocol.HeroData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"stHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::GameProtocol.HeroData> stHeroInfo {
      get { return _stHeroInfo; }
    }
    
    /// <summary>
    /// Repeated integers without IsPacked, so each element is written as its own tag-4 varint and
    /// list order is kept on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _iPartnerID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"iPartnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> iPartnerID {
      get { return _iPartnerID; }
    }
    
    /// <summary>
    /// Same unpacked encoding, under tag 5. This list and iPartnerID are independent, and nothing
    /// here keeps their lengths in step.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _HeroForm = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"HeroForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> HeroForm {
      get { return _HeroForm; }
    }
    
    private int _iTalian = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iTalian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTalian {
      get { return _iTalian; }
      set { _iTalian = value; }
    }
    
    /// <summary>
    /// Like the other scalars, 0 is the default and is not written, so a zero value and a missing
    /// tag read the same.
    /// </summary>
    private int _iPvpCD = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iPvpCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iPvpCD {
      get { return _iPvpCD; }
      set { _iPvpCD = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
