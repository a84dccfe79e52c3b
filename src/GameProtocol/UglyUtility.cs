/*
 * Defines protobuf-net message contracts for shop refresh, red-point notices, mail creation,
 * listing, fetching, status and revocation, PVP cooldown clearing and cross-server PVE resets. The
 * classes hold no logic, only attributed fields. The serializer reads the ProtoMember tag numbers
 * to map each property to a wire field, and reads DefaultValue to decide which values it can leave
 * out. OneMailInfo is nested inside Zone_GMCreateMail_Request and Zone_AllRoleMail_Request, and
 * OneMailTable inside Zone_FetchMailTable_Response. Each class keeps its own lazily created
 * extension store, so fields with undeclared tags survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol {
    /// <summary>
    /// 神秘商店刷新
    /// </summary>
    [ProtoContract(Name = @"Zone_UpdateBlackMarket_Notify")]
    [Serializable]
    public class Zone_UpdateBlackMarket_Notify : IExtensible {
        /// <summary>
        /// The serializer builds instances through this empty parameterless constructor. The field
        /// initializers below therefore supply the values that any field absent from the incoming
        /// bytes will have.
        /// </summary>
        public Zone_UpdateBlackMarket_Notify() {
        }

        /// <summary>
        /// Tag 1 is written as a plain varint with key byte 0x08, from (1 &lt;&lt; 3) | 0. A value
        /// equal to the declared default of 0 is left out entirely, so a receiver cannot tell an
        /// explicit 0 from a field that was never set.
        /// </summary>
        private int _iTrigType = default(int);
        /// <summary>
        /// TwosComplement is the ordinary varint encoding, not ZigZag. Small positive values are
        /// short, so 5 takes one byte and 300 takes two (0xAC 0x02). Any negative value, even -1,
        /// takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iTrigType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTrigType {
            get { return _iTrigType; }
            set {
                _iTrigType = value;
            }
        }

        /// <summary>
        /// This nested message starts as null, and a null reference is not written. If the sender
        /// left it unset, the receiver sees null and must check for it before reading shop data.
        /// When present, it is written length-delimited under key 0x12, from (2 &lt;&lt; 3) | 2.
        /// </summary>
        private MYSTERIOUS_SHOP _stBlackMarketShop;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stBlackMarketShop", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MYSTERIOUS_SHOP stBlackMarketShop {
            get { return _stBlackMarketShop; }
            set {
                _stBlackMarketShop = value;
            }
        }

        /// <summary>
        /// This field holds any fields read from the wire whose tags this class does not declare.
        /// Because they are kept, a newer sender's extra fields pass through an older reader
        /// unchanged when the message is re-serialized. It stays null until something asks for it.
        /// </summary>
        IExtension extensionObject;
        /// <summary>
        /// The interface is implemented explicitly, so this method is reachable only through an
        /// IExtensible reference. With createIfMissing true, the helper allocates the store on
        /// first use and assigns it back through the ref. With false, it returns whatever is
        /// stored, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// 红点提示 
    /// </summary>
    [ProtoContract(Name = @"Zone_RedPoint_Notify")]
    [Serializable]
    public class Zone_RedPoint_Notify : IExtensible {
        public Zone_RedPoint_Notify() {
        }

        /// <summary>
        /// Worked example: with iRedPointType = 3 and iShowAmt = 0, the body serializes to the two
        /// bytes 08 03. Tag 2 is omitted because 0 equals its DefaultValue, and on read iShowAmt
        /// comes back as 0 from its initializer.
        /// </summary>
        private int _iRedPointType = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRedPointType", DataFormat = DataFormat.TwosComplement)]
        public int iRedPointType {
            get { return _iRedPointType; }
            set {
                _iRedPointType = value;
            }
        }

        /// <summary>
        /// The default of 0 is indistinguishable on the wire from "not sent". Any meaning the
        /// receiver gives to zero here has to hold in both cases.
        /// </summary>
        private int _iShowAmt = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iShowAmt", DataFormat = DataFormat.TwosComplement)]
        public int iShowAmt {
            get { return _iShowAmt; }
            set {
                _iShowAmt = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"OneMailInfo")]
    [Serializable]
    public class OneMailInfo : IExtensible {
        public OneMailInfo() {
        }

        /// <summary>
        /// The identifier is a signed int encoded as a varint. Negative identifiers would cost ten
        /// bytes each, as described above.
        /// </summary>
        private int _iMailId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMailId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMailId {
            get { return _iMailId; }
            set {
                _iMailId = value;
            }
        }

        /// <summary>
        /// The field starts as string.Empty to match DefaultValue(""), so an empty title is not
        /// written and an absent one reads back as "" rather than null. If a caller assigns null,
        /// nothing is written for tag 2 either, and the receiver still gets "".
        /// </summary>
        private string _strTitle = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strTitle", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strTitle {
            get { return _strTitle; }
            set {
                _strTitle = value;
            }
        }
        /// <summary>
        /// This follows the same empty-string default as strTitle, under tag 3 and
        /// length-delimited.
        /// </summary>
        private string _strContext = string.Empty;
        [DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strContext", DataFormat = DataFormat.Default)]
        public string strContext {
            get { return _strContext; }
            set {
                _strContext = value;
            }
        }
        /// <summary>
        /// The time is carried as a 32-bit signed int. The range is therefore limited to int, and
        /// the code applies no unit or conversion here.
        /// </summary>
        private int _iSendTime = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iSendTime", DataFormat = DataFormat.TwosComplement)]
        public int iSendTime {
            get { return _iSendTime; }
            set {
                _iSendTime = value;
            }
        }
        /// <summary>
        /// This list is readonly with a getter only. It is never null, and callers fill it with Add
        /// instead of replacing it. On read, the serializer appends each element to this existing
        /// list. Packing is not requested, so each element gets its own key 0x28, from (5 &lt;&lt;
        /// 3) | 0. For example, [7, 9] becomes 28 07 28 09. An empty list writes nothing.
        /// </summary>
        private readonly List<int> _iRoleid = new List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"iRoleid", DataFormat = DataFormat.TwosComplement)]
        public List<int> iRoleid {
            get { return _iRoleid; }
        }
        /// <summary>
        /// The attachment follows the same null-means-absent rule as other nested messages. It is
        /// written under tag 6 only when non-null.
        /// </summary>
        private MailAttachment _stAttachment;
        [DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stAttachment", DataFormat = DataFormat.Default)]
        public MailAttachment stAttachment {
            get { return _stAttachment; }
            set {
                _stAttachment = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_AddNewMail_Request")]
    [Serializable]
    public class Zone_AddNewMail_Request : IExtensible {
        public Zone_AddNewMail_Request() {
        }

        /// <summary>
        /// This uses the same default-0 omission as the other int fields. An id of 0 is never
        /// written.
        /// </summary>
        private int _id = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id {
            get { return _id; }
            set {
                _id = value;
            }
        }
        /// <summary>
        /// The mail body is sent as raw bytes under tag 2, with no structure checked by this class.
        /// A null array is not written and reads back as null. Interpreting the bytes is left to
        /// whoever produces and consumes them.
        /// </summary>
        private byte[] _stMail;
        [DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stMail", DataFormat = DataFormat.Default)]
        public byte[] stMail {
            get { return _stMail; }
            set {
                _stMail = value;
            }
        }
        private int _iSendTime = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iSendTime", DataFormat = DataFormat.TwosComplement)]
        public int iSendTime {
            get { return _iSendTime; }
            set {
                _iSendTime = value;
            }
        }
        /// <summary>
        /// The zone number is another int that is omitted at 0, so zone 0 and "no zone given" look
        /// the same to a receiver.
        /// </summary>
        private int _iZoneID = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iZoneID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iZoneID {
            get { return _iZoneID; }
            set {
                _iZoneID = value;
            }
        }
        /// <summary>
        /// This lowercase name stands as declared. The wire name and tag 5 are what matter for
        /// compatibility, so renaming the C# property alone does not change the encoding.
        /// </summary>
        private int _iglobal = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iglobal", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iglobal {
            get { return _iglobal; }
            set {
                _iglobal = value;
            }
        }
        /// <summary>
        /// Nothing here enforces iMinRole &lt;= iMaxRole or any ordering across the min/max pairs
        /// that follow. Each bound is an independent int, and each is dropped from the wire when it
        /// is 0.
        /// </summary>
        private int _iMinRole = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iMinRole", DataFormat = DataFormat.TwosComplement)]
        public int iMinRole {
            get { return _iMinRole; }
            set {
                _iMinRole = value;
            }
        }
        private int _iMaxRole = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iMaxRole", DataFormat = DataFormat.TwosComplement)]
        public int iMaxRole {
            get { return _iMaxRole; }
            set {
                _iMaxRole = value;
            }
        }
        /// <summary>
        /// This is the same independent-bound pattern as the role range, under tags 8 and 9.
        /// </summary>
        private int _iMinVip = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iMinVip", DataFormat = DataFormat.TwosComplement)]
        public int iMinVip {
            get { return _iMinVip; }
            set {
                _iMinVip = value;
            }
        }
        private int _iMaxVip = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iMaxVip", DataFormat = DataFormat.TwosComplement)]
        public int iMaxVip {
            get { return _iMaxVip; }
            set {
                _iMaxVip = value;
            }
        }
        /// <summary>
        /// The guild value is another optional int that is omitted at 0.
        /// </summary>
        private int _iGuild = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iGuild", DataFormat = DataFormat.TwosComplement)]
        public int iGuild {
            get { return _iGuild; }
            set {
                _iGuild = value;
            }
        }
        /// <summary>
        /// The begin/end pair under tags 11 and 12 is not validated against each other. A zero end
        /// is simply not sent.
        /// </summary>
        private int _iLoginBegin = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iLoginBegin", DataFormat = DataFormat.TwosComplement)]
        public int iLoginBegin {
            get { return _iLoginBegin; }
            set {
                _iLoginBegin = value;
            }
        }
        private int _iLoginEnd = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"iLoginEnd", DataFormat = DataFormat.TwosComplement)]
        public int iLoginEnd {
            get { return _iLoginEnd; }
            set {
                _iLoginEnd = value;
            }
        }

        /// <summary>
        /// The extension store works as in the other contracts. Unknown tags above 12 would be
        /// preserved here.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_GMCreateMail_Request")]
    [Serializable]
    public class Zone_GMCreateMail_Request : IExtensible {
        public Zone_GMCreateMail_Request() {
        }

        /// <summary>
        /// The account string defaults to empty and is omitted when empty or null.
        /// </summary>
        private string _strAccount = string.Empty;
        [DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = DataFormat.Default)]
        public string strAccount {
            get { return _strAccount; }
            set {
                _strAccount = value;
            }
        }
        /// <summary>
        /// Unlike Zone_AddNewMail_Request, this message carries the mail as a typed OneMailInfo
        /// under tag 2. The serializer therefore encodes its fields, including the repeated iRoleid
        /// list, as a nested length-delimited message.
        /// </summary>
        private OneMailInfo _stMail;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stMail", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OneMailInfo stMail {
            get { return _stMail; }
            set {
                _stMail = value;
            }
        }
        /// <summary>
        /// A result code carried on a request type. It follows the usual rule that 0 is omitted.
        /// </summary>
        private int _iReturn = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iReturn", DataFormat = DataFormat.TwosComplement)]
        public int iReturn {
            get { return _iReturn; }
            set {
                _iReturn = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_ClearPVPCD_Request")]
    [Serializable]
    public class Zone_ClearPVPCD_Request : IExtensible {
        /// <summary>
        /// The class declares no fields, so a fresh instance serializes to zero bytes. Any unknown
        /// fields read into it are still kept in the extension store below.
        /// </summary>
        public Zone_ClearPVPCD_Request() {
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"Zone_ClearPVPCD_Response")]
    [Serializable]
    public class Zone_ClearPVPCD_Response : IExtensible {
        public Zone_ClearPVPCD_Response() {
        }

        /// <summary>
        /// A result of 0 is never written. A response carrying no bytes at all therefore
        /// deserializes to iResult = 0.
        /// </summary>
        private int _iResult = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult {
            get { return _iResult; }
            set {
                _iResult = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// [Reply]拉取邮件列表请求
    /// </summary>
    [ProtoContract(Name = @"Zone_FetchMailTable_Request")]
    [Serializable]
    public class Zone_FetchMailTable_Request : IExtensible {
        public Zone_FetchMailTable_Request() {
        }

        /// <summary>
        /// This request carries only the zone, under tag 1. An empty body means zone 0.
        /// </summary>
        private int _iZoneID = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iZoneID", DataFormat = DataFormat.TwosComplement)]
        public int iZoneID {
            get { return _iZoneID; }
            set {
                _iZoneID = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"OneMailTable")]
    [Serializable]
    public class OneMailTable : IExtensible {
        public OneMailTable() {
        }

        /// <summary>
        /// Each table entry is a small nested message of two optional ints. Entries with both
        /// values at 0 serialize to an empty nested message, still preceded by its key and a zero
        /// length byte in the parent list.
        /// </summary>
        private int _iMailId = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMailId", DataFormat = DataFormat.TwosComplement)]
        public int iMailId {
            get { return _iMailId; }
            set {
                _iMailId = value;
            }
        }
        private int _iSendTime = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iSendTime", DataFormat = DataFormat.TwosComplement)]
        public int iSendTime {
            get { return _iSendTime; }
            set {
                _iSendTime = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    /// <summary>
    /// [Reply]拉取邮件列表回应
    /// </summary>
    [ProtoContract(Name = @"Zone_FetchMailTable_Response")]
    [Serializable]
    public class Zone_FetchMailTable_Response : IExtensible {
        public Zone_FetchMailTable_Response() {
        }

        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set {
                _iResult = value;
            }
        }
        /// <summary>
        /// This is a repeated nested message. Each element is written separately as key 0x12, a
        /// length, then the element's bytes. The list is readonly and never null, and deserializing
        /// into an already populated instance appends rather than replaces.
        /// </summary>
        private readonly List<OneMailTable> _stMailList = new List<OneMailTable>();
        [global::ProtoBuf.ProtoMember(2, Name = @"stMailList", DataFormat = DataFormat.Default)]
        public List<OneMailTable> stMailList {
            get { return _stMailList; }
        }

        /// <summary>
        /// Tag 3 here sits after the list. Tag numbers, not declaration order, fix the wire layout.
        /// </summary>
        private int _iZoneID = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iZoneID", DataFormat = DataFormat.TwosComplement)]
        public int iZoneID {
            get { return _iZoneID; }
            set {
                _iZoneID = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_FetchOneMail_Request")]
    [Serializable]
    public class Zone_FetchOneMail_Request : IExtensible {
        public Zone_FetchOneMail_Request() {
        }

        /// <summary>
        /// Both fields are optional varints. A request for mail id 0 in zone 0 serializes to
        /// nothing.
        /// </summary>
        private int _iMailId = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMailId", DataFormat = DataFormat.TwosComplement)]
        public int iMailId {
            get { return _iMailId; }
            set {
                _iMailId = value;
            }
        }
        private int _iZoneID = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iZoneID", DataFormat = DataFormat.TwosComplement)]
        public int iZoneID {
            get { return _iZoneID; }
            set {
                _iZoneID = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [ProtoContract(Name = @"Zone_FetchOneMail_Response")]
    [Serializable]
    public class Zone_FetchOneMail_Response : IExtensible {
        public Zone_FetchOneMail_Response() {
        }

        /// <summary>
        /// Here the raw mail bytes sit under tag 1, while Zone_AddNewMail_Request uses tag 2 for
        /// its own stMail. Copying between the two types must go property by property, not by tag.
        /// </summary>
        private byte[] _stMail;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stMail", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] stMail {
            get { return _stMail; }
            set {
                _stMail = value;
            }
        }
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set {
                _iResult = value;
            }
        }
        /// <summary>
        /// The filter fields use tags 3 to 9 here, but 6 to 12 in Zone_AddNewMail_Request.
        /// Same-named members of different messages do not share tag numbers, so their byte layouts
        /// differ.
        /// </summary>
        private int _iMinRole = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iMinRole", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMinRole {
            get { return _iMinRole; }
            set {
                _iMinRole = value;
            }
        }
        private int _iMaxRole = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iMaxRole", DataFormat = DataFormat.TwosComplement)]
        public int iMaxRole {
            get { return _iMaxRole; }
            set {
                _iMaxRole = value;
            }
        }
        private int _iMinVip = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iMinVip", DataFormat = DataFormat.TwosComplement)]
        public int iMinVip {
            get { return _iMinVip; }
            set {
                _iMinVip = value;
            }
        }
        private int _iMaxVip = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iMaxVip", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMaxVip {
            get { return _iMaxVip; }
            set {
                _iMaxVip = value;
            }
        }
        private int _iGuild = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iGuild", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuild {
            get { return _iGuild; }
            set {
                _iGuild = value;
            }
        }
        private int _iLoginBegin = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iLoginBegin", DataFormat = DataFormat.TwosComplement)]
        public int iLoginBegin {
            get { return _iLoginBegin; }
            set {
                _iLoginBegin = value;
            }
        }
        private int _iLoginEnd = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iLoginEnd", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iLoginEnd {
            get { return _iLoginEnd; }
            set {
                _iLoginEnd = value;
            }
        }
        /// <summary>
        /// The zone and iglobal come last here, under tags 10 and 11, which is the reverse of their
        /// placement in Zone_AddNewMail_Request.
        /// </summary>
        private int _iZoneID = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iZoneID", DataFormat = DataFormat.TwosComplement)]
        public int iZoneID {
            get { return _iZoneID; }
            set {
                _iZoneID = value;
            }
        }
        private int _iglobal = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"iglobal", DataFormat = DataFormat.TwosComplement)]
        public int iglobal {
            get { return _iglobal; }
            set {
                _iglobal = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_UpdateMailStatu_Request")]
    [Serializable]
    public class Zone_UpdateMailStatu_Request : IExtensible {
        public Zone_UpdateMailStatu_Request() {
        }

        /// <summary>
        /// This is a single optional mail id. The serializer sends no status value with it, so the
        /// message carries only the id.
        /// </summary>
        private int _iMailId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMailId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMailId {
            get { return _iMailId; }
            set {
                _iMailId = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_RevokeMail_Request")]
    [Serializable]
    public class Zone_RevokeMail_Request : IExtensible {
        public Zone_RevokeMail_Request() {
        }

        /// <summary>
        /// The account string is declared first but uses tag 2. The serializer orders output by tag
        /// number, so iMailed (tag 1) is written first.
        /// </summary>
        private string _strAccount = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strAccount", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string strAccount {
            get { return _strAccount; }
            set {
                _strAccount = value;
            }
        }
        /// <summary>
        /// This member name stands as declared and uses tag 1. It is omitted when 0, like the other
        /// ints.
        /// </summary>
        private int _iMailed = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMailed", DataFormat = DataFormat.TwosComplement)]
        public int iMailed {
            get { return _iMailed; }
            set {
                _iMailed = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_PveCrossReset_Notify")]
    [Serializable]
    public class Zone_PveCrossReset_Notify : IExtensible {
        public Zone_PveCrossReset_Notify() {
        }

        /// <summary>
        /// This nested group info is null by default and not written when null. A receiver handling
        /// a reset must allow stGrpInfo to be absent.
        /// </summary>
        private CrossGrpInfo _stGrpInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stGrpInfo", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CrossGrpInfo stGrpInfo {
            get { return _stGrpInfo; }
            set {
                _stGrpInfo = value;
            }
        }

        /// <summary>
        /// The three sweep counters under tags 2 to 4 are independent ints with no relation checked
        /// between them. Each counter at 0 is left off the wire.
        /// </summary>
        private int _iFreeSweepTimes = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iFreeSweepTimes", DataFormat = DataFormat.TwosComplement)]
        public int iFreeSweepTimes {
            get { return _iFreeSweepTimes; }
            set {
                _iFreeSweepTimes = value;
            }
        }

        private int _iAddSweepTimes = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iAddSweepTimes", DataFormat = DataFormat.TwosComplement)]
        public int iAddSweepTimes {
            get { return _iAddSweepTimes; }
            set {
                _iAddSweepTimes = value;
            }
        }

        private int _iBuySweepTimes = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iBuySweepTimes", DataFormat = DataFormat.TwosComplement)]
        public int iBuySweepTimes {
            get { return _iBuySweepTimes; }
            set {
                _iBuySweepTimes = value;
            }
        }

        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_ClearFunBuyRecord_Notify")]
    [Serializable]
    public class Zone_ClearFunBuyRecord_Notify : IExtensible {
        /// <summary>
        /// This notify has no declared fields. Sending it carries only its message identity, and
        /// the body itself is empty unless extension fields were attached.
        /// </summary>
        public Zone_ClearFunBuyRecord_Notify() {
        }


        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
    [ProtoContract(Name = @"Zone_AllRoleMail_Request")]
    [Serializable]
    public class Zone_AllRoleMail_Request : IExtensible {
        public Zone_AllRoleMail_Request() {
        }

        private string _strAccount = string.Empty;
        [DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = DataFormat.Default)]
        public string strAccount {
            get { return _strAccount; }
            set {
                _strAccount = value;
            }
        }
        /// <summary>
        /// This has the same type and tag as Zone_GMCreateMail_Request's stMail, but a different
        /// property and wire name. The field number, not the name, decides binary compatibility.
        /// </summary>
        private OneMailInfo _stOneMail;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stOneMail", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public OneMailInfo stOneMail {
            get { return _stOneMail; }
            set {
                _stOneMail = value;
            }
        }
        /// <summary>
        /// These are the role, vip, guild and login bounds again, under tags 3 to 9, the same
        /// numbering as in Zone_FetchOneMail_Response. None is range-checked, and each is dropped
        /// when 0.
        /// </summary>
        private int _iMinRole = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iMinRole", DataFormat = DataFormat.TwosComplement)]
        public int iMinRole {
            get { return _iMinRole; }
            set {
                _iMinRole = value;
            }
        }
        private int _iMaxRole = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iMaxRole", DataFormat = DataFormat.TwosComplement)]
        public int iMaxRole {
            get { return _iMaxRole; }
            set {
                _iMaxRole = value;
            }
        }
        private int _iMinVip = default(int);
        [DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iMinVip", DataFormat = DataFormat.TwosComplement)]
        public int iMinVip {
            get { return _iMinVip; }
            set {
                _iMinVip = value;
            }
        }
        private int _iMaxVip = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iMaxVip", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iMaxVip {
            get { return _iMaxVip; }
            set {
                _iMaxVip = value;
            }
        }
        private int _iGuild = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iGuild", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGuild {
            get { return _iGuild; }
            set {
                _iGuild = value;
            }
        }
        private int _iLoginBegin = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iLoginBegin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iLoginBegin {
            get { return _iLoginBegin; }
            set {
                _iLoginBegin = value;
            }
        }
        private int _iLoginEnd = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iLoginEnd", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iLoginEnd {
            get { return _iLoginEnd; }
            set {
                _iLoginEnd = value;
            }
        }

        /// <summary>
        /// The extension store follows the shared pattern. Fields beyond tag 9 from another sender
        /// survive a round trip through this class.
        /// </summary>
        IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
