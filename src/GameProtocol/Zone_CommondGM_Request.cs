/*
 * Carries a command request with account and role strings, selection and fetch types, a world id
 * and a nested CommondParam holding two integers, as six optional protobuf-net fields numbered 1
 * to 6. Strings and the nested message are length-delimited, while the integers are varints. Empty
 * strings, zero integers and a null parameter block are left out of the encoding.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_CommondGM_Request
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_CommondGM_Request")]
    public partial class Zone_CommondGM_Request : 
        global::ProtoBuf.IExtensible
    {
        public Zone_CommondGM_Request() {}
        /// <summary>
        /// Initialised to the empty string rather than null, which matches DefaultValue(""), so an
        /// empty account is not sent and a message without tag 1 still yields an empty string after
        /// reading.
        /// </summary>
        private string _strAccount = System.String.Empty;
        private int _iSelectType = default(int);
        /// <summary>
        /// Starts null, unlike the string fields; senders that need the two parameters must assign
        /// a CommondParam, and readers must check for null when tag 3 was absent.
        /// </summary>
        private CommondParam _stParam = default(CommondParam);
        private int _iFetchType = default(int);
        private int _iWorldID = default(int);
        /// <summary>
        /// Tag 6 follows iWorldID at tag 5; if null is assigned instead of a string, protobuf-net
        /// skips the field when writing.
        /// </summary>
        private string _strRole = System.String.Empty;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAccount
        {
            get { return _strAccount; }
            set { _strAccount = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iSelectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iSelectType
        {
            get { return _iSelectType; }
            set { _iSelectType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(CommondParam))]
        public CommondParam stParam
        {
            get { return _stParam; }
            set { _stParam = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iFetchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iFetchType
        {
            get { return _iFetchType; }
            set { _iFetchType = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iWorldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iWorldID
        {
            get { return _iWorldID; }
            set { _iWorldID = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"strRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strRole
        {
            get { return _strRole; }
            set { _strRole = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
