// Name="Zone_ChangeMineForm_Response"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ChangeMineForm_Response")]
    public class Zone_ChangeMineForm_Response : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1 varint; a 0 value is omitted from the encoded message.
        /// </summary>
        private int _iResult = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Same shape as the request's list: fixed instance, contents appended on read. Calling
        /// Deserialize into a reused object keeps the old elements unless the list is cleared
        /// first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _DefForm = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// Unpacked repeated varints under tag 2. Three elements cost three key bytes plus their
        /// values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"DefForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> DefForm {
            get { return _DefForm; }
        }

        /// <summary>
        /// Here iTreasureIdx is tag 3, not tag 1 as in the request. Fields are matched by tag, so
        /// the two classes cannot be swapped for each other.
        /// </summary>
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        private int _iSpeed = default(int);

        /// <summary>
        /// Tag 4, key 0x20, written only when nonzero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSpeed {
            get { return _iSpeed; }
            set { _iSpeed = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
