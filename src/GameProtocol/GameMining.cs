/*
 * Declares two protobuf-net messages. SearchCross bundles an integer id with three nested fight
 * and drop records. MineTreasureInfo wraps a treasure type, a fight value and one SearchCross at
 * tag 3. Decoding a MineTreasureInfo therefore builds the nested chain down through SearchCross
 * into its records, and each part stays null or zero when its tag is absent.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace GameProtocol {

  #region Messages
  [global::ProtoBuf.ProtoContract(Name=@"SearchCross")]
  [global::System.SerializableAttribute]
  public partial class SearchCross : global::ProtoBuf.IExtensible {
    public SearchCross() {}
    
    private int _iCrossid;
    /// <summary>
    /// A signed int with TwosComplement is a plain varint. A negative id such as -1 is
    /// sign-extended and takes ten bytes, 150 takes two (0x96 0x01), and 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iCrossid {
      get { return _iCrossid; }
      set { _iCrossid = value; }
    }

    /// <summary>
    /// All three nested records start null and are written only when set, so a reader must
    /// null-check each one.
    /// </summary>
    private GameProtocol.RoleFightInfo _stInfo = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.RoleFightInfo stInfo {
      get { return _stInfo; }
      set { _stInfo = value; }
    }

    private GameProtocol.FightInfo _stRoleInfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.FightInfo stRoleInfo {
      get { return _stRoleInfo; }
      set { _stRoleInfo = value; }
    }

    private GameProtocol.DropInfoList _stDropList = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.DropInfoList stDropList {
      get { return _stDropList; }
      set { _stDropList = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// An explicit IExtensible member. Unknown fields from the wire are kept in extensionObject, so
    /// re-encoding preserves them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"MineTreasureInfo")]
  [global::System.SerializableAttribute]
  public partial class MineTreasureInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Decoding calls this constructor, so the ints start at 0 and stFightInfo at null until their
    /// tags appear.
    /// </summary>
    public MineTreasureInfo() {}
    
    private int _iTreasureType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iTreasureType {
      get { return _iTreasureType; }
      set { _iTreasureType = value; }
    }

    private int _iFightValue;
    /// <summary>
    /// The same varint rule as iCrossid applies: a negative fight value costs ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iFightValue {
      get { return _iFightValue; }
      set { _iFightValue = value; }
    }

    /// <summary>
    /// Embeds a whole SearchCross, so its bytes appear here length-prefixed after the key byte (3
    /// &lt;&lt; 3) | 2 = 0x1A.
    /// </summary>
    private GameProtocol.SearchCross _stFightInfo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GameProtocol.SearchCross stFightInfo {
      get { return _stFightInfo; }
      set { _stFightInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  #endregion
  
}

#endregion Designer generated code
