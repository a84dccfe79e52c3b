/*
 * Protobuf-net message with no declared fields, so it serializes to zero bytes and only its type
 * says anything. extensionObject holds only fields from a peer that sends more than this class
 * declares.
 */
using System;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_ClearItemDailyBuy_Notify")]
        [global::System.Serializable]
        public class Zone_ClearItemDailyBuy_Notify : global::ProtoBuf.IExtensible
        {
            public Zone_ClearItemDailyBuy_Notify() {}
            
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
