/*
 * Empty protobuf-net request that encodes to zero bytes. Any field a newer peer adds is stored in
 * extensionObject instead of being dropped.
 */
using System;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_ResetSweepCD_Request")]
        [global::System.Serializable]
        public class Zone_ResetSweepCD_Request : global::ProtoBuf.IExtensible
        {
            public Zone_ResetSweepCD_Request() {}
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
