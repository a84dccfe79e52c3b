/*
 * Protobuf-net message bundling a player's identity numbers and counters with a set of byte-array
 * blobs. The blobs are length-delimited fields carried as-is: this class never parses them, so the
 * side that fills them must also be the side that reads them. Only tags and wire types define
 * compatibility. The first scalars omit Name and fall back to the property name, which does not
 * change the encoding. Null blobs, zero numbers and empty strings are all left out when writing.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="GameUserInfo")]
    public class GameUserInfo : IExtensible
    {
        public GameUserInfo() {}
        /// <summary>
        /// IsRequired is not given here and defaults to false, so this behaves like the other
        /// optional members and a zero is not written.
        /// </summary>
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint uin
        {
            get { return _uin;}
            set { _uin = value; }
        }
        private uint _uin;
        /// <summary>
        /// Starts as string.Empty, so a decoded message without tag 2 gives empty text, not null.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"nameKey", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string nameKey
        {
            get { return _nameKey;}
            set { _nameKey = value; }
        }
        private string _nameKey = string.Empty;
        /// <summary>
        /// Unsigned here, while BasicPlayerSummary.iWorldId is a signed int at tag 21. Tag numbers
        /// and types are set per message, so the two layouts are not interchangeable.
        /// </summary>
        [ProtoMember(3, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint worldID
        {
            get { return _worldID;}
            set { _worldID = value; }
        }
        private uint _worldID;
        /// <summary>
        /// iLevel, iFightValue, iMaxCrossId and iCrossStar follow the same pattern as uin: unsigned
        /// varints with zero skipped. For example, 100 fits in one byte and 200 needs two.
        /// </summary>
        [ProtoMember(4, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iLevel
        {
            get { return _iLevel;}
            set { _iLevel = value; }
        }
        private uint _iLevel;
        [ProtoMember(5, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iFightValue
        {
            get { return _iFightValue;}
            set { _iFightValue = value; }
        }
        private uint _iFightValue;
        [ProtoMember(6, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iMaxCrossId
        {
            get { return _iMaxCrossId;}
            set { _iMaxCrossId = value; }
        }
        private uint _iMaxCrossId;
        [ProtoMember(7, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint iCrossStar
        {
            get { return _iCrossStar;}
            set { _iCrossStar = value; }
        }
        private uint _iCrossStar;
        [ProtoMember(8, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId;}
            set { _iGuildId = value; }
        }
        private int _iGuildId;
        /// <summary>
        /// Tags 8 and 9 spell out Name and IsRequired, but they encode exactly like the unnamed
        /// scalars above.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strGuildName
        {
            get { return _strGuildName;}
            set { _strGuildName = value; }
        }
        private string _strGuildName = string.Empty;
        /// <summary>
        /// The default is null, so nothing is written while the property is unset. On a fresh
        /// instance an absent tag leaves it null, so readers must check for null before using the
        /// bytes. The array is stored by reference, so changing its contents after assignment
        /// changes what gets serialised.
        /// </summary>
        [ProtoMember(10, IsRequired = false, Name=@"strBaseSummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strBaseSummaryInfo
        {
            get { return _strBaseSummaryInfo;}
            set { _strBaseSummaryInfo = value; }
        }
        private byte[] _strBaseSummaryInfo;
        [ProtoMember(11, IsRequired = false, Name=@"strBaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strBaseInfo
        {
            get { return _strBaseInfo;}
            set { _strBaseInfo = value; }
        }
        private byte[] _strBaseInfo;
        [ProtoMember(12, IsRequired = false, Name=@"strFormSummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strFormSummaryInfo
        {
            get { return _strFormSummaryInfo;}
            set { _strFormSummaryInfo = value; }
        }
        private byte[] _strFormSummaryInfo;
        [ProtoMember(13, IsRequired = false, Name=@"strHeroInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strHeroInfo
        {
            get { return _strHeroInfo;}
            set { _strHeroInfo = value; }
        }
        private byte[] _strHeroInfo;
        [ProtoMember(14, IsRequired = false, Name=@"strItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strItemInfo
        {
            get { return _strItemInfo;}
            set { _strItemInfo = value; }
        }
        private byte[] _strItemInfo;
        [ProtoMember(15, IsRequired = false, Name=@"strFightInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strFightInfo
        {
            get { return _strFightInfo;}
            set { _strFightInfo = value; }
        }
        private byte[] _strFightInfo;
        /// <summary>
        /// Tags 16 and above take a two-byte field key, so these later blobs each cost one extra
        /// byte of framing compared with tags 1 to 15.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"strFriendInfo", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strFriendInfo
        {
            get { return _strFriendInfo;}
            set { _strFriendInfo = value; }
        }
        private byte[] _strFriendInfo;
        [ProtoMember(17, IsRequired = false, Name=@"strReserved1", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strReserved1
        {
            get { return _strReserved1;}
            set { _strReserved1 = value; }
        }
        private byte[] _strReserved1;
        [ProtoMember(18, IsRequired = false, Name=@"strReserved2", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strReserved2
        {
            get { return _strReserved2;}
            set { _strReserved2 = value; }
        }
        private byte[] _strReserved2;
        /// <summary>
        /// Unlike its neighbours this is a string, encoded as UTF-8 text rather than raw bytes, and
        /// it starts as string.Empty instead of null.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name=@"strChips", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string strChips
        {
            get { return _strChips;}
            set { _strChips = value; }
        }
        private string _strChips = string.Empty;
        [ProtoMember(20, IsRequired = false, Name=@"strWrestHistory", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strWrestHistory
        {
            get { return _strWrestHistory;}
            set { _strWrestHistory = value; }
        }
        private byte[] _strWrestHistory;
        /// <summary>
        /// Signed varint: a negative value takes ten bytes, and a value of 0 is not written at all.
        /// </summary>
        [ProtoMember(21, IsRequired = false, Name=@"iProtectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iProtectTime
        {
            get { return _iProtectTime;}
            set { _iProtectTime = value; }
        }
        private int _iProtectTime;
        [ProtoMember(22, IsRequired = false, Name=@"strPartner", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strPartner
        {
            get { return _strPartner;}
            set { _strPartner = value; }
        }
        private byte[] _strPartner;
        [ProtoMember(23, IsRequired = false, Name=@"strRecharge", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strRecharge
        {
            get { return _strRecharge;}
            set { _strRecharge = value; }
        }
        private byte[] _strRecharge;
        [ProtoMember(24, IsRequired = false, Name=@"strHandBook", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strHandBook
        {
            get { return _strHandBook;}
            set { _strHandBook = value; }
        }
        private byte[] _strHandBook;
        /// <summary>
        /// The setter takes any array, including an empty one; only null is treated as the default.
        /// </summary>
        [ProtoMember(25, IsRequired = false, Name=@"strOffLintData", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strOffLintData
        {
            get { return _strOffLintData;}
            set { _strOffLintData = value; }
        }
        private byte[] _strOffLintData;
        /// <summary>
        /// Holds raw bytes only; nothing in this class ties them to a particular message type.
        /// </summary>
        [ProtoMember(26, IsRequired = false, Name=@"strAccountStatu", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strAccountStatu
        {
            get { return _strAccountStatu;}
            set { _strAccountStatu = value; }
        }
        private byte[] _strAccountStatu;
        /// <summary>
        /// Keeps unknown tags, such as a tag 27 from a newer schema, so a decode and re-encode
        /// round trip does not lose them.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
