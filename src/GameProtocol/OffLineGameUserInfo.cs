/*
 * Protobuf-net message of three bool flags at tags 1 to 3. Each flag encodes as its key followed
 * by a one-byte varint of 0 or 1. False is the default and is not written, so a message with all
 * three flags false is empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="OffLineGameUserInfo")]
    public class OffLineGameUserInfo : IExtensible
    {
        public OffLineGameUserInfo() {}
        /// <summary>
        /// A fresh instance has all three flags false, and decoding only sets the flags whose tags
        /// are present.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool iRoleId
        {
            get { return _iRoleId;}
            set { _iRoleId = value; }
        }
        private bool _iRoleId;
        [ProtoMember(2, IsRequired = false, Name=@"bFetchBasicSummary", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool bFetchBasicSummary
        {
            get { return _bFetchBasicSummary;}
            set { _bFetchBasicSummary = value; }
        }
        private bool _bFetchBasicSummary;
        [ProtoMember(3, IsRequired = false, Name=@"bHeroFormSummary", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
        public bool bHeroFormSummary
        {
            get { return _bHeroFormSummary;}
            set { _bHeroFormSummary = value; }
        }
        private bool _bHeroFormSummary;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
