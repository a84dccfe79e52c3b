/*
 * Zone_MasterTenList_Request declares no fields. With nothing in its extension slot it serializes
 * to zero bytes, and any tags it does receive are kept there.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterTenList_Request")]
    public partial class Zone_MasterTenList_Request : global::ProtoBuf.IExtensible
    {
        public Zone_MasterTenList_Request() {}
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
