// Name="Zone_ChangeMineForm_Request"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ChangeMineForm_Request")]
    public class Zone_ChangeMineForm_Request : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Tag 1 varint. An index of 0 is not transmitted, so the receiver sees the same 0 it would
        /// see for an absent field.
        /// </summary>
        private int _iTreasureIdx = default(int);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureIdx {
            get { return _iTreasureIdx; }
            set { _iTreasureIdx = value; }
        }

        /// <summary>
        /// Readonly and exposed without a setter, so the list instance is fixed for the object's
        /// lifetime. Callers change its contents with Add, Clear and similar calls. Deserialization
        /// appends to whatever it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _DefForm = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// No IsPacked is set, so each element is its own tag-2 entry: [5, 7] goes out as 10 05 10
        /// 07. An empty list writes nothing, and element order is preserved.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"DefForm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> DefForm {
            get { return _DefForm; }
        }

        private int _iSlot = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSlot {
            get { return _iSlot; }
            set { _iSlot = value; }
        }

        /// <summary>
        /// Tag 4 varint, key 0x20. Int range only, so a sum exceeding int.MaxValue would already
        /// have wrapped before being assigned.
        /// </summary>
        private int _iFightValue = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightValue {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
