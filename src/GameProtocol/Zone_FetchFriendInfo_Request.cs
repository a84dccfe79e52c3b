/*
 * Request with two uint members, uin under tag 1 and iFetchType under tag 2, each written as an
 * unsigned varint and left out when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name = "Zone_FetchFriendInfo_Request")]
    public class Zone_FetchFriendInfo_Request : IExtensible
    {
        private uint _uin;

        private uint _iFetchType;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = "uin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uin
        {
            get { return this._uin; }
            set { this._uin = value; }
        }

        /// <summary>
        /// Nothing here checks iFetchType against a set of allowed values; any uint is carried as
        /// it is.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = "iFetchType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint iFetchType
        {
            get { return this._iFetchType; }
            set { this._iFetchType = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
