/*
 * Protobuf-net message holding a flat summary of one player: 22 optional fields, mostly unsigned
 * and signed integers plus two UTF-8 strings. Each property is a plain get/set over its backing
 * field with no checks, so whatever a caller assigns is what gets encoded. Zero numbers and empty
 * strings are omitted when writing, so a message with only a few fields on the wire is normal.
 * Fields from a newer schema that this class does not declare are held in the extension object and
 * written back out on re-serialisation.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="BasicPlayerSummary")]
    public class BasicPlayerSummary : IExtensible
    {
        public BasicPlayerSummary() {}
        /// <summary>
        /// DefaultValue(0L) is a long literal on a uint property and acts as its zero default, so 0
        /// is not written. Unsigned varints take one byte below 128 and two up to 16383; for
        /// example, 300 encodes as two bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iRoleId
        {
            get { return _iRoleId;}
            set { _iRoleId = value; }
        }
        private uint _iRoleId;
        [ProtoMember(2, IsRequired = false, Name=@"iRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iRoleLevel
        {
            get { return _iRoleLevel;}
            set { _iRoleLevel = value; }
        }
        private uint _iRoleLevel;
        /// <summary>
        /// Encoded as length-prefixed UTF-8. It starts as string.Empty, so a message without tag 3
        /// reads back as empty text rather than null. The setter also accepts null, and a null
        /// value is simply not written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"strNickName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strNickName
        {
            get { return _strNickName;}
            set { _strNickName = value; }
        }
        private string _strNickName = string.Empty;
        [ProtoMember(4, IsRequired = false, Name=@"iCrossStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iCrossStars
        {
            get { return _iCrossStars;}
            set { _iCrossStars = value; }
        }
        private uint _iCrossStars;
        [ProtoMember(5, IsRequired = false, Name=@"iLastLogOutTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iLastLogOutTime
        {
            get { return _iLastLogOutTime;}
            set { _iLastLogOutTime = value; }
        }
        private uint _iLastLogOutTime;
        [ProtoMember(6, IsRequired = false, Name=@"iFriendsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iFriendsNum
        {
            get { return _iFriendsNum;}
            set { _iFriendsNum = value; }
        }
        private uint _iFriendsNum;
        [ProtoMember(7, IsRequired = false, Name=@"iHeadImgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iHeadImgId
        {
            get { return _iHeadImgId;}
            set { _iHeadImgId = value; }
        }
        private uint _iHeadImgId;
        /// <summary>
        /// A signed int with TwosComplement is a plain varint. Non-negative values cost the same as
        /// a uint, but a negative value is sign-extended and always takes ten bytes: -1 becomes ten
        /// bytes where 1 is one.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"iViplv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iViplv
        {
            get { return _iViplv;}
            set { _iViplv = value; }
        }
        private int _iViplv;
        /// <summary>
        /// Any int is accepted and encoded unchanged; the class puts no range on it.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"iIsOnLine", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iIsOnLine
        {
            get { return _iIsOnLine;}
            set { _iIsOnLine = value; }
        }
        private int _iIsOnLine;
        [ProtoMember(10, IsRequired = false, Name=@"iMaxCrossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iMaxCrossID
        {
            get { return _iMaxCrossID;}
            set { _iMaxCrossID = value; }
        }
        private uint _iMaxCrossID;
        [ProtoMember(11, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iFightValue
        {
            get { return _iFightValue;}
            set { _iFightValue = value; }
        }
        private uint _iFightValue;
        [ProtoMember(12, IsRequired = false, Name=@"iTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iTalent
        {
            get { return _iTalent;}
            set { _iTalent = value; }
        }
        private uint _iTalent;
        [ProtoMember(13, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iUin
        {
            get { return _iUin;}
            set { _iUin = value; }
        }
        private uint _iUin;
        [ProtoMember(14, IsRequired = false, Name=@"iPvpNotify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iPvpNotify
        {
            get { return _iPvpNotify;}
            set { _iPvpNotify = value; }
        }
        private uint _iPvpNotify;
        [ProtoMember(15, IsRequired = false, Name=@"iMasterNotify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iMasterNotify
        {
            get { return _iMasterNotify;}
            set { _iMasterNotify = value; }
        }
        private uint _iMasterNotify;
        /// <summary>
        /// From tag 16 on, each field key needs two bytes on the wire instead of one. The key is
        /// the tag shifted left by three bits plus the wire type, and 16 &lt;&lt; 3 = 128 no longer
        /// fits in a seven-bit varint byte.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"iWrestNotify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iWrestNotify
        {
            get { return _iWrestNotify;}
            set { _iWrestNotify = value; }
        }
        private uint _iWrestNotify;
        [ProtoMember(17, IsRequired = false, Name=@"iGuildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iGuildID
        {
            get { return _iGuildID;}
            set { _iGuildID = value; }
        }
        private int _iGuildID;
        /// <summary>
        /// Same string rules as strNickName: it starts as string.Empty, and a null or empty value
        /// is left out when writing.
        /// </summary>
        [ProtoMember(18, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strGuildName
        {
            get { return _strGuildName;}
            set { _strGuildName = value; }
        }
        private string _strGuildName = string.Empty;
        [ProtoMember(19, IsRequired = false, Name=@"iDefFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iDefFightValue
        {
            get { return _iDefFightValue;}
            set { _iDefFightValue = value; }
        }
        private int _iDefFightValue;
        [ProtoMember(20, IsRequired = false, Name=@"iQualifyingScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iQualifyingScore
        {
            get { return _iQualifyingScore;}
            set { _iQualifyingScore = value; }
        }
        private int _iQualifyingScore;
        [ProtoMember(21, IsRequired = false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iWorldId
        {
            get { return _iWorldId;}
            set { _iWorldId = value; }
        }
        private int _iWorldId;
        [ProtoMember(22, IsRequired = false, Name=@"iQualifyingRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iQualifyingRank
        {
            get { return _iQualifyingRank;}
            set { _iQualifyingRank = value; }
        }
        private int _iQualifyingRank;
        /// <summary>
        /// Holds fields whose tags this class does not declare, created lazily when protobuf-net
        /// asks with createIfMissing true. This lets a build read and re-send a newer sender's
        /// message without dropping the extra fields.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
