// Name="MineDefHistoryInfo"
#pragma warning disable CS0169, CS0649

namespace GameProtocol {
    /// <summary>
    /// Each member is optional on the wire. protobuf-net writes a field only when it differs from
    /// its DefaultValue, so a reader gets 0, "" or null for any field the sender left at its
    /// default. A receiver cannot tell an explicit zero from an absent field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MineDefHistoryInfo")]
    public class MineDefHistoryInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Starts as the empty string, so a message without tag 1 reads back as "" rather than
        /// null. If null is assigned, the serializer skips the field and the receiver again sees
        /// "".
        /// </summary>
        private string _strAttackName = "";

        /// <summary>
        /// Tag 1 is written as key byte 0x0A, then a varint byte length, then the UTF-8 text; "ab"
        /// encodes as 0A 02 61 62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strAttackName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAttackName {
            get { return _strAttackName; }
            set { _strAttackName = value; }
        }

        private int _iResult = default(int);

        /// <summary>
        /// TwosComplement is plain varint. A value of 300 goes out as key 0x10 followed by AC 02. A
        /// negative value is sign-extended to 64 bits and always costs ten bytes after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iAttackTime = default(int);

        /// <summary>
        /// Same varint encoding under tag 3 (key 0x18); a 0 here is never put on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttackTime {
            get { return _iAttackTime; }
            set { _iAttackTime = value; }
        }

        private int _iAttackLv = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iAttackLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttackLv {
            get { return _iAttackLv; }
            set { _iAttackLv = value; }
        }

        private int _iPicid = default(int);

        /// <summary>
        /// Tags 4 to 8 follow the same rule: varint keys 0x20, 0x28, 0x30, 0x38 and 0x40, each
        /// written only when nonzero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iPicid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPicid {
            get { return _iPicid; }
            set { _iPicid = value; }
        }

        private int _iRoleid = default(int);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }

        private int _iVipLv = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iVipLv {
            get { return _iVipLv; }
            set { _iVipLv = value; }
        }

        private int _iTalent = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalent {
            get { return _iTalent; }
            set { _iTalent = value; }
        }

        /// <summary>
        /// Null by default and omitted while null. When present, tag 9 (key 0x4A) carries a
        /// length-delimited sub-message. If tag 9 appears twice in one stream, the second copy is
        /// merged into the first instance rather than replacing it.
        /// </summary>
        private DropInfoList _stLostList = null;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stLostList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stLostList {
            get { return _stLostList; }
            set { _stLostList = value; }
        }

        private DropInfoList _stDropList = null;

        /// <summary>
        /// Tag 10 (key 0x52) is independent of stLostList. Either may be absent, so readers must
        /// null-check each one separately.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        private int _iTreasureType = default(int);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iTreasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTreasureType {
            get { return _iTreasureType; }
            set { _iTreasureType = value; }
        }

        private int _iWorldid = default(int);

        /// <summary>
        /// Tag 12 still fits a one-byte key (12 &lt;&lt; 3 = 0x60). Any new tag above 15 would need
        /// a two-byte key. Renumbering an existing tag breaks compatibility with peers already
        /// using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iWorldid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldid {
            get { return _iWorldid; }
            set { _iWorldid = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so they survive a read-modify-write
        /// round trip. Stays null until the serializer or a caller asks for it with createIfMissing
        /// true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Reachable only through an IExtensible reference. Extensible.GetExtensionObject builds
        /// the store into the field on demand and returns null when none exists and createIfMissing
        /// is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
