// Name="Zone_SearchTreasure_Request"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Declares no fields, so an instance serializes to zero bytes unless extension data was
    /// captured. Any fields received are kept only in the extension object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SearchTreasure_Request")]
    public class Zone_SearchTreasure_Request : global::ProtoBuf.IExtensible {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
