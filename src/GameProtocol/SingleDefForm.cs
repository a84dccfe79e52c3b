// Name="SingleDefForm"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Five independent varint fields with no nested messages. Field order on the wire follows the
    /// tag numbers, and a reader accepts them in any order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleDefForm")]
    public class SingleDefForm : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1, key 0x08. Because 0 is the default, a zero value is indistinguishable from a
        /// missing one after a round trip.
        /// </summary>
        private int _iHeroid = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHeroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroid {
            get { return _iHeroid; }
            set { _iHeroid = value; }
        }

        private int _iLevel = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iLevel {
            get { return _iLevel; }
            set { _iLevel = value; }
        }

        /// <summary>
        /// Tag 3 (key 0x18). Values 0 to 127 take one payload byte, and 128 to 16383 take two.
        /// </summary>
        private int _iStepLv = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iStepLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iStepLv {
            get { return _iStepLv; }
            set { _iStepLv = value; }
        }

        private int _iStartLv = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iStartLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iStartLv {
            get { return _iStartLv; }
            set { _iStartLv = value; }
        }

        /// <summary>
        /// Tag 5 (key 0x28). A negative value here is legal but costs ten bytes, because
        /// TwosComplement does not zigzag-encode.
        /// </summary>
        private int _iBlood = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBlood {
            get { return _iBlood; }
            set { _iBlood = value; }
        }
        /// <summary>
        /// Preserves fields this class does not declare, so a message relayed through this type
        /// keeps them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
