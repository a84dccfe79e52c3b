/*
 * Protobuf-net reply with three optional varint ints: iResult (1), iNextSweepTime (2) and
 * iResetTimes (3). Each is omitted when 0 and reads back as 0 when absent, so a receiver cannot
 * tell a zero from a value that was never sent. Unknown fields are kept in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_ResetSweepCD_Response")]
        [global::System.Serializable]
        public class Zone_ResetSweepCD_Response : global::ProtoBuf.IExtensible
        {
            public Zone_ResetSweepCD_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. A 0 result is not encoded, so a reply that sets only fields 2
            /// and 3 still reads back iResult as 0.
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
            /// Signed 32-bit int with no unit defined by this class. Written with tag 0x10 when
            /// nonzero, for example 300 as 0x10 0xAC 0x02.
            /// </summary>
            private int _iNextSweepTime = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNextSweepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iNextSweepTime
            {
                get { return _iNextSweepTime; }
                set { _iNextSweepTime = value; }
            }
            /// <summary>
            /// Written with tag 0x18. A count of 0 is omitted, and a negative count would take ten
            /// bytes.
            /// </summary>
            private int _iResetTimes = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iResetTimes
            {
                get { return _iResetTimes; }
                set { _iResetTimes = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
