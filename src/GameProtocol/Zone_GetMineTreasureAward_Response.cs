// Name="Zone_GetMineTreasureAward_Response"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Tags in this response run iResult 1, stDropList 2, iTreasureIdx 3, iType 4. This differs
    /// from the request's order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_GetMineTreasureAward_Response")]
    public class Zone_GetMineTreasureAward_Response : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1 varint. A negative value here costs ten bytes because it is not zigzag-encoded.
        /// </summary>
        private int _iResult = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Tag 2 (key 0x12) as a nested length-delimited message. Left null when absent, so
        /// consumers must handle null.
        /// </summary>
        private DropInfoList _stDropList = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        /// <summary>
        /// Tag 3 (key 0x18). Zero is omitted and decodes back to 0.
        /// </summary>
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        /// <summary>
        /// Tag 4 (key 0x20). A value of 2 encodes as 20 02.
        /// </summary>
        private int _iType = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// Retains unrecognised fields for a faithful re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
