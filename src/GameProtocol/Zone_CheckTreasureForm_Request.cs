// Name="Zone_CheckTreasureForm_Request"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Three varint fields under tags 1 to 3 (keys 0x08, 0x10, 0x18). Any of them left at 0 is
    /// absent from the encoded request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_CheckTreasureForm_Request")]
    public class Zone_CheckTreasureForm_Request : global::ProtoBuf.IExtensible {
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        private int _iCrossid = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }

        /// <summary>
        /// An iType of 0 and an omitted iType decode identically. A distinct meaning for 0 cannot
        /// be carried by this field alone.
        /// </summary>
        private int _iType = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// Stores unrecognised fields so they are re-emitted when this object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
