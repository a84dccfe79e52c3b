/*
 * Holds one string in a protobuf-net message: strGiftCdk travels as field 1 in UTF-8. Unknown
 * fields are kept in extensionObject and written back on re-serialization.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_UseGiftCdk_Request")]
        [global::System.Serializable]
        public class Zone_UseGiftCdk_Request : global::ProtoBuf.IExtensible
        {
            public Zone_UseGiftCdk_Request() {}
            
            /// <summary>
            /// Initialised to string.Empty, so an absent field reads back as an empty string, not
            /// null. An empty value matches the DefaultValue and is not written.
            /// </summary>
            private string _strGiftCdk = string.Empty;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strGiftCdk", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute("")]
            public string strGiftCdk
            {
                get { return _strGiftCdk; }
                set { _strGiftCdk = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
