/*
 * Declares protobuf-net message contracts for world-server traffic. They are plain data classes
 * with no logic, and most come in request/response pairs where the response puts an int iResult at
 * field 1 and repeats identifying values from its request at higher field numbers. Each class
 * keeps scalar values in private backing fields behind get/set properties. Collections are
 * get-only lists created with the object, so the deserializer appends into them. Every class also
 * holds an extension slot through IExtensible, so fields this contract does not declare survive a
 * read-and-write round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GameProtocol
{
    /// <summary>
    /// Request with five int values keyed 1 to 5. All are optional varints, so any value left at 0
    /// is not written and reads back as 0 on the receiving side.
    /// </summary>
    [ProtoContract(Name = @"World_CreateGuildCross_Request")]
    [Serializable]
    public class World_CreateGuildCross_Request : IExtensible
    {
        /// <summary>
        /// Backing store for the property below. protobuf-net reads and writes it through the
        /// property, because the ProtoMember attribute sits on the property.
        /// </summary>
        private int _iGuildId;
        /// <summary>
        /// Tag 1 is this value's only identity on the wire, so the number must never change. The
        /// Name string only labels it in generated schemas. TwosComplement means a plain varint, so
        /// a negative value costs ten bytes. With IsRequired false and DefaultValue 0, a value of 0
        /// is skipped when writing.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"iGuildId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        /// <summary>
        /// Tag 2 in this request; the same name sits at tag 3 in the update response further down,
        /// so numbers are per message.
        /// </summary>
        private int _iCrossId;
        [ProtoMember(2, IsRequired = false, Name = @"iCrossId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossId
        {
            get { return _iCrossId; }
            set { _iCrossId = value; }
        }
        private int _iHurt;
        [ProtoMember(3, IsRequired = false, Name = @"iHurt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHurt
        {
            get { return _iHurt; }
            set { _iHurt = value; }
        }
        /// <summary>
        /// Like the other ints here, a 0 value is left off the wire and cannot be told apart from a
        /// missing one.
        /// </summary>
        private int _iBlood;
        [ProtoMember(4, IsRequired = false, Name = @"iBlood", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iBlood
        {
            get { return _iBlood; }
            set { _iBlood = value; }
        }
        /// <summary>
        /// Held as an int, not a bool, so the encoder treats it like any other varint and 0 is
        /// omitted.
        /// </summary>
        private int _iIsPassed;
        [ProtoMember(5, IsRequired = false, Name = @"iIsPassed", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iIsPassed
        {
            get { return _iIsPassed; }
            set { _iIsPassed = value; }
        }
        /// <summary>
        /// Holds fields that this contract does not declare. It stays null until protobuf-net reads
        /// an unknown tag or a caller asks with createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. The Extensible helper creates the backing object lazily through the ref
        /// parameter when createIfMissing is set.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response with only a result code at tag 1. A code of 0 is omitted, so an empty payload
    /// decodes as result 0.
    /// </summary>
    [ProtoContract(Name = @"World_CreateGuildCross_Response")]
    [Serializable]
    public class World_CreateGuildCross_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request keyed 1 to 4, with iRoleId at 3 and iHurt at 4. In the create request above, iHurt
    /// is tag 3, so same-named values do not share numbers across messages.
    /// </summary>
    [ProtoContract(Name = @"World_UpdateGuildCrossHurt_Request")]
    [Serializable]
    public class World_UpdateGuildCrossHurt_Request : IExtensible
    {
        private int _iGuildId;
        [ProtoMember(1, IsRequired = false, Name = @"iGuildId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private int _iCrossId;
        [ProtoMember(2, IsRequired = false, Name = @"iCrossId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossId
        {
            get { return _iCrossId; }
            set { _iCrossId = value; }
        }
        private int _iRoleId;
        [ProtoMember(3, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private int _iHurt;
        [ProtoMember(4, IsRequired = false, Name = @"iHurt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHurt
        {
            get { return _iHurt; }
            set { _iHurt = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response that repeats all four request values after iResult, each shifted up one tag
    /// (iGuildId 1 to 2, iCrossId 2 to 3, iRoleId 3 to 4, iHurt 4 to 5). Code copying between
    /// request and response must map by name, not by number.
    /// </summary>
    [ProtoContract(Name = @"World_UpdateGuildCrossHurt_Response")]
    [Serializable]
    public class World_UpdateGuildCrossHurt_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iGuildId;
        [ProtoMember(2, IsRequired = false, Name = @"iGuildId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private int _iCrossId;
        [ProtoMember(3, IsRequired = false, Name = @"iCrossId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossId
        {
            get { return _iCrossId; }
            set { _iCrossId = value; }
        }
        private int _iRoleId;
        [ProtoMember(4, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private int _iHurt;
        [ProtoMember(5, IsRequired = false, Name = @"iHurt", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHurt
        {
            get { return _iHurt; }
            set { _iHurt = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


    /// <summary>
    /// Request whose only payload is a GuildBooty object at tag 1. When the property is null
    /// nothing is written, and the receiver sees null.
    /// </summary>
    [ProtoContract(Name = @"World_CreateGuildBooty_Request")]
    [Serializable]
    public class World_CreateGuildBooty_Request : IExtensible
    {
        private GuildBooty _stGuildBooty;
        /// <summary>
        /// DataFormat.Default lets protobuf-net choose the encoding that fits the GuildBooty type
        /// instead of forcing a varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"stGuildBooty", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GuildBooty stGuildBooty
        {
            get { return _stGuildBooty; }
            set { _stGuildBooty = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response pairing a result code at tag 1 with a GuildBooty object at tag 2. Either can be
    /// absent on the wire, leaving 0 and null after reading.
    /// </summary>
    [ProtoContract(Name = @"World_CreateGuildBooty_Response")]
    [Serializable]
    public class World_CreateGuildBooty_Response : IExtensible
    {
        /// <summary>
        /// Result code comes first here as in every response in this set; keep it at tag 1 so
        /// readers that decode only the result stay compatible.
        /// </summary>
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private GuildBooty _stGuildBooty;
        [ProtoMember(2, IsRequired = false, Name = @"stGuildBooty", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GuildBooty stGuildBooty
        {
            get { return _stGuildBooty; }
            set { _stGuildBooty = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request with iOffPrice at tag 1 and iRoleId at tag 2. It carries no guild or cross id,
    /// unlike the requests above.
    /// </summary>
    [ProtoContract(Name = @"World_UpdateGuildBooty_Request")]
    [Serializable]
    public class World_UpdateGuildBooty_Request : IExtensible
    {
        /// <summary>
        /// Plain signed varint; a negative price is accepted by the encoder and costs ten bytes,
        /// while 0 is not written at all.
        /// </summary>
        private int _iOffPrice;
        [ProtoMember(1, IsRequired = false, Name = @"iOffPrice", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iOffPrice
        {
            get { return _iOffPrice; }
            set { _iOffPrice = value; }
        }
        private int _iRoleId;
        [ProtoMember(2, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response echoing iOffPrice and iRoleId at tags 2 and 3, one higher than in the request,
    /// after the result code.
    /// </summary>
    [ProtoContract(Name = @"World_UpdateGuildBooty_Response")]
    [Serializable]
    public class World_UpdateGuildBooty_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iOffPrice;
        [ProtoMember(2, IsRequired = false, Name = @"iOffPrice", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iOffPrice
        {
            get { return _iOffPrice; }
            set { _iOffPrice = value; }
        }
        private int _iRoleId;
        [ProtoMember(3, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


    /// <summary>
    /// Request where iCrossId comes before iGuildId (tags 1 and 2), the reverse of the create and
    /// update requests above.
    /// </summary>
    [ProtoContract(Name = @"World_ClearGuildCrossRank_Request")]
    [Serializable]
    public class World_ClearGuildCrossRank_Request : IExtensible
    {
        private int _iCrossId;
        [ProtoMember(1, IsRequired = false, Name = @"iCrossId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossId
        {
            get { return _iCrossId; }
            set { _iCrossId = value; }
        }
        private int _iGuildId;
        [ProtoMember(2, IsRequired = false, Name = @"iGuildId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private int _iRoleId;
        [ProtoMember(3, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response repeating the three request values at tags 2 to 4 behind iResult, keeping the
    /// request's order.
    /// </summary>
    [ProtoContract(Name = @"World_ClearGuildCrossRank_Response")]
    [Serializable]
    public class World_ClearGuildCrossRank_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iCrossId;
        [ProtoMember(2, IsRequired = false, Name = @"iCrossId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossId
        {
            get { return _iCrossId; }
            set { _iCrossId = value; }
        }
        private int _iGuildId;
        [ProtoMember(3, IsRequired = false, Name = @"iGuildId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private int _iRoleId;
        [ProtoMember(4, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request holding a single int named id at tag 1. Since 0 is omitted, an id of 0 and a missing
    /// id decode the same way.
    /// </summary>
    [ProtoContract(Name = @"World_DeleteGuildAuction_Request")]
    [Serializable]
    public class World_DeleteGuildAuction_Request : IExtensible
    {
        private int _id;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response with the result at tag 1 and the same id repeated at tag 2.
    /// </summary>
    [ProtoContract(Name = @"World_DeleteGuildAuction_Response")]
    [Serializable]
    public class World_DeleteGuildAuction_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _id;
        [ProtoMember(2, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request using the spellings iCrossid and iGuildid. Only tags 1 and 2 matter on the wire, but
    /// code that finds members by name must match this casing, which differs from iCrossId
    /// elsewhere in the file.
    /// </summary>
    [ProtoContract(Name = @"World_DeleteGuildCross_Request")]
    [Serializable]
    public class World_DeleteGuildCross_Request : IExtensible
    {
        private int _iCrossid;
        [ProtoMember(1, IsRequired = false, Name = @"iCrossid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCrossid
        {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }
        private int _iGuildid;
        [ProtoMember(2, IsRequired = false, Name = @"iGuildid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuildid
        {
            get { return _iGuildid; }
            set { _iGuildid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request with a single GuildBooty at tag 1. It has the same shape as the create request but
    /// is registered under its own contract name, so the two types stay distinct.
    /// </summary>
    [ProtoContract(Name = @"World_CreateGuildBootyRecord_Request")]
    [Serializable]
    public class World_CreateGuildBootyRecord_Request : IExtensible
    {
        private GuildBooty _stGuildBooty;
        [ProtoMember(1, IsRequired = false, Name = @"stGuildBooty", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public GuildBooty stGuildBooty
        {
            get { return _stGuildBooty; }
            set { _stGuildBooty = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request holding one int, iReqUin, at tag 1; the matching response repeats it at tag 2.
    /// </summary>
    [ProtoContract(Name = @"World_FetchGuildBootyRecord_Request")]
    [Serializable]
    public class World_FetchGuildBootyRecord_Request : IExtensible
    {
        private int _iReqUin;
        [ProtoMember(1, IsRequired = false, Name = @"iReqUin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iReqUin
        {
            get { return _iReqUin; }
            set { _iReqUin = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Response with a result code, the echoed iReqUin and a repeated list of GuildBooty entries at
    /// tag 3.
    /// </summary>
    [ProtoContract(Name = @"World_FetchGuildBootyRecord_Response")]
    [Serializable]
    public class World_FetchGuildBootyRecord_Response : IExtensible
    {
        private int _iResult;
        [ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iReqUin;
        [ProtoMember(2, IsRequired = false, Name = @"iReqUin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iReqUin
        {
            get { return _iReqUin; }
            set { _iReqUin = value; }
        }
        /// <summary>
        /// Readonly and created up front, so the getter never returns null. On read, protobuf-net
        /// adds each decoded element to this existing list, because there is no setter to replace
        /// it. An empty list writes nothing, so empty and absent look the same to the receiver.
        /// </summary>
        private readonly List<GuildBooty> _stGuildBooty = new List<GuildBooty>();
        /// <summary>
        /// No IsPacked is set, so each element is written as its own tag-3 entry, in list order.
        /// Neither IsRequired nor DefaultValue applies to a repeated field.
        /// </summary>
        [ProtoMember(3, Name = @"stGuildBooty", DataFormat = DataFormat.Default)]
        public List<GuildBooty> stGuildBooty
        {
            get { return _stGuildBooty; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// One entry with four int values, an optional DropInfoList object, a repeated int list and one
    /// more int at tag 7. WorldTreasureCross uses it as the element type of stCrossList.
    /// </summary>
    [ProtoContract(Name = @"World_SingleTreasureCross")]
    [Serializable]
    public class World_SingleTreasureCross : IExtensible
    {
        private int _iRoleid;
        [ProtoMember(1, IsRequired = false, Name = @"iRoleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        /// <summary>
        /// Stored as a 32-bit signed int, so any value past int.MaxValue cannot be carried in this
        /// field.
        /// </summary>
        private int _iStartTime;
        [ProtoMember(2, IsRequired = false, Name = @"iStartTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iStartTime
        {
            get { return _iStartTime; }
            set { _iStartTime = value; }
        }
        private int _iFightValue;
        [ProtoMember(3, IsRequired = false, Name = @"iFightValue", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iFightValue
        {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }
        private int _iSpeed;
        [ProtoMember(4, IsRequired = false, Name = @"iSpeed", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iSpeed
        {
            get { return _iSpeed; }
            set { _iSpeed = value; }
        }
        /// <summary>
        /// Nested object at tag 5; null leaves the field off the wire and reads back as null.
        /// </summary>
        private DropInfoList _stDropList;
        [ProtoMember(5, IsRequired = false, Name = @"stDropList", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        /// <summary>
        /// Repeated ints at tag 6 without packing, so each value goes out as a separate tag-6
        /// varint. Callers fill it with Add, since the property has no setter.
        /// </summary>
        private readonly List<int> _DefForm = new List<int>();
        [ProtoMember(6, Name = @"DefForm", DataFormat = DataFormat.TwosComplement)]
        public List<int> DefForm
        {
            get { return _DefForm; }
        }

        /// <summary>
        /// Tag 7 follows the list at tag 6; tag numbers follow declaration order here, not member
        /// kind.
        /// </summary>
        private int _iProduceTime;
        [ProtoMember(7, IsRequired = false, Name = @"iProduceTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iProduceTime
        {
            get { return _iProduceTime; }
            set { _iProduceTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Wrapper whose only content is a repeated list of World_SingleTreasureCross entries at tag 1.
    /// An empty list serializes to zero bytes, so an empty wrapper decodes to an empty list, not
    /// null.
    /// </summary>
    [ProtoContract(Name = @"WorldTreasureCross")]
    [Serializable]
    public class WorldTreasureCross : IExtensible
    {
        /// <summary>
        /// Never null. Deserialization appends into this same instance, so reusing a wrapper for a
        /// second read adds to the entries already held.
        /// </summary>
        private readonly List<World_SingleTreasureCross> _stCrossList = new List<World_SingleTreasureCross>();
        [ProtoMember(1, Name = @"stCrossList", DataFormat = DataFormat.Default)]
        public List<World_SingleTreasureCross> stCrossList
        {
            get { return _stCrossList; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// One record with six int values at tags 1 to 6 and a raw byte array at tag 7.
    /// </summary>
    [ProtoContract(Name = @"World_SingleTreasureInfo")]
    [Serializable]
    public class World_SingleTreasureInfo : IExtensible
    {
        private int _iRoomid;
        [ProtoMember(1, IsRequired = false, Name = @"iRoomid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoomid
        {
            get { return _iRoomid; }
            set { _iRoomid = value; }
        }
        private int _iTreasureType;
        [ProtoMember(2, IsRequired = false, Name = @"iTreasureType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTreasureType
        {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }
        private int _iCreateRoleid;
        [ProtoMember(3, IsRequired = false, Name = @"iCreateRoleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCreateRoleid
        {
            get { return _iCreateRoleid; }
            set { _iCreateRoleid = value; }
        }
        private int _iStartTime;
        [ProtoMember(4, IsRequired = false, Name = @"iStartTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iStartTime
        {
            get { return _iStartTime; }
            set { _iStartTime = value; }
        }
        private int _iEndTime;
        [ProtoMember(5, IsRequired = false, Name = @"iEndTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iEndTime
        {
            get { return _iEndTime; }
            set { _iEndTime = value; }
        }
        private int _iTreasureState;
        [ProtoMember(6, IsRequired = false, Name = @"iTreasureState", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTreasureState
        {
            get { return _iTreasureState; }
            set { _iTreasureState = value; }
        }
        /// <summary>
        /// Carried as opaque bytes: protobuf-net writes the array as a length-prefixed field and
        /// does not parse its contents. A null array leaves the field off the wire. Any structure
        /// inside must be encoded and decoded separately by the code that uses it.
        /// </summary>
        private byte[] _stCrossInfo;
        [ProtoMember(7, IsRequired = false, Name = @"stCrossInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] stCrossInfo
        {
            get { return _stCrossInfo; }
            set { _stCrossInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

    /// <summary>
    /// Request with a single int, iZoneid, at tag 1; a zone of 0 is not written and reads back as
    /// 0.
    /// </summary>
    [ProtoContract(Name = @"World_FetchAllTreasure_Request")]
    [Serializable]
    public class World_FetchAllTreasure_Request : IExtensible
    {
        private int _iZoneid;
        [ProtoMember(1, IsRequired = false, Name = @"iZoneid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
