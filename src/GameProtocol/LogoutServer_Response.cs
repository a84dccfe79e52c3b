/*
 * Defines a protobuf-net reply with two optional signed fields, iResult at tag 1 and iReason at
 * tag 2, plus an extension slot for fields it does not declare.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LogoutServer_Response")]
    public class LogoutServer_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Signed here, while the request's uReason is unsigned; both use varints, so values from 0
        /// to int.MaxValue have identical bytes in either. Only this field can carry a negative
        /// value, which takes ten bytes.
        /// </summary>
        private int _iReason = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReason
        {
            get { return _iReason; }
            set { _iReason = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
