/*
 * Defines request and response contracts for Zone_BuyCrossTimes. The request carries one integer
 * under tag 1, and the response returns four integers under tags 1 to 4. The response also has an
 * iGrpId, but at tag 2 instead of tag 1, so code reading one message must not assume the other's
 * layout.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_BuyCrossTimes_Request")]
    public partial class Zone_BuyCrossTimes_Request : global::ProtoBuf.IExtensible
    {
        public Zone_BuyCrossTimes_Request() {}
        
        private int _iGrpId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGrpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iGrpId
        {
            get { return _iGrpId; }
            set { _iGrpId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_BuyCrossTimes_Response")]
    public partial class Zone_BuyCrossTimes_Response : global::ProtoBuf.IExtensible
    {
        public Zone_BuyCrossTimes_Response() {}

        /// <summary>
        /// iResult takes tag 1 in the response. Like every integer in this file, it is omitted when
        /// 0, so a result of 0 sends no bytes and the receiver still reads 0.
        /// </summary>
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Fields are identified on the wire by tag number, not by property name. Renaming iGrpId
        /// is harmless, but changing 2 to another number would make a peer that uses the old number
        /// treat the field as unknown and keep it only in its extension slot.
        /// </summary>
        private int _iGrpId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGrpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iGrpId
        {
            get { return _iGrpId; }
            set { _iGrpId = value; }
        }
        private int _iBuyCrossTimes = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iBuyCrossTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iBuyCrossTimes
        {
            get { return _iBuyCrossTimes; }
            set { _iBuyCrossTimes = value; }
        }
        private int _iBuyCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }
        /// <summary>
        /// Filled only when the input holds tags other than 1 to 4. protobuf-net keeps those bytes
        /// here, so writing the object back out preserves them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
