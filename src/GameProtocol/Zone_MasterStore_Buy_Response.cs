/*
 * Zone_MasterStore_Buy_Response returns five integers under tags 1 to 5. iItemid and iItemNum sit
 * at tags 2 and 3 here, rather than at 1 and 2 as in Zone_MasterStore_Buy_Request.
 */
namespace GameProtocol
{
    using System;
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_MasterStore_Buy_Response")]
    public partial class Zone_MasterStore_Buy_Response : global::ProtoBuf.IExtensible
    {
        public Zone_MasterStore_Buy_Response() {}
        
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// The tag numbers differ from the request, so copying raw bytes between the two messages
        /// would misplace every field. Copy values through the properties instead.
        /// </summary>
        private int _iItemid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iItemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iItemid
        {
            get { return _iItemid; }
            set { _iItemid = value; }
        }
        private int _iItemNum = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iItemNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iItemNum
        {
            get { return _iItemNum; }
            set { _iItemNum = value; }
        }
        private int _iBuyCount = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }
        /// <summary>
        /// Zero is omitted on write. A response with iCurHonor = 0 therefore carries no tag 5, and
        /// the receiver's property simply stays 0.
        /// </summary>
        private int _iCurHonor = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCurHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iCurHonor
        {
            get { return _iCurHonor; }
            set { _iCurHonor = value; }
        }
        /// <summary>
        /// Holds any tag above 5 or otherwise unknown, so such fields survive being read and
        /// written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
