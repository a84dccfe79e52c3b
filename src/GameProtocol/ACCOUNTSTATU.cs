/*
 * Protobuf-net message with three optional signed integers at tags 1 to 3. Readers and writers
 * only need to agree on those tag numbers and wire types, not on property names. Unknown fields
 * read from a newer sender are kept in the extension object.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="ACCOUNTSTATU")]
    public class ACCOUNTSTATU : IExtensible
    {
        public ACCOUNTSTATU() {}
        /// <summary>
        /// A zero value is left out when writing, and on a fresh instance a missing tag leaves the
        /// backing field at zero, so zero and absent cannot be told apart.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"iBeginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iBeginTime
        {
            get { return _iBeginTime;}
            set { _iBeginTime = value; }
        }
        private int _iBeginTime;
        [ProtoMember(2, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iEndTime
        {
            get { return _iEndTime;}
            set { _iEndTime = value; }
        }
        private int _iEndTime;
        [ProtoMember(3, IsRequired = false, Name=@"iStatu", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iStatu
        {
            get { return _iStatu;}
            set { _iStatu = value; }
        }
        private int _iStatu;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
