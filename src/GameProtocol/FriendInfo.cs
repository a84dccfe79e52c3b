/*
 * Defines protobuf-net contracts for ONEFRIENDINFO, FRIENDSOCIAL, FRIENDEVT, APPLYGUILDINFO and
 * FRIEND_COMBAT_RECORD records. Three of them embed a BasicPlayerSummary as an optional nested
 * message that stays null unless it is set or read from the wire. All scalar members are signed
 * ints, encoded as varints and left out of the output when zero. Each class keeps a protobuf-net
 * extension object so tags it does not declare are carried through a read-then-write cycle.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
 
namespace GameProtocol
{
    [Serializable, ProtoContract(Name = @"ONEFRIENDINFO")]
    public class ONEFRIENDINFO : IExtensible
    {
        private int _iRoleId;
        private int _iLastSendTime;
        private int _iLastAskTime;
        /// <summary>
        /// Starts null and stays null when tag 4 is absent, so readers of stBasicSummary must
        /// handle null. A null value is not written.
        /// </summary>
        private BasicPlayerSummary _stBasicSummary = null;

        private int _iCombatTimes;

        private IExtension extensionObject;

        /// <summary>
        /// Key byte 0x08 (tag 1, varint). For example, iRoleId = 1000 encodes as 08 E8 07.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

        /// <summary>
        /// No unit or epoch is fixed here. The value is stored and sent as given, and 0 cannot be
        /// told apart from unset.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iLastSendTime", DataFormat = DataFormat.TwosComplement)]
        public int iLastSendTime
        {
            get { return _iLastSendTime; }
            set { _iLastSendTime = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"iLastAskTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iLastAskTime
        {
            get { return _iLastAskTime; }
            set { _iLastAskTime = value; }
        }

        /// <summary>
        /// A nested message, written as key 0x22 (tag 4, wire type 2), then a length prefix, then
        /// the summary's own encoded fields. protobuf-net creates a new BasicPlayerSummary instance
        /// when it reads one.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"stBasicSummary", DataFormat = DataFormat.Default)]
        public BasicPlayerSummary stBasicSummary
        {
            get { return _stBasicSummary; }
            set { _stBasicSummary = value; }
        }

        /// <summary>
        /// Tag 5 follows the nested summary at tag 4. protobuf-net writes fields in tag order, so
        /// iCombatTimes comes after the summary bytes in the output.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"iCombatTimes", DataFormat = DataFormat.TwosComplement)]
        public int iCombatTimes
        {
            get { return _iCombatTimes; }
            set { _iCombatTimes = value; }
        }

        /// <summary>
        /// Returns the unknown-field store, creating it only when createIfMissing is true. When it
        /// is false and nothing has been stored, it returns null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Tags 1 to 4 have the same wire types as in ONEFRIENDINFO: three varint ints, then a nested
    /// summary. Bytes of one type therefore decode without error as the other, with values landing
    /// under the wrong names, so the message type must be known from context.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FRIENDSOCIAL")]
    public class FRIENDSOCIAL : IExtensible
    {
        private int _iSocialType;
        private int _iRoleId;
        private int _iTime;
        /// <summary>
        /// There is no initializer, but a reference field still starts null, which matches the
        /// DefaultValue(null) on its property.
        /// </summary>
        private BasicPlayerSummary _stBasicSummary;
        private IExtension extensionObject;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iSocialType", DataFormat = DataFormat.TwosComplement)]
        public int iSocialType
        {
            get { return _iSocialType; }
            set { _iSocialType = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"iTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"stBasicSummary", DataFormat = DataFormat.Default)]
        public BasicPlayerSummary stBasicSummary
        {
            get { return _stBasicSummary; }
            set { _stBasicSummary = value; }
        }



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }



    /// <summary>
    /// Holds four ints only, with no nested summary. The referenced friend appears only as a bare
    /// id in iFriendRoledId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FRIENDEVT")]
    public class FRIENDEVT : IExtensible
    {
        private int _iEvtId;
        private int _iFriendRoledId;
        private int _iEvtType;
        private int _iTime;
        private IExtension extensionObject;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iEvtId", DataFormat = DataFormat.TwosComplement)]
        public int iEvtId
        {
            get { return _iEvtId; }
            set { _iEvtId = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iFriendRoledId", DataFormat = DataFormat.TwosComplement)]
        public int iFriendRoledId
        {
            get { return _iFriendRoledId; }
            set { _iFriendRoledId = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iEvtType", DataFormat = DataFormat.TwosComplement)]
        public int iEvtType
        {
            get { return _iEvtType; }
            set { _iEvtType = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"iTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A single-field message. With iGuildId = 0 it serializes to zero bytes, and an empty buffer
    /// deserializes back to an instance holding 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"APPLYGUILDINFO")]
    public class APPLYGUILDINFO : IExtensible
    {
        private int _iGuildId;
        private IExtension extensionObject;
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iGuildId", DataFormat = DataFormat.TwosComplement)]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// Has the same tag-to-type shape as FRIENDSOCIAL (three ints, then a summary at tag 4).
    /// However, the summary property here is named stBasicPlySummary, so code must use that name
    /// for it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FRIEND_COMBAT_RECORD")]
    public class FRIEND_COMBAT_RECORD : IExtensible
    {
        private int _iRoleId;
        private int _iCombatResult;
        private int _iCombatTime;
        private BasicPlayerSummary _stBasicPlySummary = null;

        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"iRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iCombatResult", DataFormat = DataFormat.TwosComplement)]
        public int iCombatResult
        {
            get { return _iCombatResult; }
            set { _iCombatResult = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iCombatTime", DataFormat = DataFormat.TwosComplement)]
        public int iCombatTime
        {
            get { return _iCombatTime; }
            set { _iCombatTime = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"stBasicPlySummary", DataFormat = DataFormat.Default)]
        public BasicPlayerSummary stBasicPlySummary
        {
            get { return _stBasicPlySummary; }
            set { _stBasicPlySummary = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
