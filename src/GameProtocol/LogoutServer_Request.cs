/*
 * Defines a protobuf-net message with two optional unsigned fields, uin at tag 1 and uReason at
 * tag 2, each written as a varint only when it is nonzero.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogoutServer_Request")]
    public class LogoutServer_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declared as uint here, unlike the signed uin in AddNewName_Request, so values up to
        /// 4294967295 fit and none needs the ten-byte negative form; for example, 150 encodes as
        /// 0x08 0x96 0x01.
        /// </summary>
        private uint _uin = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        /// <summary>
        /// Tag 2 has the key byte 0x10, from (2 &lt;&lt; 3) | 0.
        /// </summary>
        private uint _uReason = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uReason
        {
            get { return _uReason; }
            set { _uReason = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
