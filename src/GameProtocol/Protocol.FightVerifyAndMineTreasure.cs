/*
 * Declares protobuf-net message contracts for two features: friend combat and fight-verification
 * notifications, and a treasure-mining flow of request, response and notify messages. Every class
 * is a plain data holder with no logic. Its ProtoMember tag numbers and Name strings set the wire
 * layout that the peer's schema must match. MineTreasure and SingleMineCross are shared building
 * blocks: the mine and ack responses embed MineTreasure, and MineTreasure and
 * Zone_CheckTreasure_Response carry lists of SingleMineCross. Each class keeps an IExtension slot
 * so that fields with tags it does not declare survive a decode and re-encode round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GameProtocol {
    /// <summary>
    /// Notification with three int fields at tags 1 to 3. Because every field defaults to 0, a
    /// message in which all three are 0 encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_FriendCombatTimes_Notify")]
    public class Zone_FriendCombatTimes_Notify : IExtensible {
        private int _iAllCombatTimes;


        /// <summary>
        /// IsRequired = false together with DefaultValue(0) makes protobuf-net skip the field when
        /// it holds 0, so the receiver cannot tell an explicit 0 from an absent field.
        /// TwosComplement writes a plain varint: 5 takes one byte, but any negative value takes
        /// ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iAllCombatTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAllCombatTimes
        {
          get { return _iAllCombatTimes; }
          set { _iAllCombatTimes = value; }
        }
        private int _iFriendRoleId;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFriendRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFriendRoleId
        {
          get { return _iFriendRoleId; }
          set { _iFriendRoleId = value; }
        }
        private int _iFriendCombatTimes;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFriendCombatTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFriendCombatTimes
        {
          get { return _iFriendCombatTimes; }
          set { _iFriendCombatTimes = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so re-serializing a decoded message
        /// still carries them. It stays null until something asks for it with createIfMissing set
        /// to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Assigns the helper's result back to the field so that a lazily created extension object
        /// is kept for later calls. The same pattern repeats in every class below.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one nested record at tag 1, encoded as a length-delimited sub-message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_NewCombatRecord_Notify")]
    public class Zone_NewCombatRecord_Notify : IExtensible {
        /// <summary>
        /// A null record is not written, and a message without tag 1 decodes with this still null,
        /// so readers must null-check stRecord.
        /// </summary>
        private FRIEND_COMBAT_RECORD _stRecord = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FRIEND_COMBAT_RECORD stRecord
        {
          get { return _stRecord; }
          set { _stRecord = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Six int stats for one object, at tags 1 to 6. FightVerify embeds this class twice, once for
    /// each side of a hit.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Attribute")]
    public class Attribute : IExtensible {
        private int _iObjID;

        /// <summary>
        /// Worked encoding: iObjID = 300 is written as key byte 0x08 (field 1, varint wire type)
        /// followed by the varint bytes 0xAC 0x02. When iObjID is 0, nothing is written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iObjID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iObjID
        {
          get { return _iObjID; }
          set { _iObjID = value; }
        }
        private int _iAttack;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttack
        {
          get { return _iAttack; }
          set { _iAttack = value; }
        }
        private int _iMagicDefence;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iMagicDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMagicDefence
        {
          get { return _iMagicDefence; }
          set { _iMagicDefence = value; }
        }
        private int _iPhysicsDefence;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iPhysicsDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPhysicsDefence
        {
          get { return _iPhysicsDefence; }
          set { _iPhysicsDefence = value; }
        }
        private int _iBlood;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBlood
        {
          get { return _iBlood; }
          set { _iBlood = value; }
        }
        private int _iIdx;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iIdx
        {
          get { return _iIdx; }
          set { _iIdx = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One verification entry: the two sides' Attribute snapshots at tags 1 and 2, followed by
    /// eight ints at tags 3 to 10. Zone_FightVerify_Notify sends these in a list.
    /// </summary>
    [Serializable, ProtoContract(Name=@"FightVerify")]
    public class FightVerify : IExtensible {
        /// <summary>
        /// Each Attribute goes out as a length-delimited sub-message under its own tag. A null side
        /// is omitted and decodes back as null, so consumers must handle either snapshot being
        /// missing.
        /// </summary>
        private Attribute _stAttackAttribute = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stAttackAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Attribute stAttackAttribute
        {
          get { return _stAttackAttribute; }
          set { _stAttackAttribute = value; }
        }
        private Attribute _stBeAttackAttribute = null;

        /// <summary>
        /// Tag 2 uses the same Attribute type as tag 1. Only the tag number distinguishes the two
        /// sides on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stBeAttackAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Attribute stBeAttackAttribute
        {
          get { return _stBeAttackAttribute; }
          set { _stBeAttackAttribute = value; }
        }
        private int _iHurt;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHurt
        {
          get { return _iHurt; }
          set { _iHurt = value; }
        }
        private int _iSkillID;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iSkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSkillID
        {
          get { return _iSkillID; }
          set { _iSkillID = value; }
        }
        private int _iCrit;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCrit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrit
        {
          get { return _iCrit; }
          set { _iCrit = value; }
        }
        private int _iKill;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iKill
        {
          get { return _iKill; }
          set { _iKill = value; }
        }
        private int _iTime;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTime
        {
          get { return _iTime; }
          set { _iTime = value; }
        }
        private int _iUseSkill;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iUseSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUseSkill
        {
          get { return _iUseSkill; }
          set { _iUseSkill = value; }
        }
        private int _iCamp;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iCamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCamp
        {
          get { return _iCamp; }
          set { _iCamp = value; }
        }
        private int _iEnterFight;

        /// <summary>
        /// Even tag 10 still fits a one-byte key: (10 &lt;&lt; 3) | 0 = 80, or 0x50. Keys stay one
        /// byte up to tag 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iEnterFight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iEnterFight
        {
          get { return _iEnterFight; }
          set { _iEnterFight = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Batches any number of FightVerify entries under the repeated tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_FightVerify_Notify")]
    public class Zone_FightVerify_Notify : IExtensible {
        /// <summary>
        /// The list is readonly and created up front, so stList is never null. protobuf-net adds
        /// decoded items to this instance instead of replacing it, which means merging into an
        /// existing message appends to entries already present.
        /// </summary>
        private readonly List<FightVerify> _stList = new List<FightVerify>();

        /// <summary>
        /// A repeated field has no IsRequired or DefaultValue. An empty list writes nothing, and
        /// each element is written as its own tag-1 length-delimited entry, so three entries
        /// produce three keys.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FightVerify> stList
        {
          get { return _stList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A pair of ints at tags 1 and 2. It appears as list elements in MineTreasure.stCrossList and
    /// in Zone_CheckTreasure_Response.StateList.
    /// </summary>
    [Serializable, ProtoContract(Name=@"SingleMineCross")]
    public class SingleMineCross : IExtensible {
        private int _iCrossid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
          get { return _iCrossid; }
          set { _iCrossid = value; }
        }
        private int _iState;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iState
        {
          get { return _iState; }
          set { _iState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The treasure record embedded in both Zone_MineTreasure_Response and
    /// Zone_AckInviteTreasure_Response. Its members are declared out of tag order (5 sits after 4,
    /// and 8 is declared last), but the encoded layout follows the tag numbers 1 to 10, not source
    /// order.
    /// </summary>
    [Serializable, ProtoContract(Name=@"MineTreasure")]
    public class MineTreasure : IExtensible {
        private int _iStartTime;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iStartTime
        {
          get { return _iStartTime; }
          set { _iStartTime = value; }
        }
        private int _iType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
          get { return _iType; }
          set { _iType = value; }
        }
        /// <summary>
        /// Backing list for the DefForm property at tag 5, declared further down. Being readonly
        /// and pre-created, it is never null.
        /// </summary>
        private readonly List<int> _DefForm = new List<int>();
        private int _iSpeed;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSpeed
        {
          get { return _iSpeed; }
          set { _iSpeed = value; }
        }
        private int _iEndTime;

        /// <summary>
        /// iEndTime and iStartTime are separate optional ints. A 0 in either one is not sent, so a
        /// 0 on the receiving side may simply mean the field was absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iEndTime
        {
          get { return _iEndTime; }
          set { _iEndTime = value; }
        }

        /// <summary>
        /// This repeated int is not packed, so every element carries its own key. For example, [3,
        /// 5] encodes as 0x28 0x03 0x28 0x05, where 0x28 is (5 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"DefForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> DefForm
        {
          get { return _DefForm; }
        }
    
        /// <summary>
        /// Nested drop list at tag 6. It is omitted when null and decodes as null when absent.
        /// </summary>
        private DropInfoList _stDropList = null;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList
        {
          get { return _stDropList; }
          set { _stDropList = value; }
        }
        private int _iCrossid;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
          get { return _iCrossid; }
          set { _iCrossid = value; }
        }
    
        /// <summary>
        /// Backing list for stCrossList at tag 8, whose property is declared at the end of the
        /// class after the extension members.
        /// </summary>
        private readonly List<SingleMineCross> _stCrossList = new List<SingleMineCross>();
        private int _iRoleid;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
          get { return _iRoleid; }
          set { _iRoleid = value; }
        }
        private int _iTreasureIdx;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
          get { return _iTreasureIdx; }
          set { _iTreasureIdx = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Tag 8 fills the gap between iCrossid (7) and iRoleid (9). Each SingleMineCross is
        /// written as a separate length-delimited tag-8 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"stCrossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SingleMineCross> stCrossList
        {
          get { return _stCrossList; }
        }
    }

    /// <summary>
    /// Request carrying iType at tag 1, the repeated DefForm at tag 2 and iFightValue at tag 3.
    /// Zone_AckInviteTreasure_Request uses the same layout except for what tag 1 holds.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_MineTreasure_Request")]
    public class Zone_MineTreasure_Request : IExtensible {
        private int _iType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
          get { return _iType; }
          set { _iType = value; }
        }
        /// <summary>
        /// Backing list for DefForm at tag 2, declared below. Each element is written with key
        /// 0x10, which is (2 &lt;&lt; 3) | 0.
        /// </summary>
        private readonly List<int> _DefForm = new List<int>();
        private int _iFightValue;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightValue
        {
          get { return _iFightValue; }
          set { _iFightValue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Not packed and not marked IsRequired, so an empty DefForm list adds no bytes to the
        /// request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"DefForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> DefForm
        {
          get { return _DefForm; }
        }
    
    }

    /// <summary>
    /// Pairs a result code with an optional MineTreasure. The field numbers and types match
    /// Zone_AckInviteTreasure_Response, so bytes written by either class decode into the other.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_MineTreasure_Response")]
    public class Zone_MineTreasure_Response : IExtensible {
        private int _iResult;

        /// <summary>
        /// A result of 0 is never written. A response with no tag 1 decodes with iResult = 0, just
        /// like one that explicitly carried 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
          get { return _iResult; }
          set { _iResult = value; }
        }
        private MineTreasure _stTreasure = null;

        /// <summary>
        /// stTreasure stays null when the sender leaves it unset, so check it before reading fields
        /// such as iTreasureIdx or stCrossList.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MineTreasure stTreasure
        {
          get { return _stTreasure; }
          set { _stTreasure = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with two ints at tags 1 and 2 and a repeated int RoleList at tag 3.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_InviteTreasure_Request")]
    public class Zone_InviteTreasure_Request : IExtensible {
        private int _iTreasureIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
          get { return _iTreasureIdx; }
          set { _iTreasureIdx = value; }
        }
        private int _iSlot;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSlot
        {
          get { return _iSlot; }
          set { _iSlot = value; }
        }
        /// <summary>
        /// Backing list for RoleList, exposed by the property declared after the extension members.
        /// Each id is written with key 0x18, which is (3 &lt;&lt; 3) | 0.
        /// </summary>
        private readonly List<int> _RoleList = new List<int>();
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Duplicate ids in the list are kept and encoded as separate entries; this class does no
        /// de-duplication.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"RoleList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> RoleList
        {
          get { return _RoleList; }
        }
    }

    /// <summary>
    /// Carries only a result int at tag 1, so a response holding 0 encodes to an empty message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_InviteTreasure_Response")]
    public class Zone_InviteTreasure_Response : IExtensible {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
          get { return _iResult; }
          set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Nine fields at tags 1 to 9: seven ints and two strings. Zone_InvateTreasure_Notify embeds
    /// this as its single member.
    /// </summary>
    [Serializable, ProtoContract(Name=@"InviteInfo")]
    public class InviteInfo : IExtensible {
        private int _iTreasureIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
          get { return _iTreasureIdx; }
          set { _iTreasureIdx = value; }
        }
        private int _iTime;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTime
        {
          get { return _iTime; }
          set { _iTime = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null. An empty value is not written, and an absent
        /// tag 3 leaves it as an empty string after decoding.
        /// </summary>
        private string _strName = string.Empty;

        /// <summary>
        /// DataFormat.Default on a string means a length-delimited UTF-8 payload, so the length
        /// prefix counts bytes, not characters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
          get { return _strName; }
          set { _strName = value; }
        }
        private int _iPicID;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iPicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPicID
        {
          get { return _iPicID; }
          set { _iPicID = value; }
        }
        private int _iLv;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iLv
        {
          get { return _iLv; }
          set { _iLv = value; }
        }
        private int _iVipLv;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iVipLv
        {
          get { return _iVipLv; }
          set { _iVipLv = value; }
        }
        private int _iTalentid;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iTalentid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalentid
        {
          get { return _iTalentid; }
          set { _iTalentid = value; }
        }
        private int _iTreasureType;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType
        {
          get { return _iTreasureType; }
          set { _iTreasureType = value; }
        }
        /// <summary>
        /// Same handling as strName: defaults to an empty string, is skipped when empty, and sits
        /// at tag 9.
        /// </summary>
        private string _strGuildName = string.Empty;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strGuildName
        {
          get { return _strGuildName; }
          set { _strGuildName = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one InviteInfo at tag 1. It is omitted when null and decodes as null when absent.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_InvateTreasure_Notify")]
    public class Zone_InvateTreasure_Notify : IExtensible {
        private InviteInfo _stInvaite = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stInvaite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InviteInfo stInvaite
        {
          get { return _stInvaite; }
          set { _stInvaite = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a single index at tag 1. An index of 0 is not sent and reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_CheckTreasure_Request")]
    public class Zone_CheckTreasure_Request : IExtensible {
        private int _iTreasureIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
          get { return _iTreasureIdx; }
          set { _iTreasureIdx = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Response carrying a result, an index, a repeated SingleMineCross StateList at tag 3 and two
    /// more ints at tags 4 and 5. Declaration order again differs from tag order.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_CheckTreasure_Response")]
    public class Zone_CheckTreasure_Response : IExtensible {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
          get { return _iResult; }
          set { _iResult = value; }
        }
        private int _iTreasureIdx;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
          get { return _iTreasureIdx; }
          set { _iTreasureIdx = value; }
        }
        /// <summary>
        /// Backing list for StateList at tag 3, whose property is declared last. Being pre-created,
        /// it is never null even when the response has no entries.
        /// </summary>
        private readonly List<SingleMineCross> _StateList = new List<SingleMineCross>();
        private int _iEndTime;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iEndTime
        {
          get { return _iEndTime; }
          set { _iEndTime = value; }
        }
        private int _iTreasureType;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType
        {
          get { return _iTreasureType; }
          set { _iTreasureType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// Each SingleMineCross goes out as its own length-delimited tag-3 entry, which places the
        /// list between iTreasureIdx (2) and iEndTime (4) in tag order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"StateList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SingleMineCross> StateList
        {
          get { return _StateList; }
        }
    }

    /// <summary>
    /// Same shape as Zone_MineTreasure_Request, with the repeated DefForm at tag 2 and iFightValue
    /// at tag 3, except that tag 1 is iTreasureIdx instead of iType.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_AckInviteTreasure_Request")]
    public class Zone_AckInviteTreasure_Request : IExtensible {
        private int _iTreasureIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
          get { return _iTreasureIdx; }
          set { _iTreasureIdx = value; }
        }
        /// <summary>
        /// Backing list for the DefForm property declared below. It is readonly, pre-created and
        /// unpacked, like the other int lists here.
        /// </summary>
        private readonly List<int> _DefForm = new List<int>();
        private int _iFightValue;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightValue
        {
          get { return _iFightValue; }
          set { _iFightValue = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoMember(2, Name=@"DefForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> DefForm
        {
          get { return _DefForm; }
        }
    
    }

    /// <summary>
    /// Shares its field numbers and types with Zone_MineTreasure_Response: a result at tag 1 and an
    /// optional MineTreasure at tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name=@"Zone_AckInviteTreasure_Response")]
    public class Zone_AckInviteTreasure_Response : IExtensible {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
          get { return _iResult; }
          set { _iResult = value; }
        }
        private MineTreasure _stTreasure = null;

        /// <summary>
        /// Null when the sender omits it, so read iResult and null-check this before using the
        /// treasure's fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MineTreasure stTreasure
        {
          get { return _stTreasure; }
          set { _stTreasure = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return extensionObject=Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
