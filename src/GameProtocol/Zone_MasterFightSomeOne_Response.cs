/*
 * Defines a response that mixes an integer, a string, a nested RoleFightInfo message and another
 * integer, under tags 1 to 4 in that order.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterFightSomeOne_Response")]
    public partial class Zone_MasterFightSomeOne_Response : global::ProtoBuf.IExtensible
    {
        public Zone_MasterFightSomeOne_Response() {}
        
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Not null after construction. A read that finds no tag 2 leaves it as string.Empty.
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        /// <summary>
        /// Unlike strName, this member starts null and stays null when tag 3 is missing, so readers
        /// must test it before reaching into its fields. When present, it is written as a
        /// length-delimited block under key 0x1A.
        /// </summary>
        private RoleFightInfo _stInfo = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public RoleFightInfo stInfo
        {
            get { return _stInfo; }
            set { _stInfo = value; }
        }
        /// <summary>
        /// Zero is omitted on write and read back as 0.
        /// </summary>
        private int _iRemainCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRemainCount
        {
            get { return _iRemainCount; }
            set { _iRemainCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
