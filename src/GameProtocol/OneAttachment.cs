/*
 * Defines a protobuf-net message of three optional signed ints at tags 1 to 3, used as the element
 * type of MailAttachment.stAttachments, with an extension slot for fields it does not declare.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneAttachment")]
    public class OneAttachment : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each field that is written costs a one-byte key plus its varint. An item with all three
        /// fields at 0 has an empty body, but inside the parent list it still costs the two bytes
        /// 0x0A 0x00 and reads back as an item.
        /// </summary>
        private int _iDropType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iDropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDropType
        {
            get { return _iDropType; }
            set { _iDropType = value; }
        }

        private int _iDropId = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iDropId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDropId
        {
            get { return _iDropId; }
            set { _iDropId = value; }
        }

        /// <summary>
        /// A negative count is accepted and costs ten bytes; nothing here limits the range.
        /// </summary>
        private int _iDropNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iDropNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDropNum
        {
            get { return _iDropNum; }
            set { _iDropNum = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
