/*
 * Declares a protobuf-net reply with nine optional fields: seven varint integers and two nested
 * DropInfoList messages at tags 3 and 7. Each integer defaults to 0 and is omitted at that value.
 * Each DropInfoList starts null and is omitted while null. Receivers therefore see 0 or null for
 * anything the sender left unset, and must check both drop lists before reading them.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace GameProtocol {
  [global::ProtoBuf.ProtoContract(Name=@"Zone_PVPFinFight_Response")]
  [global::System.Serializable]
  public class Zone_PVPFinFight_Response : global::ProtoBuf.IExtensible {
    public Zone_PVPFinFight_Response() {}
    
    /// <summary>
    /// Tag 1, separate from iFightResult at tag 2, so the two codes are stored and encoded
    /// independently.
    /// </summary>
    private int _iResult = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iResult {
      get { return _iResult; }
      set { _iResult = value; }
    }
    
    private int _iFightResult = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFightResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFightResult {
      get { return _iFightResult; }
      set { _iFightResult = value; }
    }
    
    /// <summary>
    /// One of two DropInfoList fields; this one uses tag 3 and the other uses tag 7. Either may be
    /// null independently of the other.
    /// </summary>
    private global::GameProtocol.DropInfoList _stDropList = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::GameProtocol.DropInfoList stDropList {
      get { return _stDropList; }
      set { _stDropList = value; }
    }
    
    /// <summary>
    /// Initialised to the literal 0, the same as default(int), so it is omitted at zero just like
    /// the other integers.
    /// </summary>
    private int _iFightCount = 0;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int iFightCount {
      get { return _iFightCount; }
      set { _iFightCount = value; }
    }
    
    /// <summary>
    /// Paired by name with iNewBestRank at tag 6. The class keeps no relation between the two
    /// values, and either reads 0 when absent.
    /// </summary>
    private int _iOldBestRank = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iOldBestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iOldBestRank {
      get { return _iOldBestRank; }
      set { _iOldBestRank = value; }
    }
    
    private int _iNewBestRank = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iNewBestRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iNewBestRank {
      get { return _iNewBestRank; }
      set { _iNewBestRank = value; }
    }
    
    /// <summary>
    /// Null unless assigned and omitted while null. Decoding a reply without tag 7 leaves it null
    /// even when stDropList is set.
    /// </summary>
    private global::GameProtocol.DropInfoList _stBestRankDropList = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stBestRankDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::GameProtocol.DropInfoList stBestRankDropList {
      get { return _stBestRankDropList; }
      set { _stBestRankDropList = value; }
    }
    
    /// <summary>
    /// A varint-encoded signed 32-bit value at tag 8. Negatives take ten bytes, and 0 is omitted.
    /// </summary>
    private int _iFightUin = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iFightUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFightUin {
      get { return _iFightUin; }
      set { _iFightUin = value; }
    }
    
    /// <summary>
    /// Last declared tag, 9. New fields must take unused tag numbers so older readers put them in
    /// the extension store instead of misreading them.
    /// </summary>
    private int _iCdTime = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iCdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCdTime {
      get { return _iCdTime; }
      set { _iCdTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
