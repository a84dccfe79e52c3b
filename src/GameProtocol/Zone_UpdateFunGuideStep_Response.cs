/*
 * Protobuf-net reply with two optional varint ints, iResult (1) and iCurFunGuideStep (2). Values
 * equal to 0 are left off the wire and read back as 0. Fields not declared here are kept in
 * extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_UpdateFunGuideStep_Response")]
        [global::System.Serializable]
        public class Zone_UpdateFunGuideStep_Response : global::ProtoBuf.IExtensible
        {
            public Zone_UpdateFunGuideStep_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. A zero result is not encoded, so an empty payload decodes to
            /// iResult 0.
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
            /// Written with tag 0x10. It is a separate field from both step fields of the request,
            /// so the sender must fill it on its own.
            /// </summary>
            private int _iCurFunGuideStep = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCurFunGuideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iCurFunGuideStep
            {
                get { return _iCurFunGuideStep; }
                set { _iCurFunGuideStep = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
