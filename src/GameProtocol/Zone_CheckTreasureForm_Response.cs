// Name="Zone_CheckTreasureForm_Response"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Mixes scalars, one repeated message list and two optional sub-messages. Absent sub-messages
    /// stay null and the list stays empty.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_CheckTreasureForm_Response")]
    public class Zone_CheckTreasureForm_Response : global::ProtoBuf.IExtensible {
        private int _iResult = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Readonly and getter-only, so the list itself is never replaced. A reused response object
        /// accumulates entries from each Deserialize call unless it is cleared beforehand.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SingleDefForm> _stFightForm = new global::System.Collections.Generic.List<SingleDefForm>();

        /// <summary>
        /// Each SingleDefForm goes out as its own tag-2 entry (key 0x12 plus a length). Order is
        /// kept, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"stFightForm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SingleDefForm> stFightForm {
            get { return _stFightForm; }
        }

        /// <summary>
        /// Tag 3 (key 0x1A), null by default. Readers must null-check it, since a message that
        /// omits it leaves it null.
        /// </summary>
        private DropInfoList _stDropList = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        private int _iCrossid = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCrossid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCrossid {
            get { return _iCrossid; }
            set { _iCrossid = value; }
        }

        /// <summary>
        /// Tag 5 (key 0x2A) length-delimited. A repeated occurrence in one stream is merged into
        /// the same instance.
        /// </summary>
        private FightInfo _stInfo = null;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FightInfo stInfo {
            get { return _stInfo; }
            set { _stInfo = value; }
        }

        private int _iSpeed = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSpeed {
            get { return _iSpeed; }
            set { _iSpeed = value; }
        }

        /// <summary>
        /// Tag 7 here versus tag 1 in the request. The pairing between the two classes rests on
        /// names only, because the tags differ.
        /// </summary>
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        private int _iType = default(int);

        /// <summary>
        /// Tag 8 (key 0x40). As with the other ints, 0 is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType {
            get { return _iType; }
            set { _iType = value; }
        }
        /// <summary>
        /// Unknown fields are captured here and reserialized unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
