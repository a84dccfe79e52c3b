/*
 * Defines the protobuf-net enums of the game protocol: feedback message kinds, log record kinds,
 * order states, instance progress and PVE results. Each ProtoEnum attribute fixes the contract
 * name and number of a member. The unattributed members are aliases that share an existing number,
 * except PVERESULT_INVAILD, which adds 3.
 */
using ProtoBuf;

namespace GameProtocol
{  
  #region Enums
  
  [global::ProtoBuf.ProtoContract(Name=@"MessageType")]
  public enum MessageType
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"Bug", Value=1)]
    Bug = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"Suggestion", Value=2)]
    Suggestion = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"Report", Value=3)]
    Report = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"Advice", Value=4)]
    Advice = 4,
    // Names the client code uses for the members above (aliases; values unchanged).
    MESSAGE_TYPE_BUG = Bug,
    /// <summary>
    /// A complaint maps to Report (3) and a consult to Advice (4). An alias and its target are the
    /// same value, so one switch cannot have case labels for both.
    /// </summary>
    MESSAGE_TYPE_COMPLAIN = Report,
    MESSAGE_TYPE_CONSULT = Advice,
    MESSAGE_TYPE_SUGGESTION = Suggestion,
  }

  [global::ProtoBuf.ProtoContract(Name=@"NODERECODE")]
  public enum NODERECODE
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"LOGTYPE_REGISTERUSER", Value=1)]
    LOGTYPE_REGISTERUSER = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"LOGTYPE_REGISTERFAIL", Value=2)]
    LOGTYPE_REGISTERFAIL = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"LOGTYPE_CREATEROLE", Value=3)]
    LOGTYPE_CREATEROLE = 3
  }

  /// <summary>
  /// Numbering starts at 1, so default(OrderStart) is 0 and matches no named member. This also
  /// holds for MessageType, NODERECODE and PINSTANCETYPE.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"OrderStart")]
  public enum OrderStart
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"ORDER_STAT_UNDO", Value=1)]
    ORDER_STAT_UNDO = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ORDER_STAT_DONE", Value=2)]
    ORDER_STAT_DONE = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"ORDER_STAT_UNDEAL", Value=3)]
    ORDER_STAT_UNDEAL = 3
  }

  [global::ProtoBuf.ProtoContract(Name=@"PINSTANCETYPE")]
  public enum PINSTANCETYPE
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"PINSTANCETYPE_START", Value=1)]
    PINSTANCETYPE_START = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PINSTANCETYPE_SUCCESS", Value=2)]
    PINSTANCETYPE_SUCCESS = 2,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PINSTANCETYPE_FAILED", Value=3)]
    PINSTANCETYPE_FAILED = 3,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PINSTANCE_GIVEUP", Value=4)]
    PINSTANCE_GIVEUP = 4,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PINSTANCE_SWEEP", Value=5)]
    PINSTANCE_SWEEP = 5
  }

  [global::ProtoBuf.ProtoContract(Name=@"PVERESULT")]
  public enum PVERESULT
  {
    
    /// <summary>
    /// Zero is default(PVERESULT), so an unset result reads as this member and as each win alias.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"PVE_CROSSPINSTANCE", Value=0)]
    PVE_CROSSPINSTANCE = 0,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PVE_FAILEDPINSTANCE", Value=1)]
    PVE_FAILEDPINSTANCE = 1,
    
    [global::ProtoBuf.ProtoEnum(Name=@"PVE_GIVEUPPINSTANCE", Value=2)]
    PVE_GIVEUPPINSTANCE = 2,
    // Names the client code uses that no member above means: new values after its values.
    PVERESULT_INVAILD = 3,
    // Names the client code uses for the members above (aliases; values unchanged).
    FAILURE = PVE_FAILEDPINSTANCE,
    /// <summary>
    /// A draw has the give-up number, 2, so a draw and a give-up cannot be told apart.
    /// </summary>
    PVERESULT_DRAW = PVE_GIVEUPPINSTANCE,
    PVERESULT_WIN = PVE_CROSSPINSTANCE,
    /// <summary>
    /// Five names share 0. Calling Enum.ToString on 0 may return any of them, so code should not
    /// compare the returned name strings.
    /// </summary>
    SoldierWin = PVE_CROSSPINSTANCE,
    VICTRORY = PVE_CROSSPINSTANCE,
    Win = PVE_CROSSPINSTANCE,
  }

  #endregion
  
}
