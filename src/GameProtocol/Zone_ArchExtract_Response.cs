/*
 * Answers Zone_ArchExtract_Request with a result code, the extract count and type, an embedded
 * DropInfoList and an iArchCount value, as optional fields under tags 1 to 5. The integers use
 * varint encoding and are skipped when 0; the drop list is skipped when null.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ArchExtract_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ArchExtract_Response")]
    public partial class Zone_ArchExtract_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ArchExtract_Response() {}
        private int _iResult = default(int);
        /// <summary>
        /// Tag 2 here, the same as in the request, but iType moves from tag 2 in the request to tag
        /// 4 in this message, so values must be copied between the two by name, never by tag.
        /// </summary>
        private int _iExtractCount = default(int);
        /// <summary>
        /// Null until assigned; readers get null when the sender omitted tag 3 and must check
        /// before reading drops.
        /// </summary>
        private DropInfoList _stDropList = default(DropInfoList);
        private int _iType = default(int);
        private int _iArchCount = default(int);
        
        /// <summary>
        /// With a default of 0, an iResult of 0 produces no bytes at all; a response with only
        /// iResult = 2 set encodes as 0x08 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iExtractCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iExtractCount
        {
            get { return _iExtractCount; }
            set { _iExtractCount = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DropInfoList))]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iArchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iArchCount
        {
            get { return _iArchCount; }
            set { _iArchCount = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
