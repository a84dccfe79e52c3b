/*
 * Defines protobuf-net message contracts that are plain property bags with no logic of their own.
 * A caller fills the properties, protobuf-net writes each member that differs from its declared
 * default under its ProtoMember number, and the peer reads those numbers back into a fresh
 * instance. Most classes pair a request with a response; mail messages are keyed by iUin and iRole
 * or by iZoneID. A rank notify and two list containers follow them. Wire compatibility depends on
 * field numbers and data formats, not on property names or their order in code. Every class keeps
 * an extension object, so fields it does not declare survive a read and a rewrite.
 */
namespace GameProtocol
{

    #region Messages
    /// <summary>
    /// The ProtoContract Name is the message name protobuf-net uses for schemas. Only field numbers
    /// reach the wire, so renaming the C# class does not change its bytes. Serializable also lets
    /// the standard .NET serializers handle instances.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_CheckNewMailList_Request")]
    public class MailDB_CheckNewMailList_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor to create an instance before filling
        /// its members. Removing it breaks deserialization.
        /// </summary>
        public MailDB_CheckNewMailList_Request() {}
        
        /// <summary>
        /// The backing field starts at 0, which matches its DefaultValue. Because the member is
        /// optional, a 0 is never written and an absent field reads back as 0, so zero and absent
        /// look the same to the receiver.
        /// </summary>
        private int _iUin;
        /// <summary>
        /// TwosComplement writes a plain varint after the tag. For example, 300 becomes the two
        /// bytes 0xAC 0x02, while a negative value such as -1 is sign-extended to 64 bits and takes
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        /// <summary>
        /// iRole is identified by field number 2, not by where it sits in the class. Swapping the
        /// numbers of iUin and iRole would silently swap the values a peer reads.
        /// </summary>
        private int _iRole;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRole
        {
            get { return _iRole; }
            set { _iRole = value; }
        }
        /// <summary>
        /// Holds wire fields this class does not declare. protobuf-net stores them here on read and
        /// writes them back on serialize, so a peer's extra fields pass through unchanged.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation. Extensible.GetExtensionObject creates the store
        /// only when createIfMissing is true, so a message with no unknown fields keeps it null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response keeps iUin and iRole at numbers 1 and 2, as in its request, and adds the mail
    /// list as field 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_CheckNewMailList_Response")]
    public class MailDB_CheckNewMailList_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_CheckNewMailList_Response() {}
        
