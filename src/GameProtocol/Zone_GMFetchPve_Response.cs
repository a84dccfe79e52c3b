/*
 * Returns an integer result, an unsigned uin and two embedded records, BASEDBINFO under tag 3 and
 * FIGHTDBINFO under tag 4, as optional protobuf-net fields. Zero integers and null records are
 * left out when writing.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_GMFetchPve_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GMFetchPve_Response")]
    public partial class Zone_GMFetchPve_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_GMFetchPve_Response() {}
        private int _iResult = default(int);
        /// <summary>
        /// An unsigned value with TwosComplement format is written as a plain varint of its value,
        /// so values up to 127 take one byte and uint.MaxValue takes five; 0 is not written.
        /// </summary>
        private uint _uin = default(uint);
        /// <summary>
        /// Both embedded records start null and stay null after reading unless the sender included
        /// them; each is encoded independently, so one can be present without the other.
        /// </summary>
        private BASEDBINFO _stBaseInfo = default(BASEDBINFO);
        private FIGHTDBINFO _stFightInfo = default(FIGHTDBINFO);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint uin
        {
            get { return _uin; }
            set { _uin = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(BASEDBINFO))]
        public BASEDBINFO stBaseInfo
        {
            get { return _stBaseInfo; }
            set { _stBaseInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FIGHTDBINFO))]
        public FIGHTDBINFO stFightInfo
        {
            get { return _stFightInfo; }
            set { _stFightInfo = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
