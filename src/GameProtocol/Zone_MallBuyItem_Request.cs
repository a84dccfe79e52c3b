/*
 * Protobuf-net request with two varint ints, iShopItemId on field 1 and iItemNum on field 2.
 * Unrecognised fields are kept in extensionObject, and either int left at 0 is not sent at all.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MallBuyItem_Request")]
        [global::System.Serializable]
        public class Zone_MallBuyItem_Request : global::ProtoBuf.IExtensible
        {
            public Zone_MallBuyItem_Request() {}
            
            /// <summary>
            /// Written with tag 0x08. Zero matches the DefaultValue and is skipped, so the receiver
            /// sees the same thing for 0 and for a missing field.
            /// </summary>
            private int _iShopItemId = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iShopItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iShopItemId
            {
                get { return _iShopItemId; }
                set { _iShopItemId = value; }
            }
            /// <summary>
            /// Written with tag 0x10. For example, 300 goes out as 0x10 0xAC 0x02, because the
            /// varint holds the low seven bits plus a continuation bit and then the rest. A
            /// negative count would be sign-extended to ten bytes.
            /// </summary>
            private int _iItemNum = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iItemNum
            {
                get { return _iItemNum; }
                set { _iItemNum = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
