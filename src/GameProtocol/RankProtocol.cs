/*
 * Defines the protobuf-net message contracts for rank updates, a player's own rank, and rank
 * lists, each as a class of int fields. Every class only stores values. Each wire field is a
 * private field behind a ProtoMember property, and an extension store keeps any fields whose tags
 * the class does not declare. Each response puts iResult at tag 1 and then repeats the request's
 * iUin, iRoleId and iRankType, which moves those fields up by one tag. Because of that shift, a
 * request and its response must never be decoded with each other's type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace GameProtocol
{
  /// <summary>
  /// Carries three ints and no list. Like every class here, it has no logic beyond property access.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankDB_UpdateRank_Response")]
  public class RankDB_UpdateRank_Response : IExtensible
  {
    /// <summary>
    /// Starts at 0, the same value as its DefaultValue, so a missing tag 1 and a written 0 read
    /// back the same after decoding.
    /// </summary>
    private int _iResult = default(int);
    private int _iUin = default(int);
    private int _iRoleId = default(int);
    private IExtension extensionObject;
    /// <summary>
    /// protobuf-net skips a member whose value equals its DefaultValue. For example, iResult = 0
    /// writes no bytes, while iResult = 5 writes key 0x08 ((1 &lt;&lt; 3) | wire type 0) and then
    /// 0x05. TwosComplement is a plain varint with no zigzag step, so a negative value such as -1
    /// takes ten bytes.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }

    /// <summary>
    /// This is an explicit IExtensible implementation. Extensible.GetExtensionObject stores fields
    /// read with tags the class doesn't declare, so they are written out again on re-encode. With
    /// createIfMissing false and nothing stored, it returns null instead of allocating a store.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// iUin, iRoleId and iRankType sit at tags 1 to 3 here but at tags 2 to 4 in
  /// RankDB_FetchSelfRank_Response.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankDB_FetchSelfRank_Request")]
  public class RankDB_FetchSelfRank_Request : IExtensible
  {
    private int _iUin = default(int);
    private int _iRoleId = default(int);
    private int _iRankType = default(int);
    private IExtension extensionObject;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"iRankType", DataFormat = DataFormat.TwosComplement)]
    public int iRankType
    {
      get { return _iRankType; }
      set { _iRankType = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Echoes the request's identifiers one tag higher and adds iRank at tag 5.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankDB_FetchSelfRank_Response")]
  public class RankDB_FetchSelfRank_Response : IExtensible
  {
    private int _iResult = default(int);
    private int _iUin = default(int);
    private int _iRoleId = default(int);
    private int _iRankType = default(int);
    /// <summary>
    /// Because 0 is both the initial value and the DefaultValue, a rank of 0 sent by the peer
    /// cannot be told apart from a response that omits tag 5.
    /// </summary>
    private int _iRank = default(int);
    private IExtension extensionObject;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"iRankType", DataFormat = DataFormat.TwosComplement)]
    public int iRankType
    {
      get { return _iRankType; }
      set { _iRankType = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"iRank", DataFormat = DataFormat.TwosComplement)]
    public int iRank
    {
      get { return _iRank; }
      set { _iRank = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Nothing here checks iRankFrom against iRankTo or rejects negative values. Any pair of ints
  /// serializes as given.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankDB_FetchRankList_Request")]
  public class RankDB_FetchRankList_Request : IExtensible
  {
    private int _iUin = default(int);
    private int _iRoleId = default(int);
    private int _iRankType = default(int);
    private int _iRankFrom = default(int);
    private int _iRankTo = default(int);
    private IExtension extensionObject;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"iRankType", DataFormat = DataFormat.TwosComplement)]
    public int iRankType
    {
      get { return _iRankType; }
      set { _iRankType = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"iRankFrom", DataFormat = DataFormat.TwosComplement)]
    public int iRankFrom
    {
      get { return _iRankFrom; }
      set { _iRankFrom = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"iRankTo", DataFormat = DataFormat.TwosComplement)]
    public int iRankTo
    {
      get { return _iRankTo; }
      set { _iRankTo = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Every field from the list request comes back one tag higher (iRankFrom 5, iRankTo 6), and
  /// iRankIds follows at tag 7.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RankDB_FetchRankList_Response")]
  public class RankDB_FetchRankList_Response : IExtensible
  {
    private int _iResult = default(int);
    private int _iUin = default(int);
    private int _iRoleId = default(int);
    private int _iRankType = default(int);
    private int _iRankFrom = default(int);
    private int _iRankTo = default(int);
    /// <summary>
    /// The list is created with the object and has no setter, so protobuf-net fills it by adding
    /// elements. Decoding into an instance that already holds ids appends to them rather than
    /// replacing them. An empty list writes nothing.
    /// </summary>
    private readonly List<int> _iRankIds = new List<int>();
    private IExtension extensionObject;
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
    public int iUin
    {
      get { return _iUin; }
      set { _iUin = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
    public int iRoleId
    {
      get { return _iRoleId; }
      set { _iRoleId = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"iRankType", DataFormat = DataFormat.TwosComplement)]
    public int iRankType
    {
      get { return _iRankType; }
      set { _iRankType = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"iRankFrom", DataFormat = DataFormat.TwosComplement)]
    public int iRankFrom
    {
      get { return _iRankFrom; }
      set { _iRankFrom = value; }
    }
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"iRankTo", DataFormat = DataFormat.TwosComplement)]
    public int iRankTo
    {
      get { return _iRankTo; }
      set { _iRankTo = value; }
    }
    /// <summary>
    /// Without IsPacked, each element gets its own key. For example, ids {3, 7} encode as 0x38 0x03
    /// 0x38 0x07, where 0x38 = (7 &lt;&lt; 3) | 0.
    /// </summary>
    [ProtoMember(7, Name=@"iRankIds", DataFormat = DataFormat.TwosComplement)]
    public List<int> iRankIds
    {
      get { return _iRankIds; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


}
