// Name="Zone_GetMineTreasureAward_Request"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Two varint fields. A request with both values at 0 encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetMineTreasureAward_Request")]
    public class Zone_GetMineTreasureAward_Request : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1 in this request. The response carries iType as tag 4, so the numbering must be
        /// checked per class, not per name.
        /// </summary>
        private int _iType = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType {
            get { return _iType; }
            set { _iType = value; }
        }

        /// <summary>
        /// Tag 2 (key 0x10). Only nonzero values reach the wire.
        /// </summary>
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }
        /// <summary>
        /// Holds any extra fields present on the incoming bytes.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
