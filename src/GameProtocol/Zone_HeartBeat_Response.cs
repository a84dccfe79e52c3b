/*
 * Protobuf-net message with no declared fields, so it serializes to nothing. Unknown incoming
 * fields are kept through extensionObject rather than dropped.
 */
using System;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_HeartBeat_Response")]
        [global::System.Serializable]
        public class Zone_HeartBeat_Response : global::ProtoBuf.IExtensible
        {
            public Zone_HeartBeat_Response() {}
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
