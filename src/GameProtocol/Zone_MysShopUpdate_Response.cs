/*
 * Protobuf-net reply with three optional fields: iResult (1), one MYSTERIOUS_SHOP value (2) and
 * iType (3). Unlike the notify message, it carries a single shop slot, and iType travels with it.
 * Missing fields read back as initial values, and unknown fields are kept in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MysShopUpdate_Response")]
        [global::System.Serializable]
        public class Zone_MysShopUpdate_Response : global::ProtoBuf.IExtensible
        {
            public Zone_MysShopUpdate_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. A zero result is not encoded, so a reply carrying only stShop
            /// reads back with iResult 0.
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
            /// Length-delimited field 2 with tag 0x12, sent only when set. Nothing in this class
            /// creates it, so check it before use.
            /// </summary>
            private MYSTERIOUS_SHOP _stShop = default(MYSTERIOUS_SHOP);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public MYSTERIOUS_SHOP stShop
            {
                get { return _stShop; }
                set { _stShop = value; }
            }
            /// <summary>
            /// Field 3 here but field 1 in the request. Values must be copied by name, not by wire
            /// number.
            /// </summary>
            private int _iType = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
