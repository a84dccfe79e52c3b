/*
 * Defines protobuf-net message contracts for treasure, defense-history, search, invite and
 * player-summary data, each property bound to a fixed protobuf field number. Container messages
 * nest element messages through repeated fields: WorldSummTreasure, WorldDefHistory, WorldInvite
 * and World_SearchTreasure each hold lists of their single-entry types, and the fetch and update
 * messages hold World_SingleTreasureInfo or World_SinglePlayerTreasure lists.
 * World_SinglePlayerTreasure carries its sections as raw byte arrays, which these classes never
 * parse. The classes share no state; each keeps its own store for unknown fields.
 */
using System;
using System.Collections.Generic;

namespace GameProtocol
{
    /// <summary>
    /// The contract name only labels the message in schemas. On the wire, members are identified by
    /// the numbers in their ProtoMember attributes, so renaming the class is harmless but
    /// renumbering a member breaks every peer that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_FetchAllTreasure_Response")]
    [global::System.Serializable]
    public class World_FetchAllTreasure_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing field starts at 0, and an absent field 1 leaves it at 0 after decoding, so a
        /// zone id of 0 and a zone id that was never sent look the same.
        /// </summary>
        private int _iZoneid;
        /// <summary>
        /// TwosComplement writes the int as a plain varint: 300 becomes the two bytes AC 02, while
        /// a negative value such as -1 sign-extends to ten bytes. Because the member is optional
        /// with DefaultValue 0, protobuf-net skips writing it when it equals 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }

        /// <summary>
        /// This repeated field 2 has no setter. protobuf-net fills it through the getter, appending
        /// each decoded element to the list made at construction. Each element goes on the wire as
        /// its own length-delimited field 2 record, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SingleTreasureInfo> stList
        {
            get { return _stList; }
        }

        /// <summary>
        /// The list is readonly and created inline, so stList is never null, even for a message
        /// decoded from empty input. Merging a second payload into the same instance appends to the
        /// entries already present rather than replacing them.
        /// </summary>
        private readonly List<World_SingleTreasureInfo> _stList = new List<World_SingleTreasureInfo>();

