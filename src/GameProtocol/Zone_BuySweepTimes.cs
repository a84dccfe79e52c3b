/*
 * Zone_BuySweepTimes_Request declares no fields, so an instance with an empty extension slot
 * serializes to zero bytes. Zone_BuySweepTimes_Response returns three integers under tags 1 to 3,
 * each a varint that is left out when it is 0.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_BuySweepTimes_Request")]
    public partial class Zone_BuySweepTimes_Request : global::ProtoBuf.IExtensible
    {
        public Zone_BuySweepTimes_Request() {}
        /// <summary>
        /// Any tagged fields the input carries end up here, since the contract declares none.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_BuySweepTimes_Response")]
    public partial class Zone_BuySweepTimes_Response : global::ProtoBuf.IExtensible
    {
        public Zone_BuySweepTimes_Response() {}

        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Encoded as a signed varint without zigzag. A small positive count costs one byte after
        /// the key, for example 5 is written as 0x10 0x05, but any negative value costs ten bytes.
        /// </summary>
        private int _iCurAddSweepTimes = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCurAddSweepTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iCurAddSweepTimes
        {
            get { return _iCurAddSweepTimes; }
            set { _iCurAddSweepTimes = value; }
        }
        /// <summary>
        /// Zero is not written, so a value of 0 and a missing tag 3 decode the same.
        /// </summary>
        private int _iDailyBuyCount = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iDailyBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iDailyBuyCount
        {
            get { return _iDailyBuyCount; }
            set { _iDailyBuyCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
