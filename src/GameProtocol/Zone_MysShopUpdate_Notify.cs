/*
 * Protobuf-net message carrying two values of the same type, MYSTERIOUS_SHOP, as fields 1 and 2.
 * Each is written only when set and otherwise stays at its initial default after reading. A sender
 * can update one and omit the other; unknown fields are kept in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MysShopUpdate_Notify")]
        [global::System.Serializable]
        public class Zone_MysShopUpdate_Notify : global::ProtoBuf.IExtensible
        {
            public Zone_MysShopUpdate_Notify() {}
            
            /// <summary>
            /// Length-delimited field 1 with tag 0x0A. Because it is optional and nothing here
            /// creates it, a notify carrying only field 2 leaves this at its default.
            /// </summary>
            private MYSTERIOUS_SHOP _stShopHero = default(MYSTERIOUS_SHOP);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stShopHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public MYSTERIOUS_SHOP stShopHero
            {
                get { return _stShopHero; }
                set { _stShopHero = value; }
            }
            /// <summary>
            /// Field 2 with tag 0x12. It is independent of stShopHero: setting one does not touch
            /// the other, and the reader must check each separately.
            /// </summary>
            private MYSTERIOUS_SHOP _stShopEquip = default(MYSTERIOUS_SHOP);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stShopEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public MYSTERIOUS_SHOP stShopEquip
            {
                get { return _stShopEquip; }
                set { _stShopEquip = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
