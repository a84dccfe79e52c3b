// Name="Zone_SearchTreasure_Response"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SearchTreasure_Response")]
    public class Zone_SearchTreasure_Response : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1 varint; 0 produces no bytes.
        /// </summary>
        private int _iResult = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Fixed list instance filled by appending during deserialization. Each RobCross is written
        /// under tag 2 as key 0x12 plus a length prefix, and element order is preserved.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RobCross> _stList = new global::System.Collections.Generic.List<RobCross>();

        [global::ProtoBuf.ProtoMember(2, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RobCross> stList {
            get { return _stList; }
        }

        /// <summary>
        /// Tag 3 (key 0x1A) repeated message list, independent of stList. The two lists may have
        /// different lengths, so indexes in one do not line up with the other.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AnabasisInfo> _stHeroList = new global::System.Collections.Generic.List<AnabasisInfo>();

        [global::ProtoBuf.ProtoMember(3, Name=@"stHeroList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AnabasisInfo> stHeroList {
            get { return _stHeroList; }
        }

        /// <summary>
        /// Tag 4 (key 0x20). This class uses the same name as a tag-11 field in MineDefHistoryInfo,
        /// but tags are scoped per message.
        /// </summary>
        private int _iTreasureType = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }

        /// <summary>
        /// Tag 5 (key 0x28). A 32-bit int, so any value beyond int.MaxValue cannot be represented.
        /// </summary>
        private int _iSearchEndTime = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iSearchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSearchEndTime {
            get { return _iSearchEndTime; }
            set { _iSearchEndTime = value; }
        }

        /// <summary>
        /// Tag 6 (key 0x30), omitted when 0.
        /// </summary>
        private int _iWorldid = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iWorldid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldid {
            get { return _iWorldid; }
            set { _iWorldid = value; }
        }
        /// <summary>
        /// Collects tags not declared here and writes them back on reserialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
