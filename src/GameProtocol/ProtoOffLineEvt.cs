/*
 * Protobuf-net message for one entry of ProtoOffLineData: three unsigned varints and one signed
 * int at tags 1 to 4, all optional with zero omitted.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="ProtoOffLineEvt")]
    public class ProtoOffLineEvt : IExtensible
    {
        public ProtoOffLineEvt() {}
        [ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iRoleId
        {
            get { return _iRoleId;}
            set { _iRoleId = value; }
        }
        private uint _iRoleId;
        /// <summary>
        /// An unsigned 32-bit value: anything up to 4294967295 fits, taking at most five bytes as a
        /// varint.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"iTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iTime
        {
            get { return _iTime;}
            set { _iTime = value; }
        }
        private uint _iTime;
        [ProtoMember(3, IsRequired = false, Name=@"iEvtType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iEvtType
        {
            get { return _iEvtType;}
            set { _iEvtType = value; }
        }
        private uint _iEvtType;
        /// <summary>
        /// Signed, unlike the other three fields. A value of 5 takes one byte, but -5 is
        /// sign-extended and takes ten, so negative parameters make each event noticeably larger.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"iParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iParam
        {
            get { return _iParam;}
            set { _iParam = value; }
        }
        private int _iParam;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
