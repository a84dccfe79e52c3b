/*
 * Defines the matching protobuf-net reply with eight optional fields: iResult takes tag 1, iType
 * and name_id keep tags 2 and 3, and the rest are renumbered. strName moves from tag 1 in the
 * request to tag 4 here, and the request's name_key at tag 4 appears here as namekey at tag 5.
 * Because only tags matter on the wire, bytes of one class decoded as the other put values into
 * the wrong properties. Unknown fields survive a decode and re-encode through the extension slot.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AddNewName_Response")]
    public class AddNewName_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A result of 0 equals the DefaultValue and is not written, so a reader cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        private uint _name_id = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint name_id
        {
            get { return _name_id; }
            set { _name_id = value; }
        }

        /// <summary>
        /// The key byte for this length-delimited tag 4 is 0x22, from (4 &lt;&lt; 3) | 2; an empty
        /// string matches the default and is omitted.
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        private string _namekey = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"namekey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string namekey
        {
            get { return _namekey; }
            set { _namekey = value; }
        }

        /// <summary>
        /// Signed int with TwosComplement: a negative uin costs ten bytes on the wire, and a value
        /// such as 100 costs one.
        /// </summary>
        private int _uin = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        private int _iAddType = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iAddType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAddType
        {
            get { return _iAddType; }
            set { _iAddType = value; }
        }

        private int _iReqAddZone = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iReqAddZone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqAddZone
        {
            get { return _iReqAddZone; }
            set { _iReqAddZone = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so they are written
        /// back when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
