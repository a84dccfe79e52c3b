/*
 * Answers Zone_GMFetchRole_Request with a result code, uin, zone and world ids, an embedded
 * GameLoginInfo, a role id, an update time and a guild name, as eight optional protobuf-net fields
 * numbered 1 to 8. Signed and unsigned integers are varint-encoded and left out when 0, the login
 * record is left out when null, and the guild name is left out when empty. Unknown tags from the
 * sender are stored in the extension object and written out again on the next serialization.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_GMFetchRole_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GMFetchRole_Response")]
    public partial class Zone_GMFetchRole_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_GMFetchRole_Response() {}
        private int _iResult = default(int);
        /// <summary>
        /// uin and uRoleId are uint, so they hold 0 to 4294967295; a value above int.MaxValue still
        /// encodes as a five-byte varint rather than as a negative number.
        /// </summary>
        private uint _uin = default(uint);
        private int _iZoneID = default(int);
        private int _iWorldID = default(int);
        /// <summary>
        /// Null by default; when the sender omits tag 5, the reader must handle a missing login
        /// record.
        /// </summary>
        private GameLoginInfo _stLoginInfo = default(GameLoginInfo);
        private uint _uRoleId = default(uint);
        /// <summary>
        /// Stored as a signed int with no conversion here; a negative value is legal but costs ten
        /// bytes on the wire.
        /// </summary>
        private int _iUpdateTime = default(int);
        /// <summary>
        /// Empty string by default, so a role without a guild name sends no tag 8 and the reader
        /// still sees an empty string.
        /// </summary>
        private string _strGuildName = System.String.Empty;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"stLoginInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameLoginInfo))]
        public GameLoginInfo stLoginInfo
        {
            get { return _stLoginInfo; }
            set { _stLoginInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"uRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iUpdateTime
        {
            get { return _iUpdateTime; }
            set { _iUpdateTime = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strGuildName
        {
            get { return _strGuildName; }
            set { _strGuildName = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
