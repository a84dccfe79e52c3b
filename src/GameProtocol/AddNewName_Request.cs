/*
 * Holds seven optional fields of one request as a protobuf-net contract, each property mapped to a
 * fixed tag from 1 to 7 that the serializer reads and writes through the public getter and setter.
 * Tag numbers, not property names or order, decide the wire layout. The extension slot at the end
 * keeps any field number not declared here, so a message decoded and then re-encoded through this
 * class does not lose it.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddNewName_Request")]
    public class AddNewName_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as an empty string, matching the DefaultValue below, so protobuf-net leaves the
        /// field off the wire while it is empty; "ab" instead goes out as 0x0A 0x02 0x61 0x62 (tag
        /// 1 key, length, UTF-8 bytes).
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        private int _iType = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint: 300 takes two bytes, but a negative int such as -1
        /// is sign-extended to 64 bits and takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        /// <summary>
        /// Unsigned, so each value encodes as a varint of one to five bytes; 0 equals the default
        /// and is not written.
        /// </summary>
        private uint _name_id = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint name_id
        {
            get { return _name_id; }
            set { _name_id = value; }
        }

        private string _name_key = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name_key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name_key
        {
            get { return _name_key; }
            set { _name_key = value; }
        }

        /// <summary>
        /// Declared as a signed int here, while LogoutServer_Request declares uin as uint, so a
        /// value above int.MaxValue cannot be carried in this message.
        /// </summary>
        private int _uin = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private int _iAddType = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iAddType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAddType
        {
            get { return _iAddType; }
            set { _iAddType = value; }
        }

        private int _iReqAddZone = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iReqAddZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqAddZone
        {
            get { return _iReqAddZone; }
            set { _iReqAddZone = value; }
        }
        /// <summary>
        /// Created only when GetExtensionObject is called with createIfMissing true, which
        /// protobuf-net does when it reads a field number not declared above; the stored fields are
        /// written back on the next serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
