/*
 * Protobuf-net request carrying two varint ints, iOldFunGuideStep as field 1 and iNewFunGuideStep
 * as field 2. The class does not compare or order them, so any check between old and new happens
 * wherever they are read. Unknown fields are kept in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_UpdateFunGuideStep_Request")]
        [global::System.Serializable]
        public class Zone_UpdateFunGuideStep_Request : global::ProtoBuf.IExtensible
        {
            public Zone_UpdateFunGuideStep_Request() {}
            
            /// <summary>
            /// Written with tag 0x08. A step of 0 equals the DefaultValue and is not sent, so it
            /// reads back as 0 only because that is the initial value.
            /// </summary>
            private int _iOldFunGuideStep = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iOldFunGuideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iOldFunGuideStep
            {
                get { return _iOldFunGuideStep; }
                set { _iOldFunGuideStep = value; }
            }
            /// <summary>
            /// Written with tag 0x10, so 12 becomes 0x10 0x0C. Nothing here stops it from being
            /// equal to or lower than field 1.
            /// </summary>
            private int _iNewFunGuideStep = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNewFunGuideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iNewFunGuideStep
            {
                get { return _iNewFunGuideStep; }
                set { _iNewFunGuideStep = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
