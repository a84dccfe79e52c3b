/*
 * Protobuf-net message with two varint ints: iResult is field 1 and iDropGrpId is field 2. Fields
 * the reader does not recognise are kept in extensionObject and written back on re-serialization.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_CheckGiftCdk_Response")]
        [global::System.Serializable]
        public class Zone_CheckGiftCdk_Response : global::ProtoBuf.IExtensible
        {
            public Zone_CheckGiftCdk_Response() {}
            
            /// <summary>
            /// TwosComplement writes the int as a plain varint, so 1 goes out as tag 0x08 then
            /// 0x01, while a negative value is sign-extended and takes ten bytes. Zero equals the
            /// DefaultValue and is not written, so an explicit 0 and a missing field read back the
            /// same.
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
            /// Written with tag 0x10. As with iResult, the value 0 is omitted and cannot be told
            /// apart from absence.
            /// </summary>
            private int _iDropGrpId = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDropGrpId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iDropGrpId
            {
                get { return _iDropGrpId; }
                set { _iDropGrpId = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
