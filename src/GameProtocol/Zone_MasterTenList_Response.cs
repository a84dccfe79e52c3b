/*
 * Zone_MasterTenList_Response pairs an integer result at tag 1 with an optional MasterList at tag
 * 2. It uses the same list wrapper as Zone_FreshMasterFightList_Response.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterTenList_Response")]
    public partial class Zone_MasterTenList_Response : global::ProtoBuf.IExtensible
    {
        public Zone_MasterTenList_Response() {}

        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Null until set or read, and left out of the output while null. Receivers must check it
        /// before reading stTen.stList, which is itself never null.
        /// </summary>
        private MasterList _stTen = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stTen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public MasterList stTen
        {
            get { return _stTen; }
            set { _stTen = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
