/*
 * Defines a protobuf-net message of ten optional fields at tags 1 to 10: nine signed ints and
 * strName as a string at tag 3. An extension slot keeps fields this class does not declare. The
 * properties are plain get and set with no validation, so any ordering or uniqueness of iIdx
 * across several instances is left to the code that builds them. The iUpdate name and tag 10 match
 * WorldBossBase, but nothing in code ties the two classes together.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WorldBossRank")]
    public class WorldBossRank : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A value of 0 is not written, and it decodes back to 0 only because the default is also
        /// 0.
        /// </summary>
        private int _iIdx = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iIdx
        {
            get { return _iIdx; }
            set { _iIdx = value; }
        }

        /// <summary>
        /// Signed, as in WorldBossBase.iKillerRoleid, while RoleSummary keeps its id as a uint;
        /// moving a value between them needs a cast, and values above int.MaxValue do not fit here.
        /// </summary>
        private int _iRoleid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }

        /// <summary>
        /// Tag 3 has the key byte 0x1A, from (3 &lt;&lt; 3) | 2. An empty string is skipped, and
        /// "Al" would go out as 0x1A 0x02 0x41 0x6C.
        /// </summary>
        private string _strName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        private int _iRoleLv = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iRoleLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleLv
        {
            get { return _iRoleLv; }
            set { _iRoleLv = value; }
        }

        private int _iFightValue = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightValue
        {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }

        private int _iPicid = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iPicid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPicid
        {
            get { return _iPicid; }
            set { _iPicid = value; }
        }

        private int _iVipLv = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iVipLv
        {
            get { return _iVipLv; }
            set { _iVipLv = value; }
        }

        private int _iTalian = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iTalian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalian
        {
            get { return _iTalian; }
            set { _iTalian = value; }
        }

        /// <summary>
        /// Held in an int. If callers add to it in unchecked arithmetic, going past 2147483647
        /// wraps to a negative value, which then encodes as ten bytes.
        /// </summary>
        private int _iTotalHurt = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iTotalHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTotalHurt
        {
            get { return _iTotalHurt; }
            set { _iTotalHurt = value; }
        }

        /// <summary>
        /// Like every field here, a value of 0 is omitted, so a sender cannot mark it as explicitly
        /// cleared.
        /// </summary>
        private int _iUpdate = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"iUpdate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUpdate
        {
            get { return _iUpdate; }
            set { _iUpdate = value; }
        }
        /// <summary>
        /// Holds fields read from the wire that this class does not declare, so that serializing
        /// the object again writes them back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
