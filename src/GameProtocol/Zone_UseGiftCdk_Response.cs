/*
 * Protobuf-net reply with an int iResult on field 1 and a nested DropInfoList on field 2. The int
 * is omitted when 0 and the list value when unset. A reader gets initial values for anything
 * missing, and unknown fields are kept in extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_UseGiftCdk_Response")]
        [global::System.Serializable]
        public class Zone_UseGiftCdk_Response : global::ProtoBuf.IExtensible
        {
            public Zone_UseGiftCdk_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. Zero is not sent, so a reply carrying only stDropList still
            /// decodes iResult as 0.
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
            /// Length-delimited field 2 with tag 0x12, written only when set. No instance is
            /// created in this class, so callers must check it before use.
            /// </summary>
            private DropInfoList _stDropList = default(DropInfoList);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public DropInfoList stDropList
            {
                get { return _stDropList; }
                set { _stDropList = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
