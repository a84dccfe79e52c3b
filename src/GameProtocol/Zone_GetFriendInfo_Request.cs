/*
 * Request of three uint members, ucReqType, uin and friend_uin under tags 1 to 3, each written as
 * an unsigned varint and left out when it is zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name = "Zone_GetFriendInfo_Request")]
    public class Zone_GetFriendInfo_Request : IExtensible
    {
        private uint _ucReqType;

        private uint _uin;

        private uint _friend_uin;

        private IExtension extensionObject;

        /// <summary>
        /// Nothing here narrows ucReqType below the full uint range; any value is encoded and
        /// decoded unchanged.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "ucReqType", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint ucReqType
        {
            get { return this._ucReqType; }
            set { this._ucReqType = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "uin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uin
        {
            get { return this._uin; }
            set { this._uin = value; }
        }

        /// <summary>
        /// Like the other two members, a zero friend_uin is not written, so after decoding, a zero
        /// value and an absent one look the same.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = "friend_uin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint friend_uin
        {
            get { return this._friend_uin; }
            set { this._friend_uin = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
