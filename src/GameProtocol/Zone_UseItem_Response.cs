/*
 * Protobuf-net reply with eight optional fields numbered 1 to 8: seven varint ints and a nested
 * DropInfoList in field 5. Ints equal to 0 and an unset stDropList are left off the wire, so a
 * receiver sees initial values for every field the sender left at 0. The class holds no logic
 * linking these fields. Unknown field numbers are stored in extensionObject and written back when
 * the message is serialized again.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_UseItem_Response")]
        [global::System.Serializable]
        public class Zone_UseItem_Response : global::ProtoBuf.IExtensible
        {
            public Zone_UseItem_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. A 0 result is omitted, so it cannot be distinguished from a
            /// reply with no field 1.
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
            /// Written with tag 0x10. A slot id of 0 is omitted and reads back as 0 only because
            /// that is the initial value.
            /// </summary>
            private int _iSlotId = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iSlotId
            {
                get { return _iSlotId; }
                set { _iSlotId = value; }
            }
            /// <summary>
            /// Written with tag 0x18. A 32-bit signed varint: 300 becomes 0x18 0xAC 0x02, and a
            /// negative id takes ten bytes.
            /// </summary>
            private int _iItemId = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iItemId
            {
                get { return _iItemId; }
                set { _iItemId = value; }
            }
            /// <summary>
            /// Written with tag 0x20. A count of 0 is not sent, so an empty count and a missing one
            /// look the same to the reader.
            /// </summary>
            private int _iNum = default(int);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iNum
            {
                get { return _iNum; }
                set { _iNum = value; }
            }
            /// <summary>
            /// Length-delimited field 5 with tag 0x2A, written only when set. Nothing here creates
            /// an instance, so it keeps its default when the sender leaves it out.
            /// </summary>
            private DropInfoList _stDropList = default(DropInfoList);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public DropInfoList stDropList
            {
                get { return _stDropList; }
                set { _stDropList = value; }
            }
            /// <summary>
            /// Written with tag 0x30 when nonzero. It is independent of the other counters, and the
            /// class does not update any of them together.
            /// </summary>
            private int _iPVPFightCount = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iPVPFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iPVPFightCount
            {
                get { return _iPVPFightCount; }
                set { _iPVPFightCount = value; }
            }
            /// <summary>
            /// Written with tag 0x38. A value of 0 is omitted and reads back as 0.
            /// </summary>
            private int _iMasterCount = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iMasterCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iMasterCount
            {
                get { return _iMasterCount; }
                set { _iMasterCount = value; }
            }
            /// <summary>
            /// Written with tag 0x40, the last declared field. Any higher field number from a peer
            /// lands in extensionObject rather than here.
            /// </summary>
            private int _iDailyUsedCount = default(int);
            [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iDailyUsedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iDailyUsedCount
            {
                get { return _iDailyUsedCount; }
                set { _iDailyUsedCount = value; }
            }
            /// <summary>
            /// Created by protobuf-net through GetExtensionObject(true) only when it reads a field
            /// number outside 1 to 8. It stays null otherwise.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
