/*
 * Defines a protobuf-net message that pairs a repeated list of OneAttachment entries at tag 1 with
 * one optional int, iSourceType, at tag 2. Each list item is written as its own length-delimited
 * tag-1 record in list order. An empty list writes nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailAttachment")]
    public class MailAttachment : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so it is never null. protobuf-net fills it by
        /// adding items to this same instance, and callers change it with Add, Remove or Clear
        /// rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.OneAttachment> _stAttachments = new global::System.Collections.Generic.List<GameProtocol.OneAttachment>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stAttachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneAttachment> stAttachments
        {
            get { return _stAttachments; }
        }

        private int _iSourceType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iSourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSourceType
        {
            get { return _iSourceType; }
            set { _iSourceType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
