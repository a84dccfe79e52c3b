/*
 * Declares the protobuf-net message contracts for achievement updates and rewards, mail
 * revocation, and the Anabasis reset, start, finish, award, sweep and store-buy exchanges. Each
 * Request class has a matching Response class, and the three Notify classes stand alone.
 * AnabasisInfo, AnabasisInfoList, AnabasisList and AnaSingleAward are nested inside the other
 * messages. Every class stores plain fields behind properties. Each property has a field number
 * that fixes its place on the wire, plus an extension slot that keeps fields it does not declare.
 * Shared types such as AnabasisInfoList recur in several responses, so a change to one reshapes
 * all of them.
 */
namespace GameProtocol
{
    /// <summary>
    /// ProtoContract Name is the message name protobuf-net reports for this type. Serializable also
    /// lets BinaryFormatter handle it. The only payload is one nested ACHIEVEMENT message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AchievementUpdate_Notify")]
    public class Zone_AchievementUpdate_Notify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor by default to create the instance it
        /// then fills while reading, so removing or hiding it breaks deserialization of this type.
        /// </summary>
        public Zone_AchievementUpdate_Notify() {}
        
        /// <summary>
        /// Backing field for the nested message. It stays null until a setter or the reader assigns
        /// it.
        /// </summary>
        private ACHIEVEMENT _stAchievement;
        /// <summary>
        /// Tag 1 with wire type 2 (length-delimited), so the key byte is 0x0A, followed by the
        /// nested message's length and bytes. A null value is skipped on write, and a reader that
        /// sees no tag 1 leaves the property null, so consumers must null-check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ACHIEVEMENT stAchievement
        {
            get { return _stAchievement; }
            set { _stAchievement = value; }
        }
        /// <summary>
        /// Holds any fields read under tag numbers this class does not declare. protobuf-net writes
        /// them back when the object is serialized again, so unknown data survives a
        /// read-then-write pass.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible member. The library helper creates the store in extensionObject on
        /// first use when createIfMissing is true. When createIfMissing is false, it returns
        /// whatever is there, which is null until an unknown field has arrived.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Two int ids as plain varints. For example, iAchievementId 12 and iSubAchievementId 3 encode
    /// as the bytes 08 0C 10 03.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetAchievementReward_Request")]
    public class Zone_GetAchievementReward_Request : global::ProtoBuf.IExtensible
    {
        public Zone_GetAchievementReward_Request() {}
        
