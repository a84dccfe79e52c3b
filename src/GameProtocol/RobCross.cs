// Name="RobCross"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Three optional fields. A default instance (0, 0, null) serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RobCross")]
    public class RobCross : global::ProtoBuf.IExtensible {
        private int _iCrossid = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }

        /// <summary>
        /// Varint under tag 2 (key 0x10). A value of 1 encodes as 10 01; a value of 0 produces
        /// nothing.
        /// </summary>
        private int _iState = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iState {
            get { return _iState; }
            set { _iState = value; }
        }

        /// <summary>
        /// Tag 3 (key 0x1A) as a length-delimited sub-message. Null means the field is absent, so
        /// callers reading stDropList must handle null.
        /// </summary>
        private DropInfoList _stDropList = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        /// <summary>
        /// Unknown tags from the peer land here and are written back out on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