        /// <summary>
        /// This field lazily holds data for field numbers the contract does not declare, so unknown
        /// fields from another peer survive a decode-then-encode round trip instead of being
        /// dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, reachable only through an IExtensible
        /// reference. Extensible.GetExtensionObject allocates the store into the ref field only
        /// when createIfMissing is true and the field is still null; otherwise it returns the
        /// current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// protobuf-net uses this public parameterless constructor to create instances while
        /// decoding. It does no work because the list already exists from its field initializer.
        /// </summary>
        public World_FetchAllTreasure_Response()
        {
        }
    }

    /// <summary>
    /// This request has the same layout as the fetch response, but its field 1 is read as iType. A
    /// fetch response's bytes parsed as this message would therefore put the zone id into iType.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_UpdateAllTreasure_Request")]
    [global::System.Serializable]
    public class World_UpdateAllTreasure_Request : global::ProtoBuf.IExtensible
    {
        private int _iType;
        /// <summary>
        /// The list is owned by the message. Callers fill the request by adding to stList, because
        /// the property has no setter to assign a new list.
        /// </summary>
        private readonly List<World_SingleTreasureInfo> _stList = new List<World_SingleTreasureInfo>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// An iType of 0 is not written, so the receiver gets the same bytes as from a request that
        /// never set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SingleTreasureInfo> stList
        {
            get { return _stList; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        /// <summary>
        /// This constructor is kept for protobuf-net to instantiate the request; the list already
        /// exists from its initializer.
        /// </summary>
        public World_UpdateAllTreasure_Request()
        {
        }
    }

    /// <summary>
    /// This is one entry of WorldSummTreasure's repeated field. An entry with iRoomid 0 and
    /// iTreasureType 0 still takes a record in the parent, encoded as just the tag and a zero
    /// length, 0A 00.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_SingleSummTreasure")]
    [global::System.Serializable]
    public class World_SingleSummTreasure : global::ProtoBuf.IExtensible
    {
        private int _iRoomid;
        private int _iTreasureType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomid
        {
            get { return _iRoomid; }
            set { _iRoomid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType
        {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The wrapper's only member is the repeated list. An empty wrapper serializes to zero bytes,
    /// and zero bytes decode back into a wrapper with an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WorldSummTreasure")]
    [global::System.Serializable]
    public class WorldSummTreasure : global::ProtoBuf.IExtensible
    {
        private readonly List<World_SingleSummTreasure> _stSummList = new List<World_SingleSummTreasure>();
        /// <summary>
        /// The position of a member in the class does not matter to protobuf-net, which writes
        /// members in ascending field-number order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"stSummList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SingleSummTreasure> stSummList
        {
            get { return _stSummList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One defense-history record. Its fields are declared in a different order than their numbers
    /// (strName first, though it is field 2); this is harmless because only the numbers define the
    /// layout.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_SingleDefHistory")]
    [global::System.Serializable]
    public class World_SingleDefHistory : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The name starts as an empty string, so an absent field 2 decodes to "" rather than null.
        /// </summary>
        private string _strName = string.Empty;
        private int _iRoleid;
        private int _iResult;
        private int _iRolelv;
        private int _iPicid;
        private int _iViplv;
        private int _iTalent;
        private int _iTreasureType;
        private int _iAttackTime;
        /// <summary>
        /// Nested message members start null. A null value is not written, and an absent field
        /// leaves it null after decoding, so readers must check stLostList and stDropList before
        /// use.
        /// </summary>
        private DropInfoList _stLostList = null;
        private DropInfoList _stDropList = null;
        private int _iWorldid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }

        /// <summary>
        /// For a string, DataFormat.Default means UTF-8 bytes with a length prefix: "abc" is
        /// written as 12 03 61 62 63. With DefaultValue("") an empty name is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iRolelv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRolelv
        {
            get { return _iRolelv; }
            set { _iRolelv = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iPicid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPicid
        {
            get { return _iPicid; }
            set { _iPicid = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iViplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iViplv
        {
            get { return _iViplv; }
            set { _iViplv = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalent
        {
            get { return _iTalent; }
            set { _iTalent = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType
        {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }

        /// <summary>
        /// The value is stored as a signed 32-bit varint, so it must fit in an int, and a negative
        /// value costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttackTime
        {
            get { return _iAttackTime; }
            set { _iAttackTime = value; }
        }

        /// <summary>
        /// Field 10 is written as a length-delimited nested message only when it is not null;
        /// assigning null removes it from the next serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"stLostList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.DropInfoList stLostList
        {
            get { return _stLostList; }
            set { _stLostList = value; }
        }

        /// <summary>
        /// Fields 10 and 11 share the DropInfoList type and are told apart only by number. Swapping
        /// the two numbers would silently swap lost and dropped entries for any peer using the
        /// other numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        /// <summary>
        /// This is the highest field number in the message. A new member needs a number above 12,
        /// because reusing a number would make existing peers decode it with the old meaning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iWorldid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldid
        {
            get { return _iWorldid; }
            set { _iWorldid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"WorldDefHistory")]
    [global::System.Serializable]
    public class WorldDefHistory : global::ProtoBuf.IExtensible
    {
        private readonly List<World_SingleDefHistory> _stDefList = new List<World_SingleDefHistory>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stDefList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SingleDefHistory> stDefList
        {
            get { return _stDefList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One entry of World_SearchTreasure's cross list: three optional ints plus three nested
    /// messages, each of which stays null unless it is set or received.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_SingleSearchCross")]
    [global::System.Serializable]
    public class World_SingleSearchCross : global::ProtoBuf.IExtensible
    {
        private int _iCrossid;
        private int _iState;
        private int _iDefCount;
        /// <summary>
        /// stFightInfo carries a RoleFightInfo while stRoleInfo carries a FightInfo, so code that
        /// fills these properties must match each property's declared type.
        /// </summary>
        private RoleFightInfo _stFightInfo = null;
        private FightInfo _stRoleInfo = null;
        private DropInfoList _stDropList = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iDefCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDefCount
        {
            get { return _iDefCount; }
            set { _iDefCount = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.RoleFightInfo stFightInfo
        {
            get { return _stFightInfo; }
            set { _stFightInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.FightInfo stRoleInfo
        {
            get { return _stRoleInfo; }
            set { _stRoleInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-room search record. The World_SingleSearchCross entries sit at field 6, between the
    /// end-time ints and iWorldid at field 7.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_SearchTreasure")]
    [global::System.Serializable]
    public class World_SearchTreasure : global::ProtoBuf.IExtensible
    {
        private int _iRoomid;
        private int _iTreasureType;
        private int _iSearchState;
        private int _iSearchEndTime;
        private int _iTreasureEndTime;
        /// <summary>
        /// The list is readonly and never null. Each World_SingleSearchCross is decoded into a new
        /// element and appended in wire order, so the entry order is kept between peers.
        /// </summary>
        private readonly List<World_SingleSearchCross> _stCrossList = new List<World_SingleSearchCross>();
        private int _iWorldid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoomid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoomid
        {
            get { return _iRoomid; }
            set { _iRoomid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType
        {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iSearchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSearchState
        {
            get { return _iSearchState; }
            set { _iSearchState = value; }
        }

        /// <summary>
        /// Both end times are plain ints encoded as varints. A value left at 0 is not sent, so the
        /// receiver cannot tell an unset end time from one equal to 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iSearchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSearchEndTime
        {
            get { return _iSearchEndTime; }
            set { _iSearchEndTime = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iTreasureEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureEndTime
        {
            get { return _iTreasureEndTime; }
            set { _iTreasureEndTime = value; }
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"stCrossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SingleSearchCross> stCrossList
        {
            get { return _stCrossList; }
        }
        /// <summary>
        /// iWorldid is field 7 even though it follows the list in the class; only the number fixes
        /// where it sits in the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iWorldid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldid
        {
            get { return _iWorldid; }
            set { _iWorldid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Invite entry with four optional ints. An entry with iRoleid 5, iTreasureIdx 2 and the rest 0
    /// encodes as the four bytes 08 05 10 02, because zero members are skipped.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_SingleInvite")]
    [global::System.Serializable]
    public class World_SingleInvite : global::ProtoBuf.IExtensible
    {
        private int _iRoleid;
        private int _iTreasureIdx;
        private int _iTreasureType;
        private int _iTime;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx
        {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType
        {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"WorldInvite")]
    [global::System.Serializable]
    public class WorldInvite : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The invite list is the wrapper's only member, so the serialized size is the sum of each
        /// entry's tag, length prefix and content.
        /// </summary>
        private readonly List<World_SingleInvite> _stInviteList = new List<World_SingleInvite>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stInviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SingleInvite> stInviteList
        {
            get { return _stInviteList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Per-player record whose sections after iRoleid are opaque byte arrays. protobuf-net writes
    /// each as a length-delimited blob and never parses its contents, so whatever they hold must be
    /// encoded and decoded by the caller.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_SinglePlayerTreasure")]
    [global::System.Serializable]
    public class World_SinglePlayerTreasure : global::ProtoBuf.IExtensible
    {
        private int _iRoleid;
        /// <summary>
        /// All four arrays start null and remain null when their field is absent, so readers must
        /// null-check each one before use.
        /// </summary>
        private byte[] _stSummList = null;
        private byte[] _stDefList = null;
        private byte[] _stInviteList = null;
        private byte[] _stSearch = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }

        /// <summary>
        /// Although it shares a name with WorldSummTreasure's list member, this property is a
        /// byte[] and is carried as bytes, not as a nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stSummList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] stSummList
        {
            get { return _stSummList; }
            set { _stSummList = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stDefList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] stDefList
        {
            get { return _stDefList; }
            set { _stDefList = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stInviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] stInviteList
        {
            get { return _stInviteList; }
            set { _stInviteList = value; }
        }

        /// <summary>
        /// Field 5 holds raw bytes like the other sections; its length prefix is a varint, so a
        /// 200-byte array costs a tag byte, two length bytes (C8 01) and the 200 content bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stSearch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] stSearch
        {
            get { return _stSearch; }
            set { _stSearch = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The request carries only a zone id. With iZoneid at 0, the whole message serializes to zero
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_FetchPlayerTreasure_Request")]
    [global::System.Serializable]
    public class World_FetchPlayerTreasure_Request : global::ProtoBuf.IExtensible
    {
        private int _iZoneid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs iZoneid at field 1 with per-player records at field 2. It mirrors
    /// World_FetchAllTreasure_Response, but with World_SinglePlayerTreasure elements.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_FetchPlayerTreasure_Response")]
    [global::System.Serializable]
    public class World_FetchPlayerTreasure_Response : global::ProtoBuf.IExtensible
    {
        private int _iZoneid;
        /// <summary>
        /// The list is never null. Decoded entries are appended, so merging two payloads into one
        /// instance yields both sets of players.
        /// </summary>
        private readonly List<GameProtocol.World_SinglePlayerTreasure> _stList = new List<World_SinglePlayerTreasure>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name = @"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SinglePlayerTreasure> stList
        {
            get { return _stList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The player list is field 1 here rather than field 2 as in the fetch response, so bytes of
    /// one message are not read correctly as the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_UpdatePlayerTreasure_Request")]
    [global::System.Serializable]
    public class World_UpdatePlayerTreasure_Request : global::ProtoBuf.IExtensible
    {
        private readonly List<GameProtocol.World_SinglePlayerTreasure> _stList = new List<World_SinglePlayerTreasure>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameProtocol.World_SinglePlayerTreasure> stList
        {
            get { return _stList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one role's world id, summary, score and rank. Wire compatibility depends only on the
    /// field numbers 1 to 5, not on the property spellings.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_UpdateClusterPlayer_Request")]
    [global::System.Serializable]
    public class World_UpdateClusterPlayer_Request : global::ProtoBuf.IExtensible
    {
        private int _iRoleId;
        private int _iWorldId;
        /// <summary>
        /// Null until assigned. A null summary is omitted from the message rather than sent as an
        /// empty record.
        /// </summary>
        private PlayerSummaryInfo _stPlySummaryInfo = null;
        private int _iScore;
        private int _iRank;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldId
        {
            get { return _iWorldId; }
            set { _iWorldId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stPlySummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.PlayerSummaryInfo stPlySummaryInfo
        {
            get { return _stPlySummaryInfo; }
            set { _stPlySummaryInfo = value; }
        }

        /// <summary>
        /// iScore and iRank are independent optional ints. A rank of 0 is not transmitted and
        /// decodes back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRank
        {
            get { return _iRank; }
            set { _iRank = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single PlayerSummaryInfo at field 1. When that summary is null, the request encodes
    /// to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_UpdateQualifyingInfo_Request")]
    [global::System.Serializable]
    public class World_UpdateQualifyingInfo_Request : global::ProtoBuf.IExtensible
    {
        private PlayerSummaryInfo _stPlySummaryInfo = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stPlySummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.PlayerSummaryInfo stPlySummaryInfo
        {
            get { return _stPlySummaryInfo; }
            set { _stPlySummaryInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Identifies the target by world id and role id, plus a reason code at field 3. All three are
    /// optional ints, so any of them left at 0 is absent from the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"World_FetchSelfQualifyingInfo_Request")]
    [global::System.Serializable]
    public class World_FetchSelfQualifyingInfo_Request : global::ProtoBuf.IExtensible
    {
        private int _iWorldID;
        private int _iRoleId;
        private int _iFetchReason;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

        /// <summary>
        /// The reason is a plain int varint; a value of 1 encodes as 18 01 (tag for field 3, then
        /// the value), while 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iFetchReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFetchReason
        {
            get { return _iFetchReason; }
            set { _iFetchReason = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
