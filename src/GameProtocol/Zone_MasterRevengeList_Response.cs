/*
 * MasterRevengeList wraps a repeated list of PvpHistoryInfo messages.
 * Zone_MasterRevengeList_Response carries it as stRevengeList under tag 2, next to an integer
 * result. MasterFightRank also embeds the same type as its stHistory member.
 */
namespace GameProtocol
{

    using System;
    using System.Collections.Generic;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterRevengeList")]
    public partial class MasterRevengeList : global::ProtoBuf.IExtensible
    {
        public MasterRevengeList() {}
        
        /// <summary>
        /// Readonly and never null. Each PvpHistoryInfo is written as its own 0x0A-keyed record.
        /// Reading appends to the existing list, so three records in the input add three entries to
        /// whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PvpHistoryInfo> _stList = new global::System.Collections.Generic.List<PvpHistoryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PvpHistoryInfo> stList
        {
            get { return _stList; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterRevengeList_Response")]
    public partial class Zone_MasterRevengeList_Response : global::ProtoBuf.IExtensible
    {
        public Zone_MasterRevengeList_Response() {}

        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Null when tag 2 is absent. That differs from a MasterRevengeList that is present but
        /// empty, which is written as 0x12 0x00.
        /// </summary>
        private MasterRevengeList _stRevengeList = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stRevengeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MasterRevengeList stRevengeList
        {
            get { return _stRevengeList; }
            set { _stRevengeList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
