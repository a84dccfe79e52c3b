/*
 * Defines the messages for posting and fetching chat. The update request carries a type, an idx,
 * the chat bytes and role and guild ids; the fetch request names type, zone, role and guild. The
 * fetch response returns iResult, type, zone, idx, the chat bytes and guild id. The chat is a byte
 * array in every message, and every scalar equal to zero is left off the wire.
 */
using System;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// idx and strChat are tags 2 and 3 here but 4 and 5 in World_FetchWorldChat_Response, so the
    /// two cannot share parsing and fields must be copied by name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_UpdateWorldChat_Request")]
    public class World_UpdateWorldChat_Request : global::ProtoBuf.IExtensible
    {
        private int _iType = default(int);
        /// <summary>
        /// An idx of 0 is not written and reads back as 0, so it cannot be told apart from an unset
        /// index.
        /// </summary>
        private int _idx = default(int);
        /// <summary>
        /// Chat text travels as raw bytes rather than a protobuf string, so the serializer applies
        /// no text encoding and the sender and reader must agree on one.
        /// </summary>
        private byte[] _strChat = null;
        /// <summary>
        /// Spelled iRoleid here and iRoleId in the friend messages. Only tag 4 goes on the wire,
        /// but C# code must use each class's own casing.
        /// </summary>
        private int _iRoleid = default(int);
        private int _iGuildid = default(int);

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strChat
        {
            get { return _strChat; }
            set { _strChat = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iGuildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildid
        {
            get { return _iGuildid; }
            set { _iGuildid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    } 
    
    /// <summary>
    /// Carries a zone id but no idx or chat, and its tags differ from the update request: iRoleid
    /// is tag 3 here and tag 4 there. Update-request bytes read as this message would put idx into
    /// iZoneid.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchWorldChat_Request")]
    public class World_FetchWorldChat_Request : global::ProtoBuf.IExtensible
    {
        private int _iType = default(int);
        private int _iZoneid = default(int);
        private int _iRoleid = default(int);
        private int _iGuildid = default(int);

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iGuildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildid
        {
            get { return _iGuildid; }
            set { _iGuildid = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns iType, zone and guild around the idx and chat payload, with iResult first at tag 1.
    /// It has no role id field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchWorldChat_Response")]
    public class World_FetchWorldChat_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        private int _iType = default(int);
        /// <summary>
        /// Spelled iZoneid here but iZoneID in the other messages; only tag 3 goes on the wire.
        /// </summary>
        private int _iZoneid = default(int);
        private int _idx = default(int);
        /// <summary>
        /// Null when the sender set no chat, because the reader then keeps the null initializer
        /// rather than creating an empty array.
        /// </summary>
        private byte[] _strChat = null;
        private int _iGuildid = default(int);

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int idx
        {
            get { return _idx; }
            set { _idx = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strChat
        {
            get { return _strChat; }
            set { _strChat = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iGuildid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildid
        {
            get { return _iGuildid; }
            set { _iGuildid = value; }
        }
        /// <summary>
        /// Unknown tags read from a peer's newer schema are kept here and written again on
        /// re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
