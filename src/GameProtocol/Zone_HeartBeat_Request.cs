/*
 * Empty protobuf-net message that encodes to zero bytes. A field a peer adds is not lost: it is
 * stored in extensionObject and written back when this instance is serialized again.
 */
using System;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_HeartBeat_Request")]
        [global::System.Serializable]
        public class Zone_HeartBeat_Request : global::ProtoBuf.IExtensible
        {
            public Zone_HeartBeat_Request() {}
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
