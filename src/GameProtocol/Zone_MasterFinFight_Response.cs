/*
 * Zone_MasterFinFight_Response gathers six integers and two optional DropInfoList messages,
 * stDropList at tag 5 and stTeamInfo at tag 7. These are interleaved in tag order from 1 to 8.
 * Integers equal to 0 and null lists are skipped on write. On read, each absent member keeps its
 * starting value of 0 or null.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterFinFight_Response")]
    public partial class Zone_MasterFinFight_Response : global::ProtoBuf.IExtensible
    {
        public Zone_MasterFinFight_Response() {}
        
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iMasterIdx = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iMasterIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMasterIdx
        {
            get { return _iMasterIdx; }
            set { _iMasterIdx = value; }
        }
        private int _iMasterHornor = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iMasterHornor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMasterHornor
        {
            get { return _iMasterHornor; }
            set { _iMasterHornor = value; }
        }
        private int _iMasterScore = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMasterScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMasterScore
        {
            get { return _iMasterScore; }
            set { _iMasterScore = value; }
        }
        /// <summary>
        /// Null unless tag 5 was read or a value was assigned. If tag 5 appears twice in one input,
        /// protobuf-net merges the second block into the object built from the first rather than
        /// replacing it.
        /// </summary>
        private DropInfoList _stDropList = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        private int _iRemainCount = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRemainCount
        {
            get { return _iRemainCount; }
            set { _iRemainCount = value; }
        }
        /// <summary>
        /// Has the same DropInfoList type as stDropList but a different tag, 7, so only the tag
        /// tells the two apart. Swapping the tags would silently swap their contents for a peer
        /// that uses the old numbering.
        /// </summary>
        private DropInfoList _stTeamInfo = null;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"stTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public DropInfoList stTeamInfo
        {
            get { return _stTeamInfo; }
            set { _stTeamInfo = value; }
        }
        /// <summary>
        /// A signed int encoded as TwosComplement rather than ZigZag. A negative value such as -5
        /// therefore costs ten bytes after its key 0x40 instead of one.
        /// </summary>
        private int _iAddScore = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iAddScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAddScore
        {
            get { return _iAddScore; }
            set { _iAddScore = value; }
        }
        /// <summary>
        /// Any tag outside 1 to 8 that is read from the input is stored here and written back on
        /// the next serialize.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
