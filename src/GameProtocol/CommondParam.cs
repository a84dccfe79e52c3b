/*
 * Holds two optional integer parameters as a protobuf-net message, which Zone_CommondGM_Request
 * carries as its stParam field. Both values travel as varints under tags 1 and 2, and fields this
 * class does not recognise are kept in the IExtensible extension store.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// CommondParam
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"CommondParam")]
    public partial class CommondParam : 
        global::ProtoBuf.IExtensible
    {
        public CommondParam() {}
        /// <summary>
        /// Both fields start at 0, and 0 is also the declared default, so a zero value is not
        /// written on the wire and reads back as 0; a sent zero and an absent field cannot be told
        /// apart.
        /// </summary>
        private int _iParamA = default(int);
        private int _iParamB = default(int);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iParamA", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iParamA
        {
            get { return _iParamA; }
            set { _iParamA = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iParamB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iParamB
        {
            get { return _iParamB; }
            set { _iParamB = value; }
        }


        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing set, then holds any
        /// unrecognised tags read from the wire so they are written out again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
