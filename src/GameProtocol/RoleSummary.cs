/*
 * Defines a protobuf-net message with six optional fields at tags 1 to 6, four unsigned, one
 * signed and one string, plus an extension slot for fields it does not declare. Unlike the other
 * messages here, it declares an explicit public parameterless constructor, and protobuf-net uses
 * that constructor to create the instance before reading fields into it.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleSummary")]
    public class RoleSummary : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Field initializers run before this empty body, so a new instance starts with every
        /// number at 0 and an empty strNickName.
        /// </summary>
        public RoleSummary() { }

        private uint _uRoleId = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uRoleId
        {
            get { return _uRoleId; }
            set { _uRoleId = value; }
        }

        private uint _uProf = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uProf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uProf
        {
            get { return _uProf; }
            set { _uProf = value; }
        }

        private uint _uGender = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"uGender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uGender
        {
            get { return _uGender; }
            set { _uGender = value; }
        }

        /// <summary>
        /// Empty by default and then skipped on write. Otherwise the key byte 0x22 for tag 4 is
        /// followed by the UTF-8 byte length, so non-ASCII characters take more bytes than
        /// characters.
        /// </summary>
        private string _strNickName = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strNickName
        {
            get { return _strNickName; }
            set { _strNickName = value; }
        }

        private uint _uLevel = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"uLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uLevel
        {
            get { return _uLevel; }
            set { _uLevel = value; }
        }

        /// <summary>
        /// The only signed field in this message; a negative iWorldId costs ten bytes, and the uint
        /// fields never do.
        /// </summary>
        private int _iWorldId = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWorldId
        {
            get { return _iWorldId; }
            set { _iWorldId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
