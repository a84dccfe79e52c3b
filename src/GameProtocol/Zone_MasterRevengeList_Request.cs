/*
 * Zone_MasterRevengeList_Request declares no fields, so with an empty extension slot it serializes
 * to zero bytes. Any tags it does receive are kept in that slot.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterRevengeList_Request")]
    public partial class Zone_MasterRevengeList_Request : global::ProtoBuf.IExtensible
    {
        public Zone_MasterRevengeList_Request() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
