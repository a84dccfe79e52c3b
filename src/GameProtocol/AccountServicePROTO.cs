/*
 * Defines the wire contracts for four account operations, each as a request/response pair:
 * creating a role, listing zones, deleting a role and listing roles. Each class is a plain data
 * holder whose properties are bound to numbered protobuf fields through protobuf-net attributes.
 * The serializer reads and writes these fields by tag number, not by property name. Every response
 * starts with a signed iResult code and echoes identifiers such as uin and a world value back to
 * the caller. Each class also keeps a private extension store, so fields with tags it does not
 * declare survive a read and are written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateRole_Account_Request")]
    public partial class CreateRole_Account_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer builds an empty instance and then assigns only the fields found in the
        /// incoming bytes. Any field missing from the data keeps the initial value declared on its
        /// backing field below.
        /// </summary>
        public CreateRole_Account_Request() {}
        
        /// <summary>
        /// Every property in these contracts is a direct get/set over a private backing field like
        /// this one, with no validation or range check. Any uint value, including 0 and
        /// uint.MaxValue, is stored as given.
        /// </summary>
        private uint _worldID;
        /// <summary>
        /// Tag 1, not the property name, identifies this value in encoded bytes. Renumbering a tag
        /// or reusing it for another field breaks decoding for any peer that still uses the old
        /// numbering. TwosComplement selects plain varint encoding, so a value such as 3 takes one
        /// byte after the one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"worldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint worldID
        {
            get { return _worldID; }
            set { _worldID = value; }
        }
        private uint _uProfession;
        /// <summary>
        /// IsRequired is false and the declared default is zero, so a value of 0 is left out of the
        /// encoded message entirely. The reader then keeps the field's initial 0, which means a
        /// sent 0 and an absent field look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uProfession
        {
            get { return _uProfession; }
            set { _uProfession = value; }
        }
        private uint _uGender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uGender
        {
            get { return _uGender; }
            set { _uGender = value; }
        }
        /// <summary>
        /// This field starts as string.Empty rather than null. A message that omits tag 4 therefore
        /// still yields a non-null string that callers can inspect without a null check.
        /// </summary>
        private string _szNickName = string.Empty;
        /// <summary>
        /// A string equal to the declared default "" is not written. As with the numeric fields, an
        /// empty nickname and a missing one decode identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szNickName
        {
            get { return _szNickName; }
            set { _szNickName = value; }
        }
        private uint _uPlatform;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uPlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uPlatform
        {
            get { return _uPlatform; }
            set { _uPlatform = value; }
        }
        private uint _uin;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        /// <summary>
        /// Strings are written length-delimited as UTF-8. A five-character ASCII value costs one
        /// key byte ((8 &lt;&lt; 3) | 2 = 66), one length byte and five data bytes.
        /// </summary>
        private string _strSession = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strSession", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strSession
        {
            get { return _strSession; }
            set { _strSession = value; }
        }
        private uint _iHeadImgId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iHeadImgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iHeadImgId
        {
            get { return _iHeadImgId; }
            set { _iHeadImgId = value; }
        }
        /// <summary>
        /// This store holds any fields read from the wire whose tags this class does not declare.
        /// It stays null until the serializer first asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The interface is implemented explicitly, so the method is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it. Extensible.GetExtensionObject
        /// creates the store through the ref parameter when createIfMissing is true. Otherwise it
        /// returns whatever the field already holds, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateRole_Account_Response")]
    public partial class CreateRole_Account_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries the outcome of a role creation. The same backing-field and default rules as the
        /// request apply to every member.
        /// </summary>
        public CreateRole_Account_Response() {}
        
        /// <summary>
        /// iResult is signed and varint-encoded in two's complement. A negative code such as -1
        /// therefore occupies ten bytes after its key, while 0 is not written at all and reads back
        /// as 0.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private uint _uGender;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uGender
        {
            get { return _uGender; }
            set { _uGender = value; }
        }
        private string _szNickName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szNickName
        {
            get { return _szNickName; }
            set { _szNickName = value; }
        }
        /// <summary>
        /// The world value sits at tag 4 here but at tag 1 in the request, and its property name
        /// differs too. Tags are scoped to each message, so the two never clash, but code copying
        /// between the classes must map the properties by hand.
        /// </summary>
        private uint _uWorldID;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uWorldID
        {
            get { return _uWorldID; }
            set { _uWorldID = value; }
        }
        private uint _uin;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        private uint _uRoleId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }
        /// <summary>
        /// The serializer writes an empty session key as nothing and reads a missing one back as
        /// "".
        /// </summary>
        private string _strSessionKey = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strSessionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strSessionKey
        {
            get { return _strSessionKey; }
            set { _strSessionKey = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Account_ListZone_Request")]
    public partial class Account_ListZone_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A small request with two varint fields. When both are zero, the encoded message is zero
        /// bytes long.
        /// </summary>
        public Account_ListZone_Request() {}
        
        private uint _worldID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"worldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint worldID
        {
            get { return _worldID; }
            set { _worldID = value; }
        }
        private uint _uISPInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uISPInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uISPInfo
        {
            get { return _uISPInfo; }
            set { _uISPInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Account_ListZone_Response")]
    public partial class Account_ListZone_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Pairs a result code and world value with an embedded zone list.
        /// </summary>
        public Account_ListZone_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private uint _uWorldID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uWorldID
        {
            get { return _uWorldID; }
            set { _uWorldID = value; }
        }
        /// <summary>
        /// The nested ZoneList message starts as null and has a null default. If the sender omits
        /// tag 3, stZoneList stays null, so readers must check it before using it. When it is set,
        /// it is written as a length-delimited embedded message, even if all of that message's own
        /// fields are defaults.
        /// </summary>
        private GameProtocol.ZoneList _stZoneList = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stZoneList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameProtocol.ZoneList stZoneList
        {
            get { return _stZoneList; }
            set { _stZoneList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteRole_Account_Request")]
    public partial class DeleteRole_Account_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Names the role to delete by uin, world and role id. A role id of 0 is not sent and reads
        /// back as 0 on the other side.
        /// </summary>
        public DeleteRole_Account_Request() {}
        
        private uint _uin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        /// <summary>
        /// In this message worldID uses tag 2 while uin holds tag 1, the reverse of
        /// CreateRole_Account_Request's numbering. Each message's tags are independent.
        /// </summary>
        private uint _worldID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"worldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint worldID
        {
            get { return _worldID; }
            set { _worldID = value; }
        }
        private uint _uRoleId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteRole_Account_Response")]
    public partial class DeleteRole_Account_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Returns a result code together with descriptive fields for the role: nickname,
        /// profession, gender, level and role id.
        /// </summary>
        public DeleteRole_Account_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private uint _uin;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        private string _szNickName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string szNickName
        {
            get { return _szNickName; }
            set { _szNickName = value; }
        }
        private uint _uProfession;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"uProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uProfession
        {
            get { return _uProfession; }
            set { _uProfession = value; }
        }
        /// <summary>
        /// This property is named ucGender, while CreateRole_Account_Request and
        /// CreateRole_Account_Response use uGender. C# names are case- and spelling-sensitive, so
        /// generic copy or mapping code that matches by name will skip it. On the wire only tag 5
        /// matters.
        /// </summary>
        private uint _ucGender;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGender
        {
            get { return _ucGender; }
            set { _ucGender = value; }
        }
        private uint _uLevel;
        /// <summary>
        /// uLevel is an unsigned varint, so any level up to 127 fits in one byte and 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uLevel
        {
            get { return _uLevel; }
            set { _uLevel = value; }
        }
        private uint _uRoleId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"uRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ListRole_Account_Request")]
    public partial class ListRole_Account_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Asks for the roles tied to a uin in a given world and carries two strings alongside.
        /// </summary>
        public ListRole_Account_Request() {}
        
        private uint _uin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        private uint _world;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"world", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint world
        {
            get { return _world; }
            set { _world = value; }
        }
        /// <summary>
        /// namekey_WW is an ordinary optional string at tag 3. An empty value is not transmitted
        /// and reads back as "".
        /// </summary>
        private string _namekey_WW = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"namekey_WW", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string namekey_WW
        {
            get { return _namekey_WW; }
            set { _namekey_WW = value; }
        }
        /// <summary>
        /// This property is spelled strSessionkey with a lowercase k, unlike strSessionKey in
        /// CreateRole_Account_Response. Code that moves the value between the two must name both
        /// explicitly.
        /// </summary>
        private string _strSessionkey = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strSessionkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strSessionkey
        {
            get { return _strSessionkey; }
            set { _strSessionkey = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ListRole_Account_Response")]
    public partial class ListRole_Account_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Returns a result code, a flag, the echoed uin and world, and the list of role summaries.
        /// </summary>
        public ListRole_Account_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// The bool is encoded as a varint 0 or 1. Because false matches its default, false is
        /// never written, and a missing tag 2 reads back as false.
        /// </summary>
        private bool _bRoleExist;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bRoleExist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bRoleExist
        {
            get { return _bRoleExist; }
            set { _bRoleExist = value; }
        }
        private uint _uin;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        private uint _world;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"world", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint world
        {
            get { return _world; }
            set { _world = value; }
        }
        /// <summary>
        /// The list is created once with the object and is never replaced, so roles is never null.
        /// With no setter, callers must add or clear items rather than assign a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.RoleSummary> _roles = new global::System.Collections.Generic.List<GameProtocol.RoleSummary>();
        /// <summary>
        /// This is a repeated field. Each RoleSummary is written as its own length-delimited tag-5
        /// entry, and an empty list produces no bytes. When data is merged into an instance that
        /// already holds items, the decoded summaries are appended after the existing ones instead
        /// of replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.RoleSummary> roles
        {
            get { return _roles; }
        }
        /// <summary>
        /// The unknown-field store works as in the other messages. Fields added to this message by
        /// a newer peer are kept here and re-emitted when the response is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
