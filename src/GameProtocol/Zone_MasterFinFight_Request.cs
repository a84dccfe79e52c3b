/*
 * Defines a contract with a single integer, iPVPResult, under tag 1. A value of 2 is sent as 0x08
 * 0x02. A value of 0 writes nothing, so the receiver cannot tell an explicit 0 from an unset
 * field.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterFinFight_Request")]
    public partial class Zone_MasterFinFight_Request : global::ProtoBuf.IExtensible
    {
        public Zone_MasterFinFight_Request() {}
        
        private int _iPVPResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iPVPResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iPVPResult
        {
            get { return _iPVPResult; }
            set { _iPVPResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
