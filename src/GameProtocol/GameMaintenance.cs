/*
 * Defines request and response messages for reading a role's data and writing parts of it back,
 * each addressed to a zone and world by iZoneID and iWorldID. The two fetch requests and the
 * status update request share the same first four tags (zone, world, iType, strParam), while the
 * base update puts iUin at tag 3. Each response starts with iResult at tag 1 and returns role data
 * either as a nested GameUserInfo or as byte arrays that these classes never parse. Fields equal
 * to their DefaultValue are left off the wire.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// Tags 1 to 4 match World_GMFetchPve_Request and the first four tags of
    /// World_GMUpdateRoleStatu_Request field for field. Bytes written by any of them parse as the
    /// others, and any tags this class lacks are kept in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMFetchRoleInfo_Request")]
    public class World_GMFetchRoleInfo_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Zone and world ids stay zero until set, and zero is not written, so a request sent
        /// without them arrives with both at 0.
        /// </summary>
        private int _iZoneID = default(int);
        private int _iWorldID = default(int);
        private int _iType = default(int);
        /// <summary>
        /// Starts as "" to match DefaultValue(""), so an empty parameter is not written and the
        /// receiver sees "". A null assigned here is not written either, so it also arrives as "",
        /// not as null.
        /// </summary>
        private string _strParam = "";

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// Written as a length-prefixed UTF-8 string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strParam
        {
            get { return _strParam; }
            set { _strParam = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries iResult at tag 1, the account, zone and world, the role as a nested GameUserInfo
    /// message, a role id and an iupdatetime int.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMFetchRoleInfo_Response")]
    public class World_GMFetchRoleInfo_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        /// <summary>
        /// uin and uRoleId are uint here, while the other messages in these files carry account and
        /// role ids as int, so copying between them needs an explicit cast.
        /// </summary>
        private uint _uin = default(uint);
        private int _iZoneID = default(int);
        private int _iWorldID = default(int);
        /// <summary>
        /// Null by default and then not written. When tag 5 is present the reader creates a
        /// GameUserInfo, or merges into one already assigned to this property.
        /// </summary>
        private GameUserInfo _stRoleInfo = null;
        private uint _uRoleId = default(uint);
        private int _iupdatetime = default(int);

        /// <summary>
        /// Keeps unknown fields read from a peer's newer schema so they are written back out if
        /// this response is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// An iResult of 0 equals the default and is not written. The reader still sees 0 from the
        /// initializer, so a zero result and a missing one look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// TwosComplement on a uint is a plain varint, so even values above int.MaxValue take at
        /// most five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stRoleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameUserInfo stRoleInfo
        {
            get { return _stRoleInfo; }
            set { _stRoleInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iupdatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iupdatetime
        {
            get { return _iupdatetime; }
            set { _iupdatetime = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Has the same four fields and tags as World_GMFetchRoleInfo_Request, so the two produce
    /// identical bytes for identical values. The receiver must know from outside the payload which
    /// of the two it is reading.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMFetchPve_Request")]
    public class World_GMFetchPve_Request : global::ProtoBuf.IExtensible
    {
        private int _iZoneID = default(int);
        private int _iWorldID = default(int);
        private int _iType = default(int);
        /// <summary>
        /// As in World_GMFetchRoleInfo_Request, an empty or null parameter is omitted and arrives
        /// as "".
        /// </summary>
        private string _strParam = "";

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strParam
        {
            get { return _strParam; }
            set { _strParam = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns iResult, the zone, two byte payloads and iUin as an int at tag 5, with no world id
    /// and no nested role message. strBaseInfo and strFightInfo are tags 3 and 4 here but 4 and 5
    /// in World_GMUpdateRoleStatu_Response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMFetchPve_Response")]
    public class World_GMFetchPve_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        private int _iZoneID = default(int);
        /// <summary>
        /// Both payloads are null by default and are not written while null; this class never looks
        /// inside them.
        /// </summary>
        private byte[] _strBaseInfo = null;
        private byte[] _strFightInfo = null;
        private int _iUin = default(int);

        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strBaseInfo
        {
            get { return _strBaseInfo; }
            set { _strBaseInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strFightInfo
        {
            get { return _strFightInfo; }
            set { _strFightInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reuses the four-field header of the fetch requests and adds a strAccountStatu payload at tag
    /// 5 and an int isResponse at tag 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMUpdateRoleStatu_Request")]
    public class World_GMUpdateRoleStatu_Request : global::ProtoBuf.IExtensible
    {
        private int _iZoneID = default(int);
        private int _iWorldID = default(int);
        private int _iType = default(int);
        private string _strParam = "";
        /// <summary>
        /// Null by default and omitted while null. Its bytes are written as given, with no encoding
        /// applied by the serializer.
        /// </summary>
        private byte[] _strAccountStatu = null;
        /// <summary>
        /// This is an int, not a bool. Any non-zero value is written and zero is omitted, so the
        /// receiver cannot tell zero from unset.
        /// </summary>
        private int _isResponse = default(int);

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strParam
        {
            get { return _strParam; }
            set { _strParam = value; }
        }
        /// <summary>
        /// Uses the same tag number and byte type as strAccountStatu in
        /// World_GMUpdateRoleBase_Request, although the two classes place their other fields
        /// differently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccountStatu
        {
            get { return _strAccountStatu; }
            set { _strAccountStatu = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"isResponse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isResponse
        {
            get { return _isResponse; }
            set { _isResponse = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns up to five byte payloads with iResult, zone and iUin. iWorldID sits at tag 9, after
    /// the payloads, whereas every request here has it at tag 2, so tags cannot be carried over
    /// between messages by position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMUpdateRoleStatu_Response")]
    public class World_GMUpdateRoleStatu_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        private int _iZoneID = default(int);
        private int _iUin = default(int);
        /// <summary>
        /// Each payload is null by default and omitted while null, so a reader finds null for any
        /// part the sender left unset.
        /// </summary>
        private byte[] _strBaseInfo = null;
        private byte[] _strFightInfo = null;
        private byte[] _strHeroInfo = null;
        private byte[] _strItemInfo = null;
        private byte[] _strReserve2 = null;
        private int _iWorldID = default(int);

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strBaseInfo
        {
            get { return _strBaseInfo; }
            set { _strBaseInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strFightInfo
        {
            get { return _strFightInfo; }
            set { _strFightInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strHeroInfo
        {
            get { return _strHeroInfo; }
            set { _strHeroInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strItemInfo
        {
            get { return _strItemInfo; }
            set { _strItemInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strReserve2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strReserve2
        {
            get { return _strReserve2; }
            set { _strReserve2 = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Keeps zone and world at tags 1 and 2 but puts the int iUin at tag 3, where the other
    /// requests keep iType, and the byte payload strBaseInfo at tag 4, where they keep strParam.
    /// Both pairs share a wire type, so bytes from World_GMFetchPve_Request still parse here: an
    /// iType of 2 lands in iUin as 2, and the UTF-8 bytes of strParam land in strBaseInfo.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_GMUpdateRoleBase_Request")]
    public class World_GMUpdateRoleBase_Request : global::ProtoBuf.IExtensible
    {
        private int _iZoneID = default(int);
        private int _iWorldID = default(int);
        private int _iUin = default(int);
        /// <summary>
        /// Unlike strParam in the other requests this is bytes, not a string, so the serializer
        /// applies no text encoding.
        /// </summary>
        private byte[] _strBaseInfo = null;
        private byte[] _strAccountStatu = null;
        /// <summary>
        /// Omitted when zero, so a receiver sees 0 whether the sender set 0 or left the level
        /// unset.
        /// </summary>
        private int _iLevel = default(int);
        private byte[] _strReserve2 = null;

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strBaseInfo
        {
            get { return _strBaseInfo; }
            set { _strBaseInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strAccountStatu
        {
            get { return _strAccountStatu; }
            set { _strAccountStatu = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strReserve2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strReserve2
        {
            get { return _strReserve2; }
            set { _strReserve2 = value; }
        }

        /// <summary>
        /// Passing createIfMissing as true allocates the store on first use. With false the result
        /// stays null until an unknown field has been read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
