/*
 * Protobuf-net request carrying two varint ints, iSlotId as field 1 and iType as field 2. The
 * matching response repeats both values but under different field numbers. Unknown fields survive
 * in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MysShopBuyItem_Request")]
        [global::System.Serializable]
        public class Zone_MysShopBuyItem_Request : global::ProtoBuf.IExtensible
        {
            public Zone_MysShopBuyItem_Request() {}
            
            /// <summary>
            /// Written with tag 0x08. Zero is not sent, so slot 0, if it is used, arrives as an
            /// absent field and reads back as 0 only because that is the initial value.
            /// </summary>
            private int _iSlotId = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iSlotId
            {
                get { return _iSlotId; }
                set { _iSlotId = value; }
            }
            /// <summary>
            /// Written with tag 0x10, so 3 becomes 0x10 0x03. Negative values are sign-extended to
            /// ten bytes.
            /// </summary>
            private int _iType = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
