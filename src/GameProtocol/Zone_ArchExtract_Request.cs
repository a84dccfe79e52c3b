/*
 * Carries two optional integers, iExtractCount under tag 1 and iType under tag 2, as a
 * protobuf-net request; Zone_ArchExtract_Response has fields of the same names, though iType sits
 * under tag 4 there.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ArchExtract_Request
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ArchExtract_Request")]
    public partial class Zone_ArchExtract_Request : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ArchExtract_Request() {}
        /// <summary>
        /// A value of 0 matches the declared default and is omitted on the wire, so a receiver
        /// cannot tell a sent 0 from a missing field.
        /// </summary>
        private int _iExtractCount = default(int);
        private int _iType = default(int);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iExtractCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iExtractCount
        {
            get { return _iExtractCount; }
            set { _iExtractCount = value; }
        }

        /// <summary>
        /// Only the number 2 identifies this field on the wire; renaming the property leaves the
        /// encoding unchanged, but changing the number breaks compatibility with existing senders
        /// and receivers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
