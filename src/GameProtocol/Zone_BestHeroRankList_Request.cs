/*
 * Asks for rank data identified by two optional integers, iBatchId at tag 1 and iActID at tag 2;
 * Zone_BestHeroRankList_Response returns the batch under tag 2 and the other id, spelled iActId,
 * under tag 3.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_BestHeroRankList_Request
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_BestHeroRankList_Request")]
    public partial class Zone_BestHeroRankList_Request : 
        global::ProtoBuf.IExtensible
    {
        public Zone_BestHeroRankList_Request() {}
        /// <summary>
        /// Zero is the declared default for both fields, so a request with iBatchId = 0 and iActID
        /// = 0 serializes to an empty byte array.
        /// </summary>
        private int _iBatchId = default(int);
        private int _iActID = default(int);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iBatchId
        {
            get { return _iBatchId; }
            set { _iBatchId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iActID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iActID
        {
            get { return _iActID; }
            set { _iActID = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
