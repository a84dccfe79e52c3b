/*
 * Sends four optional strings, account, phone, device id and system type, under tags 1 to 4 of a
 * protobuf-net message; each non-empty value is written as a length-prefixed UTF-8 field and empty
 * values are omitted.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_UserInfo_Request
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_UserInfo_Request")]
    public partial class Zone_UserInfo_Request : 
        global::ProtoBuf.IExtensible
    {
        public Zone_UserInfo_Request() {}
        /// <summary>
        /// All four strings begin as the empty string, which is also their declared default, so a
        /// field left unset produces no bytes and deserializes back to an empty string rather than
        /// null.
        /// </summary>
        private string _strAccount = System.String.Empty;
        private string _strPhone = System.String.Empty;
        private string _strDeviceID = System.String.Empty;
        private string _strSystemType = System.String.Empty;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strPhone
        {
            get { return _strPhone; }
            set { _strPhone = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strDeviceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strDeviceID
        {
            get { return _strDeviceID; }
            set { _strDeviceID = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strSystemType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strSystemType
        {
            get { return _strSystemType; }
            set { _strSystemType = value; }
        }


        /// <summary>
        /// Holds any unrecognised field from the wire so that relaying the message keeps it;
        /// protobuf-net creates it lazily through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
