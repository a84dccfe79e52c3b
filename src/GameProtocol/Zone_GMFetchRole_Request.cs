/*
 * Asks for role data using an account string, a fetch type, a free-form string parameter, a world
 * id and an event value, as five optional protobuf-net fields numbered 1 to 5. The strings are
 * length-delimited UTF-8 and the integers are varints; empty strings and zeros are not encoded.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_GMFetchRole_Request
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GMFetchRole_Request")]
    public partial class Zone_GMFetchRole_Request : 
        global::ProtoBuf.IExtensible
    {
        public Zone_GMFetchRole_Request() {}
        /// <summary>
        /// Both string fields begin as the empty string rather than null, so after deserialization
        /// an absent field reads as an empty string, not null.
        /// </summary>
        private string _strAccount = System.String.Empty;
        private int _iFetchType = default(int);
        /// <summary>
        /// Carried as an uninterpreted string; this class does no parsing, so any structure inside
        /// it is up to sender and receiver.
        /// </summary>
        private string _strParam = System.String.Empty;
        private int _iWorldID = default(int);
        /// <summary>
        /// Tag 5; an event value of 0 is dropped on the wire and reads back as 0.
        /// </summary>
        private int _iEvent = default(int);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iFetchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iFetchType
        {
            get { return _iFetchType; }
            set { _iFetchType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strParam
        {
            get { return _strParam; }
            set { _strParam = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iEvent
        {
            get { return _iEvent; }
            set { _iEvent = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
