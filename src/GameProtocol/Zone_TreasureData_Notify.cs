// Name="Zone_TreasureData_Notify"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Four repeated message lists plus three ints. Each list is a fixed, getter-only instance.
    /// Deserializing into a reused object appends to existing entries, so handlers that reuse an
    /// instance must clear the lists first.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TreasureData_Notify")]
    public class Zone_TreasureData_Notify : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1, key 0x0A per element. An empty list contributes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<InviteInfo> _InviteList = new global::System.Collections.Generic.List<InviteInfo>();

        [global::ProtoBuf.ProtoMember(1, Name=@"InviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<InviteInfo> InviteList {
            get { return _InviteList; }
        }

        /// <summary>
        /// Each MineDefHistoryInfo is written as a tag-2 sub-message, with its own optional fields
        /// nested inside. Order follows the list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MineDefHistoryInfo> _DefList = new global::System.Collections.Generic.List<MineDefHistoryInfo>();

        [global::ProtoBuf.ProtoMember(2, Name=@"DefList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MineDefHistoryInfo> DefList {
            get { return _DefList; }
        }

        /// <summary>
        /// Tag 3 (key 0x1A) per element, independent of the other lists in length and order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MineTreasure> _TreasureList = new global::System.Collections.Generic.List<MineTreasure>();

        [global::ProtoBuf.ProtoMember(3, Name=@"TreasureList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MineTreasure> TreasureList {
            get { return _TreasureList; }
        }

        /// <summary>
        /// Tag 4 holds RobCross entries, the same element type as
        /// Zone_SearchTreasure_Response.stList. That list is tag 2, so the two messages are not
        /// interchangeable on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RobCross> _stList = new global::System.Collections.Generic.List<RobCross>();

        [global::ProtoBuf.ProtoMember(4, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RobCross> stList {
            get { return _stList; }
        }

        /// <summary>
        /// Tag 5 (key 0x28). Zero is not sent.
        /// </summary>
        private int _iTreasureType = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }

        /// <summary>
        /// Tag 6 (key 0x30). Fits the 32-bit int range only.
        /// </summary>
        private int _iSearchEndTime = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iSearchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSearchEndTime {
            get { return _iSearchEndTime; }
            set { _iSearchEndTime = value; }
        }

        /// <summary>
        /// Tag 7 (key 0x38), omitted when 0.
        /// </summary>
        private int _iWorldid = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iWorldid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldid {
            get { return _iWorldid; }
            set { _iWorldid = value; }
        }
        /// <summary>
        /// Keeps unrecognised tags so a relayed notify loses none of them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
