/*
 * Holds one string in a protobuf-net message: strGiftCdk travels as field 1 in UTF-8. Any field
 * the reader does not recognise is kept in extensionObject and written back when the message is
 * serialized again.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_CheckGiftCdk_Request")]
        [global::System.Serializable]
        public class Zone_CheckGiftCdk_Request : global::ProtoBuf.IExtensible
        {
            public Zone_CheckGiftCdk_Request() {}
            
            /// <summary>
            /// Because this starts as string.Empty, a message without field 1 reads back as empty,
            /// not null. An empty value matches the DefaultValue and is left off the wire.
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