        private int _iUin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        private int _iRole;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRole
        {
            get { return _iRole; }
            set { _iRole = value; }
        }
        /// <summary>
        /// The list is readonly and created with the instance. protobuf-net adds decoded items to
        /// it rather than assigning a new list, so deserializing into an already filled instance
        /// appends instead of replacing. An empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.OneMail> _stMailList = new global::System.Collections.Generic.List<GameProtocol.OneMail>();
        /// <summary>
        /// This repeated field is not packed. Each OneMail is written as its own length-prefixed
        /// entry under tag 3, in list order, and read back in that order. For example, three mails
        /// produce three separate tag-3 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneMail> stMailList
        {
            // Getter only: callers add to or clear the returned list but cannot replace it.
            get { return _stMailList; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with four optional ints. iNormalLiveTime and iAttachLiveTime travel as fields 3 and
    /// 4, and a 0 in either is left off the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_FetchMailNum_Request")]
    public class MailDB_FetchMailNum_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_FetchMailNum_Request() {}
        
        private int _iUin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        private int _iRole;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRole
        {
            get { return _iRole; }
            set { _iRole = value; }
        }
        /// <summary>
        /// The class does no range check, so any int, including a negative one, is accepted and
        /// sent. Negatives cost ten bytes under this format.
        /// </summary>
        private int _iNormalLiveTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iNormalLiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNormalLiveTime
        {
            get { return _iNormalLiveTime; }
            set { _iNormalLiveTime = value; }
        }
        /// <summary>
        /// Encoded the same way as iNormalLiveTime, but as field 4.
        /// </summary>
        private int _iAttachLiveTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iAttachLiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttachLiveTime
        {
            get { return _iAttachLiveTime; }
            set { _iAttachLiveTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// In this response iResult takes field 1, so iUin and iRole move to 2 and 3, unlike the
    /// request where they are 1 and 2. Code that inspects raw bytes must not reuse the request's
    /// numbering.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_FetchMailNum_Response")]
    public class MailDB_FetchMailNum_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_FetchMailNum_Response() {}
        
        /// <summary>
        /// A result of 0 is omitted on send and read back as 0. The other values it may take are
        /// not defined here.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iUin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        private int _iRole;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRole
        {
            get { return _iRole; }
            set { _iRole = value; }
        }
        /// <summary>
        /// iMailNum is field 4. A count of 0 is not written and reads back as 0.
        /// </summary>
        private int _iMailNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMailNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailNum
        {
            get { return _iMailNum; }
            set { _iMailNum = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a nested OneMail at field 1 plus three scalar ints at fields 2 to 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_CreateNewMail_Request")]
    public class MailDB_CreateNewMail_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_CreateNewMail_Request() {}
        
        /// <summary>
        /// Starts null and its DefaultValue is null, so a request without a mail sends no field 1
        /// and the reader gets null. Code that uses stMail must check it first.
        /// </summary>
        private GameProtocol.OneMail _stMail = null;
        /// <summary>
        /// With the default data format, a message-typed member is written as a length-prefixed
        /// sub-message under field 1. The field numbers inside it belong to OneMail.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GameProtocol.OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private int _iNormalLiveTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNormalLiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNormalLiveTime
        {
            get { return _iNormalLiveTime; }
            set { _iNormalLiveTime = value; }
        }
        private int _iAttachLiveTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAttachLiveTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttachLiveTime
        {
            get { return _iAttachLiveTime; }
            set { _iAttachLiveTime = value; }
        }
        /// <summary>
        /// iMaxMailNum is field 4 and is encoded like the other ints. This class does not compare
        /// it with anything.
        /// </summary>
        private int _iMaxMailNum;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMaxMailNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMaxMailNum
        {
            get { return _iMaxMailNum; }
            set { _iMaxMailNum = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response returns iResult as field 1 and the mail as field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_CreateNewMail_Response")]
    public class MailDB_CreateNewMail_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_CreateNewMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// This may be null when the sender left it unset, because null is not written and an
        /// absent field reads as null.
        /// </summary>
        private GameProtocol.OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GameProtocol.OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// iUpdateType and iUpdateParam are plain ints at fields 1 and 2, and the mail is at field 3.
    /// The class places no limit on which type values are allowed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_UpdateMail_Request")]
    public class MailDB_UpdateMail_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_UpdateMail_Request() {}
        
        /// <summary>
        /// Like every optional int here, an update type of 0 is indistinguishable from an unset one
        /// after a round trip.
        /// </summary>
        private int _iUpdateType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUpdateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUpdateType
        {
            get { return _iUpdateType; }
            set { _iUpdateType = value; }
        }
        private int _iUpdateParam;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUpdateParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUpdateParam
        {
            get { return _iUpdateParam; }
            set { _iUpdateParam = value; }
        }
        private GameProtocol.OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GameProtocol.OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response repeats the request's members shifted up by one: iResult takes 1, so
    /// iUpdateType is 2, iUpdateParam is 3 and stMail is 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_UpdateMail_Response")]
    public class MailDB_UpdateMail_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_UpdateMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iUpdateType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUpdateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUpdateType
        {
            get { return _iUpdateType; }
            set { _iUpdateType = value; }
        }
        private int _iUpdateParam;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUpdateParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUpdateParam
        {
            get { return _iUpdateParam; }
            set { _iUpdateParam = value; }
        }
        /// <summary>
        /// Follows the same null rule as the request's stMail: no mail is written when null, and an
        /// absent field field reads back as null.
        /// </summary>
        private GameProtocol.OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GameProtocol.OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This request is keyed by iMailID and iZoneID at fields 1 and 2 rather than by iUin and
    /// iRole.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_GMQueryMail_Request")]
    public class MailDB_GMQueryMail_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_GMQueryMail_Request() {}
        
        private int _iMailID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailID
        {
            get { return _iMailID; }
            set { _iMailID = value; }
        }
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response puts iResult at 1, iZoneID at 2 and the mail list at 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_GMQueryMail_Response")]
    public class MailDB_GMQueryMail_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_GMQueryMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        /// <summary>
        /// Like the other readonly lists, it is filled by appending during a read. Reusing an
        /// instance across reads accumulates mails unless the caller clears the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.OneMail> _stMailList = new global::System.Collections.Generic.List<GameProtocol.OneMail>();
        [global::ProtoBuf.ProtoMember(3, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneMail> stMailList
        {
            get { return _stMailList; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// iZoneID at field 1 and the nested mail at field 2. A null mail leaves field 2 off the wire
    /// entirely.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_InsertNewMailGM_Request")]
    public class MailDB_InsertNewMailGM_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_InsertNewMailGM_Request() {}
        
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private GameProtocol.OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public GameProtocol.OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response has only iResult and iZoneID. No mail comes back in it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_InsertNewMailGM_Response")]
    public class MailDB_InsertNewMailGM_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_InsertNewMailGM_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two optional ints, iZoneID and iRevokeId, at fields 1 and 2. A revoke id of 0 is not
    /// written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_RevokeMail_Request")]
    public class Mail_RevokeMail_Request : global::ProtoBuf.IExtensible
    {
        public Mail_RevokeMail_Request() {}
        
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private int _iRevokeId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRevokeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRevokeId
        {
            get { return _iRevokeId; }
            set { _iRevokeId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three ints at fields 1 to 3. iIndex and iLastHistoryTime are plain varints, so any negative
    /// value takes ten bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rank_GetFightEveryDayAward_Response")]
    public class Rank_GetFightEveryDayAward_Response : global::ProtoBuf.IExtensible
    {
        public Rank_GetFightEveryDayAward_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iIndex
        {
            get { return _iIndex; }
            set { _iIndex = value; }
        }
        private int _iLastHistoryTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLastHistoryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLastHistoryTime
        {
            get { return _iLastHistoryTime; }
            set { _iLastHistoryTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The notify spans eleven fields numbered 1 to 11 with no gaps. It mixes ints, a string, a
    /// list of HeroData messages and two int lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Rank_UpdataPVP_Notify")]
    public class Rank_UpdataPVP_Notify : global::ProtoBuf.IExtensible
    {
        public Rank_UpdataPVP_Notify() {}
        
        private int _iUin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        /// <summary>
        /// Starts equal to its declared DefaultValue, so an unchanged name is not written. A reader
        /// that sees no field 2 keeps the same default.
        /// </summary>
        private string _strName = "";
        /// <summary>
        /// Strings go on the wire as UTF-8 bytes after a length prefix, so the length prefix counts
        /// encoded bytes, not characters.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        private int _iFightValue;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iFightValue
        {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }
        private int _iRoleLv;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleLv
        {
            get { return _iRoleLv; }
            set { _iRoleLv = value; }
        }
        /// <summary>
        /// Repeated message field 5. Each HeroData is a separate length-prefixed entry, and items
        /// are appended to this readonly list on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.HeroData> _stHeroInfo = new global::System.Collections.Generic.List<GameProtocol.HeroData>();
        [global::ProtoBuf.ProtoMember(5, Name=@"stHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.HeroData> stHeroInfo
        {
            get { return _stHeroInfo; }
        }
  
        /// <summary>
        /// Repeated int field 6, not packed. Each ID carries its own tag, so three IDs cost three
        /// tags plus three varints.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iPartnerID = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name=@"iPartnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iPartnerID
        {
            get { return _iPartnerID; }
        }
  
        /// <summary>
        /// iRoleid is field 7 and is a separate member from iUin at field 1. Nothing here links the
        /// two values.
        /// </summary>
        private int _iRoleid;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        private int _iPicid;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iPicid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iPicid
        {
            get { return _iPicid; }
            set { _iPicid = value; }
        }
        /// <summary>
        /// Repeated int field 9 with the same unpacked encoding, and order is preserved. Nothing
        /// ties its length to iPartnerID or stHeroInfo, so a receiver that pairs entries across
        /// lists must check the counts itself.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _HeroForm = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name=@"HeroForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> HeroForm
        {
            get { return _HeroForm; }
        }
  
        /// <summary>
        /// iTalian is field 10 and uses the same optional int rule: 0 is omitted.
        /// </summary>
        private int _iTalian;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iTalian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iTalian
        {
            get { return _iTalian; }
            set { _iTalian = value; }
        }
        /// <summary>
        /// iVipLv is field 11, the highest number in this message. A new member needs a number not
        /// yet used here.
        /// </summary>
        private int _iVipLv;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iVipLv
        {
            get { return _iVipLv; }
            set { _iVipLv = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single list of PvpHistoryInfo in one message, so the whole list can be written and
    /// read as a single serialized value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SqlPvpHistoryInfo")]
    public class SqlPvpHistoryInfo : global::ProtoBuf.IExtensible
    {
        public SqlPvpHistoryInfo() {}
        
        /// <summary>
        /// An empty history writes no bytes at all, and reading an empty buffer yields an instance
        /// with an empty list, never a null one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.PvpHistoryInfo> _stHistory = new global::System.Collections.Generic.List<GameProtocol.PvpHistoryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.PvpHistoryInfo> stHistory
        {
            get { return _stHistory; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Bundles three independent lists at fields 1 to 3. Nothing enforces matching lengths between
    /// them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SqlPvpHerosInfo")]
    public class SqlPvpHerosInfo : global::ProtoBuf.IExtensible
    {
        public SqlPvpHerosInfo() {}
        
        private readonly global::System.Collections.Generic.List<GameProtocol.HeroData> _stHeros = new global::System.Collections.Generic.List<GameProtocol.HeroData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stHeros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.HeroData> stHeros
        {
            get { return _stHeros; }
        }
  
        /// <summary>
        /// Repeated int field 2, written one tagged varint per element. Existing items remain if an
        /// instance is deserialized into twice.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iPartner = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"iPartner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iPartner
        {
            get { return _iPartner; }
        }
  
        /// <summary>
        /// Heroform is field 3. Its spelling differs from HeroForm in the notify, but only the
        /// number 3 matters on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _Heroform = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name=@"Heroform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> Heroform
        {
            get { return _Heroform; }
        }
  
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Six optional ints at fields 1 to 6, each omitted when 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RankDB_UpdateRank_Request")]
    public class RankDB_UpdateRank_Request : global::ProtoBuf.IExtensible
    {
        public RankDB_UpdateRank_Request() {}
        
        private int _iUin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private int _iLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }
        /// <summary>
        /// iMaxCrossId and iCrossStar at fields 4 and 5 are encoded like the other ints, with no
        /// range checks here.
        /// </summary>
        private int _iMaxCrossId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMaxCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMaxCrossId
        {
            get { return _iMaxCrossId; }
            set { _iMaxCrossId = value; }
        }
        private int _iCrossStar;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCrossStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iCrossStar
        {
            get { return _iCrossStar; }
            set { _iCrossStar = value; }
        }
        /// <summary>
        /// iFightValue is field 6 here but field 3 in Rank_UpdataPVP_Notify. Shared names across
        /// messages do not imply shared field numbers.
        /// </summary>
        private int _iFightValue;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iFightValue
        {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
}
