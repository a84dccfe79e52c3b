// Name="Zone_ChangeTreasureState_Notify"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Two optional fields. An instance with both left at default encodes to an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ChangeTreasureState_Notify")]
    public class Zone_ChangeTreasureState_Notify : global::ProtoBuf.IExtensible {
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        /// <summary>
        /// Tag 2 (key 0x12) as a length-delimited sub-message. Null means absent, so handlers
        /// reading stCross must check for null before use.
        /// </summary>
        private SingleMineCross _stCross = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stCross", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SingleMineCross stCross {
            get { return _stCross; }
            set { _stCross = value; }
        }
        /// <summary>
        /// Keeps tags this class does not know about across decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
