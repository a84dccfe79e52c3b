/*
 * Returns a result code, the batch and id values, two rank values and an embedded
 * ACTIVITY_BESTHERO, as six optional protobuf-net fields numbered 1 to 6. Integer fields are
 * varint-encoded and dropped when 0, and the embedded message is dropped when null. Unknown tags
 * are held in the extension store so they are written back out if the instance is serialized
 * again.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_BestHeroRankList_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_BestHeroRankList_Response")]
    public partial class Zone_BestHeroRankList_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_BestHeroRankList_Response() {}
        private int _iResult = default(int);
        private int _iBatchId = default(int);
        /// <summary>
        /// Spelled iActId here but iActID in the request; protobuf matches by tag number, not name,
        /// and the numbers differ as well (3 here, 2 there).
        /// </summary>
        private int _iActId = default(int);
        private int _iMaxRank = default(int);
        /// <summary>
        /// Because 0 is omitted as the default, a self rank of 0 and an unsent self rank read back
        /// the same; with iSelfRank = 12 the field encodes as key 0x28 followed by 0x0C.
        /// </summary>
        private int _iSelfRank = default(int);
        /// <summary>
        /// Null unless set; tag 6 is written as a length-delimited embedded message only when a
        /// value is present.
        /// </summary>
        private ACTIVITY_BESTHERO _stBestHeroInfo = default(ACTIVITY_BESTHERO);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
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
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActId
        {
            get { return _iActId; }
            set { _iActId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iMaxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iMaxRank
        {
            get { return _iMaxRank; }
            set { _iMaxRank = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iSelfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iSelfRank
        {
            get { return _iSelfRank; }
            set { _iSelfRank = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stBestHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ACTIVITY_BESTHERO))]
        public ACTIVITY_BESTHERO stBestHeroInfo
        {
            get { return _stBestHeroInfo; }
            set { _stBestHeroInfo = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
