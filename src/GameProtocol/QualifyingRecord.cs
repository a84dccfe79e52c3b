/*
 * Declares a protobuf-net message of thirteen optional fields, eleven ints and two strings. Each
 * field is a private backing field behind a plain property, and its ProtoMember tag fixes where it
 * sits in the encoded bytes. Encoding and decoding are done by protobuf-net from the attributes
 * alone; the class adds no logic. The extension object keeps fields this contract does not
 * declare, so a record read from a sender with more fields can be written again without losing
 * them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GameProtocol
{    
    /// <summary>
    /// Tags 1 to 13, not the property names, identify fields in the encoded bytes, so a property
    /// can be renamed freely but a renumbered tag no longer matches existing data. Every tag here
    /// is at most 15, so each field key fits in one byte; for example iScore at tag 10 as a varint
    /// has key (10 &lt;&lt; 3) | 0 = 0x50.
    /// </summary>
    [Serializable, ProtoContract(Name=@"QualifyingRecord")]
    public class QualifyingRecord : ProtoBuf.IExtensible
    {
        private int _iRecordType;
        /// <summary>
        /// The field starts at 0, which matches DefaultValue, so protobuf-net does not write a zero
        /// at all. A receiver therefore cannot tell 0 from a missing field. TwosComplement writes a
        /// plain varint, so a negative value such as -1 takes ten bytes, while 300 takes two.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"iRecordType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iRecordType
        {
            get { return _iRecordType; }
            set { _iRecordType = value; }
        }

        private int _iRoleId;
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

        private int _iWorldId;
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"iWorldId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iWorldId
        {
            get { return _iWorldId; }
            set { _iWorldId = value; }
        }

        /// <summary>
        /// Starting at string.Empty matches DefaultValue(""), so a new record does not return null
        /// here and an empty name is left off the wire; strName and strGuildName behave the same
        /// way.
        /// </summary>
        private string _strName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name=@"strName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        private string _strGuildName = string.Empty;
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name=@"strGuildName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string strGuildName
        {
            get { return _strGuildName; }
            set { _strGuildName = value; }
        }

        private int _iLevel;
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name=@"iLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iLevel
        {
            get { return _iLevel; }
            set { _iLevel = value; }
        }

        private int _iHeadImgId;
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name=@"iHeadImgId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iHeadImgId
        {
            get { return _iHeadImgId; }
            set { _iHeadImgId = value; }
        }

        private int _iTalentId;
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name=@"iTalentId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iTalentId
        {
            get { return _iTalentId; }
            set { _iTalentId = value; }
        }

        private int _iVipLv;
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name=@"iVipLv", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iVipLv
        {
            get { return _iVipLv; }
            set { _iVipLv = value; }
        }

        private int _iScore;
        [DefaultValue(default(int))]
        [ProtoMember(10, IsRequired = false, Name=@"iScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }

        /// <summary>
        /// Like the other int fields, this is written only when nonzero, so a receiver reads an
        /// omitted value back as 0.
        /// </summary>
        private int _iTime;
        [DefaultValue(default(int))]
        [ProtoMember(11, IsRequired = false, Name=@"iTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }

        private int _iAddRank;
        [DefaultValue(default(int))]
        [ProtoMember(12, IsRequired = false, Name=@"iAddRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iAddRank
        {
            get { return _iAddRank; }
            set { _iAddRank = value; }
        }

        private int _iAddScore;
        [DefaultValue(default(int))]
        [ProtoMember(13, IsRequired = false, Name=@"iAddScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int iAddScore
        {
            get { return _iAddScore; }
            set { _iAddScore = value; }
        }
        /// <summary>
        /// Holds any fields found during deserialization whose tags are not 1 to 13. It stays null
        /// until protobuf-net asks for it with createIfMissing set, and only then does the
        /// Extensible helper allocate it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Implemented explicitly, so it can be called only through an IExtensible reference and
        /// does not appear among the message's public properties.
        /// </summary>
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
