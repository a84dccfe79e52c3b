/*
 * Reports the outcome of an extract step with a result code, batch and id values, a free-extract
 * time, extract count, score, rank and an embedded DropInfoList, as eight optional protobuf-net
 * fields numbered 1 to 8. The seven integers are written as varints and omitted when 0, and the
 * drop list is omitted when null. iBatchId and iActId use tags 2 and 3, matching
 * Zone_BestHeroRankList_Response, and fields this class does not recognise are kept in the
 * extension store.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ExtractBestHero_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExtractBestHero_Response")]
    public partial class Zone_ExtractBestHero_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ExtractBestHero_Response() {}
        private int _iResult = default(int);
        private int _iBatchId = default(int);
        private int _iActId = default(int);
        /// <summary>
        /// A plain int varint with no conversion applied by this class, so the sender's number
        /// passes through unchanged, and 0 cannot be told apart from an absent field.
        /// </summary>
        private int _iFreeExtractTime = default(int);
        private int _iExtractCount = default(int);
        /// <summary>
        /// Negative values are allowed by the type, but under TwosComplement each negative value
        /// costs ten bytes on the wire against one byte for 0 to 127; for example iScore = 100
        /// encodes as key 0x30 then 0x64.
        /// </summary>
        private int _iScore = default(int);
        private int _iRank = default(int);
        /// <summary>
        /// Null unless assigned; receivers get null when tag 8 is missing and must check before
        /// reading drops.
        /// </summary>
        private DropInfoList _stDropList = default(DropInfoList);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iBatchId
        {
            get { return _iBatchId; }
            set { _iBatchId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iActId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iActId
        {
            get { return _iActId; }
            set { _iActId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iFreeExtractTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iFreeExtractTime
        {
            get { return _iFreeExtractTime; }
            set { _iFreeExtractTime = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iExtractCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iExtractCount
        {
            get { return _iExtractCount; }
            set { _iExtractCount = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iRank
        {
            get { return _iRank; }
            set { _iRank = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DropInfoList))]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }



        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
