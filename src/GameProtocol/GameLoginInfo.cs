/*
 * Defines the protobuf-net contract for a login snapshot. It has fourteen optional members under
 * tags 1 to 14, and each is backed by a private field with a plain getter and setter.
 * Nested-message members default to null and int members default to 0. protobuf-net leaves a
 * member out of the output when it equals that default, and leaves it at the default when the
 * input lacks it. Fields read from the wire that match no tag are kept through the IExtensible
 * hook.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// The ProtoContract name is the message name protobuf-net uses for this type, and
    /// [Serializable] also allows .NET binary serialization of the object graph.
    /// </summary>
    [Serializable, ProtoContract(Name = "GameLoginInfo")]
    public class GameLoginInfo : IExtensible
    {
        /// <summary>
        /// None of the sub-message fields below has an initializer, so each stays null until it is
        /// set or decoded from the input.
        /// </summary>
        private BASEDBINFO _stBaseInfo;

        private HERODBINFO _stHeroInfo;

        private ITEMDBINFO _stItemInfo;

        private FIGHTDBINFO _stFightInfo;

        private FRIENDDBINFO _stFriendInfo;

        private RESERVEDBINFO1 _stReserved1;

        private int _iEnergyMax;

        private int _iProtectTime;

        private RRCHARGEINFO _stRechargeInfo;

        private HANDBOOK _stHandBook;

        private RESERVEDBINFO2 _stReserved2;

        private int _iMasterCount;

        private MasterFightStore _stMasterStore;

        private ComposeList _stComposeList;

        /// <summary>
        /// Holds fields read from the wire that match none of tags 1 to 14, so they can be written
        /// back when the object is re-serialized; it stays null until GetExtensionObject creates
        /// it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The tag number identifies a field on the wire, not the property name or its place in the
        /// class, so changing a number breaks compatibility with data encoded under the old one.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "stBaseInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public BASEDBINFO stBaseInfo
        {
            get { return this._stBaseInfo; }
            set { this._stBaseInfo = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = "stHeroInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public HERODBINFO stHeroInfo
        {
            get { return this._stHeroInfo; }
            set { this._stHeroInfo = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = "stItemInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ITEMDBINFO stItemInfo
        {
            get { return this._stItemInfo; }
            set { this._stItemInfo = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = "stFightInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public FIGHTDBINFO stFightInfo
        {
            get { return this._stFightInfo; }
            set { this._stFightInfo = value; }
        }

        /// <summary>
        /// Zone_FetchFriendInfo_Response carries this same FRIENDDBINFO type on its own under its
        /// tag 2.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = "stFriendInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public FRIENDDBINFO stFriendInfo
        {
            get { return this._stFriendInfo; }
            set { this._stFriendInfo = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = "stReserved1", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public RESERVEDBINFO1 stReserved1
        {
            get { return this._stReserved1; }
            set { this._stReserved1 = value; }
        }

        /// <summary>
        /// TwosComplement writes the int as a plain varint, so small positive values take one or
        /// two bytes and any negative value takes ten; 0 equals the default and is not written.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = "iEnergyMax", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int iEnergyMax
        {
            get { return this._iEnergyMax; }
            set { this._iEnergyMax = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = "iProtectTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int iProtectTime
        {
            get { return this._iProtectTime; }
            set { this._iProtectTime = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = "stRechargeInfo", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public RRCHARGEINFO stRechargeInfo
        {
            get { return this._stRechargeInfo; }
            set { this._stRechargeInfo = value; }
        }

        /// <summary>
        /// The same HANDBOOK type is also carried alone by Zone_LoginServer_Response_Part2 under
        /// its tag 1.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name = "stHandBook", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public HANDBOOK stHandBook
        {
            get { return this._stHandBook; }
            set { this._stHandBook = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = "stReserved2", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public RESERVEDBINFO2 stReserved2
        {
            get { return this._stReserved2; }
            set { this._stReserved2 = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = "iMasterCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int iMasterCount
        {
            get { return this._iMasterCount; }
            set { this._iMasterCount = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = "stMasterStore", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public MasterFightStore stMasterStore
        {
            get { return this._stMasterStore; }
            set { this._stMasterStore = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = "stComposeList", DataFormat = DataFormat.Default)]
        [DefaultValue((string)null)]
        public ComposeList stComposeList
        {
            get { return this._stComposeList; }
            set { this._stComposeList = value; }
        }

        /// <summary>
        /// protobuf-net calls this while reading and writing; with createIfMissing true it
        /// allocates the store into extensionObject on first use, otherwise it returns the existing
        /// one, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
