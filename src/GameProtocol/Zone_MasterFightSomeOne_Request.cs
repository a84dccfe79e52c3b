/*
 * Zone_MasterFightSomeOne_Request carries two integers at tags 1 and 2. Each is written as a
 * varint and left off the wire when it is zero.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterFightSomeOne_Request")]
    public partial class Zone_MasterFightSomeOne_Request : global::ProtoBuf.IExtensible
    {
        public Zone_MasterFightSomeOne_Request() {}
        
        private int _iRoleid = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        /// <summary>
        /// Held as a 32-bit int, so it cannot exceed 2,147,483,647. For example, iTime = 1000 is
        /// written as 0x10 0xE8 0x07.
        /// </summary>
        private int _iTime = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
