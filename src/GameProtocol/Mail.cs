/*
 * Defines the protobuf-net message contracts for a mail feature. OneMail is the shared mail
 * record, and the other classes are request and response pairs for listing, creating, sending,
 * deleting, updating and claiming attachments, plus a MailDB_ set for list and single-mail
 * fetches. No logic runs here: a caller fills an object, ProtoBuf.Serializer writes it, and the
 * receiver rebuilds it from the field numbers in the ProtoMember attributes. OneMail travels
 * inside most pairs, either alone in stMail or in a stMailList. Every class keeps an extension
 * object, so fields its contract does not declare survive a read and re-write.
 */
namespace GameProtocol
{
    /// <summary>
    /// The mail record that most messages below carry. Its 21 members use tags 1 to 21. The wire
    /// stores the tag, not the property name or declaration order, so a tag must not be reused or
    /// renumbered once peers exchange these bytes. New members with fresh tags keep older readers
    /// working, because those readers park unknown fields in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneMail")]
    public class OneMail : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Deserialization creates the object through this parameterless constructor before reading
        /// fields. The field initializers, such as the empty strings below, are therefore in place,
        /// and any member absent on the wire keeps them.
        /// </summary>
        public OneMail() {}

        private int _iMailId;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. For example, 300 takes two value bytes
        /// after the one-byte key 0x08 (field 1, wire type 0). A negative value is sign-extended to
        /// 64 bits and takes ten bytes, so negative ids cost far more on the wire than small
        /// positive ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailId
        {
            get { return _iMailId; }
            set { _iMailId = value; }
        }
        private int _iuin;
        /// <summary>
        /// With IsRequired false and a default of 0, protobuf-net omits the member when it equals
        /// 0. A reader therefore cannot tell an explicit 0 from a missing field; both come back as
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iuin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iuin
        {
            get { return _iuin; }
            set { _iuin = value; }
        }
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private int _iMailType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMailType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailType
        {
            get { return _iMailType; }
            set { _iMailType = value; }
        }
        private int _iSendUin;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iSendUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iSendUin
        {
            get { return _iSendUin; }
            set { _iSendUin = value; }
        }
        private int _iSendRoleId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iSendRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iSendRoleId
        {
            get { return _iSendRoleId; }
            set { _iSendRoleId = value; }
        }
        /// <summary>
        /// Starts as "" rather than null, so a mail read without a sender name yields "" and can be
        /// used without a null check. The setter still accepts null, and protobuf-net then writes
        /// nothing for the member, exactly as it does for "".
        /// </summary>
        private string _strSenderName = "";
        /// <summary>
        /// DataFormat.Default on a string writes length-prefixed UTF-8: key 0x3A (field 7, wire
        /// type 2), then a byte count, then the bytes. A 5-character ASCII name costs 7 bytes in
        /// total; characters outside ASCII take two to four bytes each.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strSenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strSenderName
        {
            get { return _strSenderName; }
            set { _strSenderName = value; }
        }
        private int _iRecvUin;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iRecvUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRecvUin
        {
            get { return _iRecvUin; }
            set { _iRecvUin = value; }
        }
        private int _iRecvRoleId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iRecvRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRecvRoleId
        {
            get { return _iRecvRoleId; }
            set { _iRecvRoleId = value; }
        }
        private string _strRecverName = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"strRecverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strRecverName
        {
            get { return _strRecverName; }
            set { _strRecverName = value; }
        }
        private string _strTitle = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"strTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strTitle
        {
            get { return _strTitle; }
            set { _strTitle = value; }
        }
        private string _strContent = "";
        /// <summary>
        /// No length limit is applied here, so content of any size is written in full. Only the
        /// length prefix grows: one byte for up to 127 bytes of text, two bytes up to 16383.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"strContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strContent
        {
            get { return _strContent; }
            set { _strContent = value; }
        }
        private int _iSendDateTime;
        /// <summary>
        /// A 32-bit signed integer with the same encoding as the ids. The contract fixes no unit or
        /// epoch for it, and a value of 0 is omitted like any other int at its default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iSendDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iSendDateTime
        {
            get { return _iSendDateTime; }
            set { _iSendDateTime = value; }
        }
        private int _iReadDateTime;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iReadDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iReadDateTime
        {
            get { return _iReadDateTime; }
            set { _iReadDateTime = value; }
        }
        private int _iReadTag;
        /// <summary>
        /// Tag 15 is the last whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iReadTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iReadTag
        {
            get { return _iReadTag; }
            set { _iReadTag = value; }
        }
        private int _iRecvTag;
        /// <summary>
        /// From tag 16 on, the key needs two bytes. (16 &lt;&lt; 3) | 0 = 128, which encodes as the
        /// varint 0x80 0x01, so each member here and after costs one byte more than those with tags
        /// 1 to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iRecvTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRecvTag
        {
            get { return _iRecvTag; }
            set { _iRecvTag = value; }
        }
        private int _iAttachMentTag;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iAttachMentTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttachMentTag
        {
            get { return _iAttachMentTag; }
            set { _iAttachMentTag = value; }
        }
        private int _iAttachMentNum;
        /// <summary>
        /// The count is a separate member. Nothing in these classes derives it from
        /// stMailAttachment, so whoever fills a mail sets both.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"iAttachMentNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttachMentNum
        {
            get { return _iAttachMentNum; }
            set { _iAttachMentNum = value; }
        }
        /// <summary>
        /// Null by default, and protobuf-net writes nothing for a null member. After a read the
        /// property stays null unless field 19 was present, so readers check for null before using
        /// it.
        /// </summary>
        private MailAttachment _stMailAttachment = null;
        /// <summary>
        /// A class-typed member with DataFormat.Default is written as a nested, length-prefixed
        /// message. Its key is (19 &lt;&lt; 3) | 2 = 154, which takes two varint bytes, followed by
        /// the inner length and the inner bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"stMailAttachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MailAttachment stMailAttachment
        {
            get { return _stMailAttachment; }
            set { _stMailAttachment = value; }
        }
        private int _iDeleteTag;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"iDeleteTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iDeleteTag
        {
            get { return _iDeleteTag; }
            set { _iDeleteTag = value; }
        }
        private int _iMark;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"iMark", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMark
        {
            get { return _iMark; }
            set { _iMark = value; }
        }
        /// <summary>
        /// Holds any fields read from the wire whose tags this class does not declare, and stays
        /// unallocated until needed. protobuf-net writes these fields back on serialization, so
        /// re-sending a mail that was read does not drop members known only to newer peers.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation called by protobuf-net.
        /// Extensible.GetExtensionObject creates the store on first need when createIfMissing is
        /// true, and otherwise can return null. As a result, messages with no unknown fields never
        /// allocate one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only the two ints naming whose mail list is wanted. With both at 0, the serialized
    /// message is zero bytes long, because each field is omitted at its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_FetchMailList_Request")]
    public class Mail_FetchMailList_Request : global::ProtoBuf.IExtensible
    {
        public Mail_FetchMailList_Request() {}
        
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Echoes iUin and iRole under tags 1 and 2 and returns the mails under tag 3. This layout
    /// matches Mail_FetchNewMailList_Response tag for tag, so the bytes of one parse as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_FetchMailList_Response")]
    public class Mail_FetchMailList_Response : global::ProtoBuf.IExtensible
    {
        public Mail_FetchMailList_Response() {}
        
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
        /// The list is readonly and exposed only through a getter, so callers add to it rather than
        /// replace it, and protobuf-net fills it by adding to this same instance. Merging bytes
        /// into an object that already holds mails appends to them; it does not clear them first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OneMail> _stMailList = new global::System.Collections.Generic.List<OneMail>();
        /// <summary>
        /// Each OneMail is written as its own tag-3 entry, in list order, and read back in that
        /// order. An empty list writes nothing, so a reader sees an empty result and a missing list
        /// the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneMail> stMailList
        {
            get { return _stMailList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Same shape as Mail_FetchMailList_Request, with iUin at tag 1 and iRole at tag 2. The
    /// contract name is not written to the wire, so the bytes alone do not say which of the two
    /// requests a payload is.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_FetchNewMailList_Request")]
    public class Mail_FetchNewMailList_Request : global::ProtoBuf.IExtensible
    {
        public Mail_FetchNewMailList_Request() {}
        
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_FetchNewMailList_Response")]
    public class Mail_FetchNewMailList_Response : global::ProtoBuf.IExtensible
    {
        public Mail_FetchNewMailList_Response() {}
        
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
        private readonly global::System.Collections.Generic.List<OneMail> _stMailList = new global::System.Collections.Generic.List<OneMail>();
        [global::ProtoBuf.ProtoMember(3, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneMail> stMailList
        {
            get { return _stMailList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps one OneMail under tag 1. If stMail is left null, the message serializes to zero bytes,
    /// and the reader gets stMail as null, not an empty mail.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_CreateNewMail_Request")]
    public class Mail_CreateNewMail_Request : global::ProtoBuf.IExtensible
    {
        public Mail_CreateNewMail_Request() {}
        
        private OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Pairs an int result at tag 1 with a single OneMail at tag 2. stMail stays null after a read
    /// when field 2 is absent, so check it before use whatever iResult holds. An iResult of 0 is
    /// not written at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_CreateNewMail_Response")]
    public class Mail_CreateNewMail_Response : global::ProtoBuf.IExtensible
    {
        public Mail_CreateNewMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Sends a batch: the only member is a list of mails at tag 1. Several mails travel in one
    /// message, each as a separate tag-1 nested entry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_SendMail_Request")]
    public class Mail_SendMail_Request : global::ProtoBuf.IExtensible
    {
        public Mail_SendMail_Request() {}
        
        private readonly global::System.Collections.Generic.List<OneMail> _stMailList = new global::System.Collections.Generic.List<OneMail>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneMail> stMailList
        {
            get { return _stMailList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Puts iResult at tag 1 and the mail list at tag 2, whereas the request keeps its list at tag
    /// 1. Raw bytes of one type therefore do not map their lists onto the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_SendMail_Response")]
    public class Mail_SendMail_Response : global::ProtoBuf.IExtensible
    {
        public Mail_SendMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private readonly global::System.Collections.Generic.List<OneMail> _stMailList = new global::System.Collections.Generic.List<OneMail>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneMail> stMailList
        {
            get { return _stMailList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Names mails to delete by id alone. The list is the only member, so an empty list gives a
    /// zero-byte message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_DeleteMail_Request")]
    public class Mail_DeleteMail_Request : global::ProtoBuf.IExtensible
    {
        public Mail_DeleteMail_Request() {}
        
        private readonly global::System.Collections.Generic.List<int> _stMailIdList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// IsPacked is not set, so every id gets its own key. For example, ids 5, 6 and 7 take six
        /// bytes: key 0x08 and one value byte for each id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stMailIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stMailIdList
        {
            get { return _stMailIdList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A result code at tag 1 and a list of ints at tag 2. Despite the member name, stMailList
    /// holds ints, not OneMail records, and they are written one key and varint per element in list
    /// order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_DeleteMail_Response")]
    public class Mail_DeleteMail_Response : global::ProtoBuf.IExtensible
    {
        public Mail_DeleteMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _stMailList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stMailList
        {
            get { return _stMailList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A single int at tag 1, which gives it the same wire layout as Mail_UpdateMail_Response. An
    /// iResult of 0 serializes either message to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_UpdateMail_Request")]
    public class Mail_UpdateMail_Request : global::ProtoBuf.IExtensible
    {
        public Mail_UpdateMail_Request() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_UpdateMail_Response")]
    public class Mail_UpdateMail_Response : global::ProtoBuf.IExtensible
    {
        public Mail_UpdateMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    /// <summary>
    /// One entry of an attachment claim: a mail id at tag 1, an attachment at tag 2 and an int type
    /// at tag 3. OneMail stores the type at tag 4 and the attachment at tag 19, so an entry is
    /// built by copying properties, not by reusing OneMail bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ApplyMailAttachment")]
    public class ApplyMailAttachment : global::ProtoBuf.IExtensible
    {
        public ApplyMailAttachment() {}
        
        private int _iMailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailId
        {
            get { return _iMailId; }
            set { _iMailId = value; }
        }
        /// <summary>
        /// Null unless set or read. When present it is written as a nested length-prefixed message;
        /// when null it is skipped entirely.
        /// </summary>
        private MailAttachment _stMailAttachMents = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stMailAttachMents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MailAttachment stMailAttachMents
        {
            get { return _stMailAttachMents; }
            set { _stMailAttachMents = value; }
        }
        private int _iMailType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iMailType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailType
        {
            get { return _iMailType; }
            set { _iMailType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    /// <summary>
    /// Claims attachments for several mails in one message. Each ApplyMailAttachment becomes a
    /// tag-1 nested entry, kept in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_ApplyAttachment_Request")]
    public class Mail_ApplyAttachment_Request : global::ProtoBuf.IExtensible
    {
        public Mail_ApplyAttachment_Request() {}
        
        private readonly global::System.Collections.Generic.List<ApplyMailAttachment> _stApplyMailAttachMents = new global::System.Collections.Generic.List<ApplyMailAttachment>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stApplyMailAttachMents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ApplyMailAttachment> stApplyMailAttachMents
        {
            get { return _stApplyMailAttachMents; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A result code at tag 1 and, at tag 2, the mail ids it covers, written one key and varint per
    /// id. An empty iMailIds writes nothing, so a reader cannot tell it from an absent list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Mail_ApplyAttachment_Response")]
    public class Mail_ApplyAttachment_Response : global::ProtoBuf.IExtensible
    {
        public Mail_ApplyAttachment_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _iMailIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"iMailIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iMailIds
        {
            get { return _iMailIds; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A list fetch shaped like Mail_FetchMailList_Request, with an extra int iRecvTag at tag 3. A
    /// reader using the two-field contract gets the same iUin and iRole and moves field 3 into its
    /// extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_FetchMailList_Request")]
    public class MailDB_FetchMailList_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_FetchMailList_Request() {}
        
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
        /// At its default of 0 this field is not written. A request with iRecvTag 0 is then
        /// byte-identical to a Mail_FetchMailList_Request carrying the same iUin and iRole.
        /// </summary>
        private int _iRecvTag;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRecvTag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRecvTag
        {
            get { return _iRecvTag; }
            set { _iRecvTag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// iResult takes tag 1 here, which moves iUin, iRole and the list to tags 2, 3 and 4, one above
    /// their places in Mail_FetchMailList_Response. The two responses therefore cannot be read as
    /// each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_FetchMailList_Response")]
    public class MailDB_FetchMailList_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_FetchMailList_Response() {}
        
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
        /// Filled in place by protobuf-net, like every list in these contracts. Each OneMail is a
        /// tag-4 nested entry, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OneMail> _stMailList = new global::System.Collections.Generic.List<OneMail>();
        [global::ProtoBuf.ProtoMember(4, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneMail> stMailList
        {
            get { return _stMailList; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Asks for one mail by iUin, iRole and iMailId at tags 1 to 3. Each is omitted at 0, so an
    /// all-default request is zero bytes long.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_FetchOneMail_Request")]
    public class MailDB_FetchOneMail_Request : global::ProtoBuf.IExtensible
    {
        public MailDB_FetchOneMail_Request() {}
        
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
        private int _iMailId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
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
    /// Returns one mail under tag 1 and no result code. A missing mail shows up only as stMail
    /// being null after the read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailDB_FetchOneMail_Response")]
    public class MailDB_FetchOneMail_Response : global::ProtoBuf.IExtensible
    {
        public MailDB_FetchOneMail_Response() {}
        
        private OneMail _stMail = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public OneMail stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
