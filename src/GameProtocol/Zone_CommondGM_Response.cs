/*
 * Returns a single optional integer result code under tag 1 in reply to Zone_CommondGM_Request.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_CommondGM_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_CommondGM_Response")]
    public partial class Zone_CommondGM_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_CommondGM_Response() {}
        /// <summary>
        /// A result of 0 equals the default and is not written, so a reply with iResult = 0
        /// serializes to zero bytes and reads back as 0.
        /// </summary>
        private int _iResult = default(int);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
