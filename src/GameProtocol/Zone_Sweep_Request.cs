/*
 * Protobuf-net request with two varint ints, iCrossId as field 1 and iSweepType as field 2. A zero
 * in either is not sent, and an unrecognised field is kept in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_Sweep_Request")]
        [global::System.Serializable]
        public class Zone_Sweep_Request : global::ProtoBuf.IExtensible
        {
            public Zone_Sweep_Request() {}
            
            /// <summary>
            /// Written with tag 0x08. The response repeats iCrossId as its own field 2, so the two
            /// classes use different numbers for the same name.
            /// </summary>
            private int _iCrossId = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iCrossId
            {
                get { return _iCrossId; }
                set { _iCrossId = value; }
            }
            /// <summary>
            /// Written with tag 0x10, so 1 encodes as 0x10 0x01. Zero is omitted and reads back as
            /// 0 on the other side.
            /// </summary>
            private int _iSweepType = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSweepType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iSweepType
            {
                get { return _iSweepType; }
                set { _iSweepType = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
