/*
 * Protobuf-net message with six optional fields numbered 1 to 6: five varint ints and one nested
 * DropInfoList in field 3. The serializer omits ints equal to 0 and an unset stDropList. The
 * reader fills in only what it finds and leaves the rest at their initial values. Unrecognised
 * fields go to extensionObject and are written back on re-serialization.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_MallBuyItem_Response")]
        [global::System.Serializable]
        public class Zone_MallBuyItem_Response : global::ProtoBuf.IExtensible
        {
            public Zone_MallBuyItem_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. Zero is never put on the wire, so a missing field and an
            /// explicit 0 read back the same.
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
            /// Has the same name and type as the request's field 1 but is a separate slot in this
            /// message. Nothing in these classes copies one into the other, so the sender must set
            /// it.
            /// </summary>
            private int _iShopItemId = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iShopItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iShopItemId
            {
                get { return _iShopItemId; }
                set { _iShopItemId = value; }
            }
            /// <summary>
            /// Sent as a length-delimited field 3 with tag 0x1A, only when set. Nothing in this
            /// class creates an instance, so code reading a message that lacked field 3 gets the
            /// initial default and must check before use.
            /// </summary>
            private DropInfoList _stDropList = default(DropInfoList);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public DropInfoList stDropList
            {
                get { return _stDropList; }
                set { _stDropList = value; }
            }
            /// <summary>
            /// Fields 4, 5 and 6 are independent varints. The class keeps no link between these
            /// counts, so each must be set on its own when the response is built.
            /// </summary>
            private int _iBuyTimes = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iBuyTimes
            {
                get { return _iBuyTimes; }
                set { _iBuyTimes = value; }
            }
            private int _iDailyBuyTimes = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iDailyBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iDailyBuyTimes
            {
                get { return _iDailyBuyTimes; }
                set { _iDailyBuyTimes = value; }
            }
            /// <summary>
            /// Held as a signed 32-bit int with no unit fixed by this class. Zero is treated as the
            /// default and left off the wire (tag 0x30 otherwise).
            /// </summary>
            private int _iLastBuyTime = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iLastBuyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iLastBuyTime
            {
                get { return _iLastBuyTime; }
                set { _iLastBuyTime = value; }
            }
            /// <summary>
            /// Filled by protobuf-net through GetExtensionObject(true) when it meets a field number
            /// not declared above. It stays null for messages that use only fields 1 to 6.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
