/*
 * Zone_MasterStore_Buy_Request carries two integers at tags 1 and 2. Both are varint-encoded and
 * omitted when they are zero.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterStore_Buy_Request")]
    public partial class Zone_MasterStore_Buy_Request : global::ProtoBuf.IExtensible
    {
        public Zone_MasterStore_Buy_Request() {}
        
        private int _iItemid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        /// <summary>
        /// Written under key 0x10. With iItemid = 7 and iItemNum = 3, the whole message is the four
        /// bytes 0x08 0x07 0x10 0x03. With iItemNum = 0, only the first two bytes remain.
        /// </summary>
        private int _iItemNum = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