        private int _iAchievementId;
        /// <summary>
        /// TwosComplement writes the int as an ordinary varint, so a negative value such as -1
        /// takes ten bytes instead of one. Changing the DataFormat or the tag number changes the
        /// bytes and breaks any peer still using the old layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iAchievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAchievementId
        {
            get { return _iAchievementId; }
            set { _iAchievementId = value; }
        }
        /// <summary>
        /// The DefaultValue of 0 tells protobuf-net to omit the field when it equals 0. The reader
        /// then leaves the backing field at its initial 0, so a sent 0 and an absent field look the
        /// same.
        /// </summary>
        private int _iSubAchievementId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSubAchievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSubAchievementId
        {
            get { return _iSubAchievementId; }
            set { _iSubAchievementId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The two ids come back at tags 2 and 3, not at tags 1 and 2 as in the request. Although the
    /// field names match, bytes of the request cannot be read as this response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetAchievementReward_Response")]
    public class Zone_GetAchievementReward_Response : global::ProtoBuf.IExtensible
    {
        public Zone_GetAchievementReward_Response() {}
        
        /// <summary>
        /// Tag 1 holds iResult. As with every int here, 0 is never written because it equals the
        /// declared default.
        /// </summary>
        private int _iResult;
        /// <summary>
        /// Key byte 0x08 (tag 1, varint). For example, iResult 2 encodes as 08 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Echoed achievement id, now at tag 2 with key byte 0x10.
        /// </summary>
        private int _iAchievementId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAchievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAchievementId
        {
            get { return _iAchievementId; }
            set { _iAchievementId = value; }
        }
        /// <summary>
        /// Echoed sub id at tag 3, key byte 0x18.
        /// </summary>
        private int _iSubAchievementId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSubAchievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSubAchievementId
        {
            get { return _iSubAchievementId; }
            set { _iSubAchievementId = value; }
        }
        /// <summary>
        /// Nested SingleDropInfo, left null when nothing is assigned or nothing arrives at tag 4.
        /// </summary>
        private SingleDropInfo _stDropInfo;
        /// <summary>
        /// Tag 4, wire type 2, so the key byte is 0x22, followed by the length of the nested
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stDropInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SingleDropInfo stDropInfo
        {
            get { return _stDropInfo; }
            set { _stDropInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Uses the same tags and formats as Zone_GetAchievementReward_Request. The bytes of one decode
    /// cleanly as the other, and nothing in the encoded data tells the two apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ActiveAchievement_Notify")]
    public class Zone_ActiveAchievement_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_ActiveAchievement_Notify() {}
        
        /// <summary>
        /// Tag 1, varint. A 0 id is omitted like every other default int.
        /// </summary>
        private int _iAchievementId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iAchievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAchievementId
        {
            get { return _iAchievementId; }
            set { _iAchievementId = value; }
        }
        /// <summary>
        /// Tag 2, varint, key byte 0x10.
        /// </summary>
        private int _iSubAchievementId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSubAchievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSubAchievementId
        {
            get { return _iSubAchievementId; }
            set { _iSubAchievementId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries one int id. When iMailId is 0 it is omitted, so the whole message then encodes to
    /// zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RevokeMail_Notify")]
    public class Zone_RevokeMail_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_RevokeMail_Notify() {}
        
        /// <summary>
        /// Tag 1, so an id of 7 encodes as 08 07.
        /// </summary>
        private int _iMailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMailId
        {
            get { return _iMailId; }
            set { _iMailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Declares no fields, so it serializes to zero bytes and conveys meaning only by its type. Any
    /// fields found on read go to the extension store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ResetAnabasis_Request")]
    public class Zone_ResetAnabasis_Request : global::ProtoBuf.IExtensible
    {
        public Zone_ResetAnabasis_Request() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs a hero index with a blood value. It is the element type of AnabasisInfoList and of
    /// both hero lists in Zone_FinAnabasis_Request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnabasisInfo")]
    public class AnabasisInfo : global::ProtoBuf.IExtensible
    {
        public AnabasisInfo() {}
        
        /// <summary>
        /// An index of 0 is left off the wire. An entry whose two fields are both 0 becomes an
        /// empty nested record (0A 00 inside a list), but it still counts as one element on read.
        /// </summary>
        private int _iHeroIdx;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIdx
        {
            get { return _iHeroIdx; }
            set { _iHeroIdx = value; }
        }
        /// <summary>
        /// Tag 2, varint. For example, blood 300 encodes as 10 AC 02.
        /// </summary>
        private int _iHeroBlood;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHeroBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroBlood
        {
            get { return _iHeroBlood; }
            set { _iHeroBlood = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps a repeated AnabasisInfo in its own message, so a response can carry the whole list as
    /// one nullable field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnabasisInfoList")]
    public class AnabasisInfoList : global::ProtoBuf.IExtensible
    {
        public AnabasisInfoList() {}
        
        /// <summary>
        /// The list is created with the object and has no setter, so callers fill it with Add.
        /// protobuf-net appends decoded elements to it, so reading into an object that already has
        /// entries adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnabasisInfo> _stList = new global::System.Collections.Generic.List<AnabasisInfo>();
        /// <summary>
        /// Repeated field at tag 1. Each element is written as its own length-delimited record, in
        /// list order. An empty list writes nothing and reads back as an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AnabasisInfo> stList
        {
            get { return _stList; }
        }
    
        /// <summary>
        /// Unknown-field store, as in the other messages; it stays null until an unknown tag is
        /// read.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds FightInfo records at tag 1 and a repeated int list at tag 2. Both lists are readonly
    /// and filled in place.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnabasisList")]
    public class AnabasisList : global::ProtoBuf.IExtensible
    {
        public AnabasisList() {}
        
        /// <summary>
        /// Each FightInfo is written under key 0x0A with its own length prefix, and order is kept
        /// on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FightInfo> _stList = new global::System.Collections.Generic.List<FightInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FightInfo> stList
        {
            get { return _stList; }
        }
    
        /// <summary>
        /// Not marked IsPacked, so every value gets its own key. For example, [3, 7] encodes as 10
        /// 03 10 07 rather than as one packed block.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _stBoxid = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// TwosComplement applies per element, so a negative entry costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"stBoxid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stBoxid
        {
            get { return _stBoxid; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Six int fields and two nested messages. After reading, either nested message may be null if
    /// the sender did not set it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ResetAnabasis_Response")]
    public class Zone_ResetAnabasis_Response : global::ProtoBuf.IExtensible
    {
        public Zone_ResetAnabasis_Response() {}
        
        /// <summary>
        /// Tag 1, varint, omitted when 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Nested AnabasisList at tag 2, key byte 0x12.
        /// </summary>
        private AnabasisList _stInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AnabasisList stInfo
        {
            get { return _stInfo; }
            set { _stInfo = value; }
        }
        /// <summary>
        /// Tag 3, key byte 0x18. A count of 0 is omitted and reads back as 0.
        /// </summary>
        private int _iRemainCount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRemainCount
        {
            get { return _iRemainCount; }
            set { _iRemainCount = value; }
        }
        /// <summary>
        /// The same name appears at tag 3 in Zone_FinAnabasis_Response and at tag 2 in
        /// Zone_GetAnabasisAward_Response, so tag numbers differ per message.
        /// </summary>
        private int _iCurCross;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCurCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurCross
        {
            get { return _iCurCross; }
            set { _iCurCross = value; }
        }
        /// <summary>
        /// Tag 5 here, tag 4 in Zone_FinAnabasis_Response and tag 3 in
        /// Zone_GetAnabasisAward_Response.
        /// </summary>
        private int _iTotalCross;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTotalCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTotalCross
        {
            get { return _iTotalCross; }
            set { _iTotalCross = value; }
        }
        /// <summary>
        /// Typed as int, so any value, not only 0 and 1, passes through unchanged. Only non-zero
        /// values are written.
        /// </summary>
        private int _iHaveAward;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iHaveAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHaveAward
        {
            get { return _iHaveAward; }
            set { _iHaveAward = value; }
        }
        /// <summary>
        /// The same AnabasisInfoList type appears at tag 8 in Zone_FinAnabasis_Response and at tag
        /// 4 in Zone_AnabasisSweep_Response.
        /// </summary>
        private AnabasisInfoList _stHerosBlood;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stHerosBlood", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AnabasisInfoList stHerosBlood
        {
            get { return _stHerosBlood; }
            set { _stHerosBlood = value; }
        }
        /// <summary>
        /// Tag 8, so the key byte is 0x40. For example, the value 20 encodes as 40 14.
        /// </summary>
        private int _iAnabasisMaxCross;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iAnabasisMaxCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAnabasisMaxCross
        {
            get { return _iAnabasisMaxCross; }
            set { _iAnabasisMaxCross = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One int at tag 1. A value of 0 leaves the message empty on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartAnabasis_Request")]
    public class Zone_StartAnabasis_Request : global::ProtoBuf.IExtensible
    {
        public Zone_StartAnabasis_Request() {}
        
        /// <summary>
        /// Key byte 0x08, so iCrossid 5 encodes as 08 05.
        /// </summary>
        private int _iCrossid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Echoes iCrossid at tag 3, not tag 1 as in the request, alongside a nested RoleFightInfo at
    /// tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartAnabasis_Response")]
    public class Zone_StartAnabasis_Response : global::ProtoBuf.IExtensible
    {
        public Zone_StartAnabasis_Response() {}
        
        /// <summary>
        /// Tag 1, omitted when 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Tag 2, wire type 2 (key 0x12). It is null after reading if absent.
        /// </summary>
        private RoleFightInfo _stFightInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleFightInfo stFightInfo
        {
            get { return _stFightInfo; }
            set { _stFightInfo = value; }
        }
        /// <summary>
        /// Tag 3, key byte 0x18.
        /// </summary>
        private int _iCrossid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// An int at tag 1, two AnabasisInfo lists at tags 2 and 3, and the int iCrossid at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinAnabasis_Request")]
    public class Zone_FinAnabasis_Request : global::ProtoBuf.IExtensible
    {
        public Zone_FinAnabasis_Request() {}
        
        /// <summary>
        /// Tag 1, varint, omitted when 0.
        /// </summary>
        private int _iFightResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFightResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightResult
        {
            get { return _iFightResult; }
            set { _iFightResult = value; }
        }
        /// <summary>
        /// Readonly list filled in place. Entries keep their order and are written under key 0x12.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnabasisInfo> _stMyHero = new global::System.Collections.Generic.List<AnabasisInfo>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stMyHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AnabasisInfo> stMyHero
        {
            get { return _stMyHero; }
        }
    
        /// <summary>
        /// The same element type as stMyHero but a separate tag (key 0x1A), so the two lists never
        /// mix on read even when interleaved on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnabasisInfo> _stOppHero = new global::System.Collections.Generic.List<AnabasisInfo>();
        [global::ProtoBuf.ProtoMember(3, Name=@"stOppHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AnabasisInfo> stOppHero
        {
            get { return _stOppHero; }
        }
    
        /// <summary>
        /// Tag 4 in this message, tag 1 in the start request and tag 6 in the finish response.
        /// </summary>
        private int _iCrossid;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Seven int-or-nested fields plus the hero blood list, numbered 1 to 8. The reader leaves
    /// every field that was not sent at 0 or null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinAnabasis_Response")]
    public class Zone_FinAnabasis_Response : global::ProtoBuf.IExtensible
    {
        public Zone_FinAnabasis_Response() {}
        
        /// <summary>
        /// Tag 1, omitted when 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Tag 2 here, tag 1 in Zone_FinAnabasis_Request.
        /// </summary>
        private int _iFightResult;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFightResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightResult
        {
            get { return _iFightResult; }
            set { _iFightResult = value; }
        }
        /// <summary>
        /// Tag 3, key byte 0x18.
        /// </summary>
        private int _iCurCross;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCurCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurCross
        {
            get { return _iCurCross; }
            set { _iCurCross = value; }
        }
        /// <summary>
        /// Tag 4, key byte 0x20.
        /// </summary>
        private int _iTotalCross;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTotalCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTotalCross
        {
            get { return _iTotalCross; }
            set { _iTotalCross = value; }
        }
        /// <summary>
        /// Tag 5, key byte 0x28. Only non-zero values are written.
        /// </summary>
        private int _iHaveAward;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iHaveAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHaveAward
        {
            get { return _iHaveAward; }
            set { _iHaveAward = value; }
        }
        /// <summary>
        /// Tag 6, key byte 0x30.
        /// </summary>
        private int _iCrossid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid
        {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }
        /// <summary>
        /// Nested DropInfoList at tag 7 (key 0x3A). It stays null when not sent.
        /// </summary>
        private DropInfoList _stDropList;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        /// <summary>
        /// Tag 8 with wire type 2 gives key byte 0x42.
        /// </summary>
        private AnabasisInfoList _stHerosBlood;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"stHerosBlood", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AnabasisInfoList stHerosBlood
        {
            get { return _stHerosBlood; }
            set { _stHerosBlood = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Declares no fields and serializes to zero bytes. Only its type carries meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetAnabasisAward_Request")]
    public class Zone_GetAnabasisAward_Request : global::ProtoBuf.IExtensible
    {
        public Zone_GetAnabasisAward_Request() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Four ints at tags 1 to 4 and a nested DropInfoList at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetAnabasisAward_Response")]
    public class Zone_GetAnabasisAward_Response : global::ProtoBuf.IExtensible
    {
        public Zone_GetAnabasisAward_Response() {}
        
        /// <summary>
        /// Tag 1, omitted when 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Tag 2 here, where the reset response uses tag 4.
        /// </summary>
        private int _iCurCross;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCurCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurCross
        {
            get { return _iCurCross; }
            set { _iCurCross = value; }
        }
        /// <summary>
        /// Tag 3 here, where the reset response uses tag 5.
        /// </summary>
        private int _iTotalCross;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTotalCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTotalCross
        {
            get { return _iTotalCross; }
            set { _iTotalCross = value; }
        }
        /// <summary>
        /// Tag 4, varint, written only when non-zero.
        /// </summary>
        private int _iHaveAward;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iHaveAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHaveAward
        {
            get { return _iHaveAward; }
            set { _iHaveAward = value; }
        }
        /// <summary>
        /// Tag 5, key byte 0x2A. It stays null when not sent.
        /// </summary>
        private DropInfoList _stDropList;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// An empty message like the other field-free requests. It encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AnabasisSweep_Request")]
    public class Zone_AnabasisSweep_Request : global::ProtoBuf.IExtensible
    {
        public Zone_AnabasisSweep_Request() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs an int with a DropInfoList. It is the element type of
    /// Zone_AnabasisSweep_Response.stAwardList.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnaSingleAward")]
    public class AnaSingleAward : global::ProtoBuf.IExtensible
    {
        public AnaSingleAward() {}
        
        /// <summary>
        /// Tag 1, omitted when 0, so an entry with iCross 0 still decodes with iCross 0.
        /// </summary>
        private int _iCross;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCross
        {
            get { return _iCross; }
            set { _iCross = value; }
        }
        /// <summary>
        /// Tag 2, key byte 0x12. It stays null when the entry had no award written.
        /// </summary>
        private DropInfoList _stAward;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stAward
        {
            get { return _stAward; }
            set { _stAward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// An int at tag 1, a repeated AnaSingleAward at tag 2, an int at tag 3 and the hero blood list
    /// at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AnabasisSweep_Response")]
    public class Zone_AnabasisSweep_Response : global::ProtoBuf.IExtensible
    {
        public Zone_AnabasisSweep_Response() {}
        
        /// <summary>
        /// Tag 1, omitted when 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Readonly list that callers append to. Each entry is written as its own record under key
        /// 0x12, and order is preserved on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnaSingleAward> _stAwardList = new global::System.Collections.Generic.List<AnaSingleAward>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stAwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AnaSingleAward> stAwardList
        {
            get { return _stAwardList; }
        }
    
        /// <summary>
        /// Tag 3, key byte 0x18.
        /// </summary>
        private int _iCurCross;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iCurCross", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurCross
        {
            get { return _iCurCross; }
            set { _iCurCross = value; }
        }
        /// <summary>
        /// Tag 4, wire type 2, so the key byte is 0x22.
        /// </summary>
        private AnabasisInfoList _stHerosBlood;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stHerosBlood", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AnabasisInfoList stHerosBlood
        {
            get { return _stHerosBlood; }
            set { _stHerosBlood = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Two ints. For example, item 1001 with count 2 encodes as 08 E9 07 10 02, because 1001 needs
    /// a two-byte varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AnabasisStore_Buy_Request")]
    public class Zone_AnabasisStore_Buy_Request : global::ProtoBuf.IExtensible
    {
        public Zone_AnabasisStore_Buy_Request() {}
        
        /// <summary>
        /// Tag 1, varint, omitted when 0.
        /// </summary>
        private int _iItemid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        /// <summary>
        /// Tag 2. This class places no limit on the value, and a negative count is written as a
        /// ten-byte varint.
        /// </summary>
        private int _iItemNum;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Echoes the item id and count at tags 2 and 3, shifted by one from the request, and adds
    /// iBuyCount at tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AnabasisStore_Buy_Response")]
    public class Zone_AnabasisStore_Buy_Response : global::ProtoBuf.IExtensible
    {
        public Zone_AnabasisStore_Buy_Response() {}
        
        /// <summary>
        /// Tag 1, omitted when 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Tag 2 here, tag 1 in the request.
        /// </summary>
        private int _iItemid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        /// <summary>
        /// Tag 3 here, tag 2 in the request.
        /// </summary>
        private int _iItemNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        /// <summary>
        /// Tag 4, key byte 0x20. Only non-zero values are written.
        /// </summary>
        private int _iBuyCount;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }
        /// <summary>
        /// Unknown-field store for this response. Fields it does not declare are kept and written
        /// back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
