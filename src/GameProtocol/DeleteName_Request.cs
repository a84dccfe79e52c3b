/*
 * Defines a protobuf-net message with two optional fields, strName at tag 1 and iType at tag 2,
 * plus an extension slot that keeps any field number this class does not declare.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteName_Request")]
    public class DeleteName_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An empty name is skipped on write and reads back as the same empty string, because the
        /// initializer and the DefaultValue agree.
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        /// <summary>
        /// A value of 0 is skipped on write, and the reader falls back to the same 0.
        /// </summary>
        private int _iType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
