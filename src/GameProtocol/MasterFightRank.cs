/*
 * Defines three nested protobuf-net message contracts: MasterFightRank holds up to three optional
 * sub-messages, and one of them, MasterFightStore, wraps a repeated list of SingleMasterFightStore
 * entries of two integers each. Serializing walks this tree from the top and writes each member
 * under its tag number, skipping null members and integers equal to 0. Deserializing rebuilds the
 * same shape. While reading, unknown tags are kept in each object's extension slot, so an object
 * that is read and written again keeps fields this contract does not declare.
 */
namespace GameProtocol
{

    using System;
    using System.Collections.Generic;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleMasterFightStore")]
    public partial class SingleMasterFightStore : global::ProtoBuf.IExtensible
    {
        public SingleMasterFightStore() {}
        
        /// <summary>
        /// Uses wire tag 1 as a plain varint. For example, iItemid = 300 is written as the key byte
        /// 0x08 followed by 0xAC 0x02. A negative value takes ten bytes, because two's complement
        /// is sign-extended to 64 bits.
        /// </summary>
        private int _iItemid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        /// <summary>
        /// Because of the DefaultValue of 0 and IsRequired = false, a zero iNum is left off the
        /// wire. A reader cannot tell zero from absent, since both read back as 0.
        /// </summary>
        private int _iNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNum
        {
            get { return _iNum; }
            set { _iNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterFightStore")]
    public partial class MasterFightStore : global::ProtoBuf.IExtensible
    {
        public MasterFightStore() {}
        
        /// <summary>
        /// Readonly and getter-only, so the list is never null and cannot be swapped out. On read,
        /// protobuf-net appends each decoded entry to it. Each entry is written as its own
        /// length-delimited record under key 0x0A, so an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SingleMasterFightStore> _stStore = new global::System.Collections.Generic.List<SingleMasterFightStore>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stStore", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SingleMasterFightStore> stStore
        {
            get { return _stStore; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterFightRank")]
    public partial class MasterFightRank : global::ProtoBuf.IExtensible
    {
        public MasterFightRank() {}
        
        /// <summary>
        /// Null until set or read. A null member is not written, and a member missing from the
        /// input stays null, so callers must check stInfo, stHistory and stStoreInfo before use.
        /// </summary>
        private FightInfo _stInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public FightInfo stInfo
        {
            get { return _stInfo; }
            set { _stInfo = value; }
        }
        private MasterRevengeList _stHistory = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MasterRevengeList stHistory
        {
            get { return _stHistory; }
            set { _stHistory = value; }
        }
        private MasterFightStore _stStoreInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stStoreInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MasterFightStore stStoreInfo
        {
            get { return _stStoreInfo; }
            set { _stStoreInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
