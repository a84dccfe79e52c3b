/*
 * Protobuf-net request with a single varint, iType on field 1. Sending 0 produces an empty message
 * body. Unknown fields are preserved in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MysShopUpdate_Request")]
        [global::System.Serializable]
        public class Zone_MysShopUpdate_Request : global::ProtoBuf.IExtensible
        {
            public Zone_MysShopUpdate_Request() {}
            
            /// <summary>
            /// Written with tag 0x08, so 2 encodes as 0x08 0x02. Zero matches the DefaultValue and
            /// is omitted, so it is indistinguishable from not setting it.
            /// </summary>
            private int _iType = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iType
            {
                get { return _iType; }
                set { _iType = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
