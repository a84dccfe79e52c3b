/*
 * Defines one contract, Zone_ChargeToClient_Notify, with a string under tag 1 and two integers
 * under tags 2 and 3.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ChargeToClient_Notify")]
    public partial class Zone_ChargeToClient_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_ChargeToClient_Notify() {}
        
        /// <summary>
        /// Starts as string.Empty rather than null. As a length-delimited field, a strOrderId of
        /// "A1" goes out as the key 0x0A, the length 0x02 and then its two UTF-8 bytes.
        /// </summary>
        private string _strOrderId = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strOrderId
        {
            get { return _strOrderId; }
            set { _strOrderId = value; }
        }
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Uses tag 3. As with any scalar field, if tag 3 appears more than once in one input, the
        /// last value read wins.
        /// </summary>
        private int _iShopId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iShopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iShopId
        {
            get { return _iShopId; }
            set { _iShopId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
