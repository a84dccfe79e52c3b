// Name="Zone_StartRobTreasure_Response"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// One scalar, one sub-message and one time-named int under tags 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartRobTreasure_Response")]
    public class Zone_StartRobTreasure_Response : global::ProtoBuf.IExtensible {
        private int _iResult = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Tag 2 (key 0x12) length-delimited. Null when absent, so callers must check before
        /// dereferencing.
        /// </summary>
        private RoleFightInfo _stFightInfo = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleFightInfo stFightInfo {
            get { return _stFightInfo; }
            set { _stFightInfo = value; }
        }

        /// <summary>
        /// Tag 3 (key 0x18) varint. The same tag number carries iSearchEndTime in no other class
        /// shown here: Zone_SearchTreasure_Response uses 5 and Zone_TreasureData_Notify uses 6.
        /// </summary>
        private int _iSearchEndTime = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSearchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSearchEndTime {
            get { return _iSearchEndTime; }
            set { _iSearchEndTime = value; }
        }
        /// <summary>
        /// Stores fields unknown to this class so they round-trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
