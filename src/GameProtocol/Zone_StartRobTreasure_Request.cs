// Name="Zone_StartRobTreasure_Request"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// A single varint field. iCrossid = 0 leaves the message empty on the wire, so the receiver
    /// reads 0 either way.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartRobTreasure_Request")]
    public class Zone_StartRobTreasure_Request : global::ProtoBuf.IExtensible {
        private int _iCrossid = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }
        /// <summary>
        /// Keeps extra fields the peer may send.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
