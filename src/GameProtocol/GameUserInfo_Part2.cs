/*
 * Small protobuf-net message pairing uin and worldID with one handbook blob at tag 3. GameUserInfo
 * has a byte-array member of the same name at tag 24, so the bytes can be copied between the two.
 * The messages themselves are not wire-compatible, because tag 2 is a varint here and a string
 * there.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="GameUserInfo_Part2")]
    public class GameUserInfo_Part2 : IExtensible
    {
        public GameUserInfo_Part2() {}
        [ProtoMember(1, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint uin
        {
            get { return _uin;}
            set { _uin = value; }
        }
        private uint _uin;
        [ProtoMember(2, DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint worldID
        {
            get { return _worldID;}
            set { _worldID = value; }
        }
        private uint _worldID;
        /// <summary>
        /// Null by default and then omitted; on a fresh instance an absent tag leaves it null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"strHandBook", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public byte[] strHandBook
        {
            get { return _strHandBook;}
            set { _strHandBook = value; }
        }
        private byte[] _strHandBook;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
