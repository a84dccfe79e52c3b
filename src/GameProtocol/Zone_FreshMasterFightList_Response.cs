/*
 * MasterList wraps a repeated list of FightInfo messages. Zone_FreshMasterFightList_Response holds
 * six integers plus an optional MasterList under tag 6. Fields are written in tag order from 1 to
 * 7. If stFightList is set, it goes out as one length-delimited block whose body holds one record
 * per FightInfo. Reading reverses this and creates the MasterList only when tag 6 appears.
 * Zone_MasterTenList_Response carries the same MasterList type.
 */
namespace GameProtocol
{

    using System;
    using System.Collections.Generic;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterList")]
    public partial class MasterList : global::ProtoBuf.IExtensible
    {
        public MasterList() {}
        
        /// <summary>
        /// Never null and cannot be replaced. Deserializing into an existing MasterList appends to
        /// whatever the list already holds rather than clearing it, so clear stList before reusing
        /// an instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FightInfo> _stList = new global::System.Collections.Generic.List<FightInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FightInfo> stList
        {
            get { return _stList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FreshMasterFightList_Response")]
    public partial class Zone_FreshMasterFightList_Response : global::ProtoBuf.IExtensible
    {
        public Zone_FreshMasterFightList_Response() {}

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
        private int _iRemainFightCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRemainFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRemainFightCount
        {
            get { return _iRemainFightCount; }
            set { _iRemainFightCount = value; }
        }
        private int _iMasterScore = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iMasterScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMasterScore
        {
            get { return _iMasterScore; }
            set { _iMasterScore = value; }
        }
        /// <summary>
        /// Null until assigned or read. A response with no tag 6 leaves it null. That differs from
        /// a MasterList that is present but has an empty stList, which is still written as 0x32
        /// 0x00.
        /// </summary>
        private MasterList _stFightList = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"stFightList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MasterList stFightList
        {
            get { return _stFightList; }
            set { _stFightList = value; }
        }
        /// <summary>
        /// iType is at tag 7, after the nested list, so it is written last. Its tag also differs
        /// from Zone_FreshMasterFightList_Request, where iType is tag 1.
        /// </summary>
        private int _iType = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
