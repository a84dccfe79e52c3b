/*
 * Defines a protobuf-net reply holding one optional int, iResult, at tag 1, along with an
 * extension slot for fields it does not declare.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteName_Response")]
    public class DeleteName_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An iResult of 0 serializes to zero bytes, so an empty payload decodes to a message whose
        /// iResult is 0.
        /// </summary>
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
