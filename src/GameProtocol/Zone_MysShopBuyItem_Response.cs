/*
 * Protobuf-net reply with four optional fields: iResult (1), iSlotId (2), a nested SingleDropInfo
 * (3) and iType (4). Ints equal to 0 and an unset stSingleDropInfo are left off the wire. Readers
 * see initial values for anything missing, and unknown fields go to extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MysShopBuyItem_Response")]
        [global::System.Serializable]
        public class Zone_MysShopBuyItem_Response : global::ProtoBuf.IExtensible
        {
            public Zone_MysShopBuyItem_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. A 0 result is never encoded, so an empty payload reads back
            /// as iResult 0.
            /// </summary>
            private int _iResult = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            /// <summary>
            /// Field 2 here, the same as the request's field 1 name. Wire numbers differ between
            /// the two classes, so they must not be copied by field number.
            /// </summary>
            private int _iSlotId = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iSlotId
            {
                get { return _iSlotId; }
                set { _iSlotId = value; }
            }
            /// <summary>
            /// Length-delimited field 3 with tag 0x1A, written only when set. No instance is
            /// created here, so a reply without field 3 leaves the default in place.
            /// </summary>
            private SingleDropInfo _stSingleDropInfo = default(SingleDropInfo);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stSingleDropInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public SingleDropInfo stSingleDropInfo
            {
                get { return _stSingleDropInfo; }
                set { _stSingleDropInfo = value; }
            }
            /// <summary>
            /// iType is field 4 here but field 2 in the request. Each class decodes its own
            /// numbering, and changing a number breaks peers built against the old one.
            /// </summary>
            private int _iType = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
