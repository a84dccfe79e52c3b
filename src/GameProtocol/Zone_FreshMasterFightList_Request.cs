/*
 * Defines a single-field contract whose one integer, iType, travels under tag 1. When iType is 0
 * and the extension slot is empty, the message serializes to no bytes, and the receiver reads that
 * back as iType = 0.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FreshMasterFightList_Request")]
    public partial class Zone_FreshMasterFightList_Request : global::ProtoBuf.IExtensible
    {
        public Zone_FreshMasterFightList_Request() {}

        private int _iType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
