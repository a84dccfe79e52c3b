/*
 * Defines a protobuf-net message of ten optional signed ints at tags 1 to 10. Each value is stored
 * in a private field and exposed through a plain getter and setter with no checks, so any int,
 * including a negative one, round-trips as set. Every tag is below 16, so each present field costs
 * one key byte plus a varint of one to five bytes for a non-negative value, or ten bytes for a
 * negative one. Fields at 0 are skipped, and the extension slot keeps fields this class does not
 * declare.
 */
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WorldBossBase")]
    public class WorldBossBase : global::ProtoBuf.IExtensible
    {
        private int _iType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }

        private int _iActiveType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iActiveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActiveType
        {
            get { return _iActiveType; }
            set { _iActiveType = value; }
        }

        /// <summary>
        /// No relation between iBossBlood and iCurBossBlood is enforced; the setters accept any
        /// pair, including a current value above this one or below zero.
        /// </summary>
        private int _iBossBlood = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iBossBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBossBlood
        {
            get { return _iBossBlood; }
            set { _iBossBlood = value; }
        }

        private int _iCurBossBlood = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iCurBossBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCurBossBlood
        {
            get { return _iCurBossBlood; }
            set { _iCurBossBlood = value; }
        }

        private int _iBossAttr = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iBossAttr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBossAttr
        {
            get { return _iBossAttr; }
            set { _iBossAttr = value; }
        }

        /// <summary>
        /// Stored as an int, so values above 2147483647 cannot be represented; a value such as
        /// 1000000 encodes as a three-byte varint.
        /// </summary>
        private int _iStartTime = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iStartTime
        {
            get { return _iStartTime; }
            set { _iStartTime = value; }
        }

        private int _iKillTime = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iKillTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iKillTime
        {
            get { return _iKillTime; }
            set { _iKillTime = value; }
        }

        private int _iBossLv = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iBossLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBossLv
        {
            get { return _iBossLv; }
            set { _iBossLv = value; }
        }

        /// <summary>
        /// Held as an int, although RoleSummary.uRoleId is a uint; both encode the same varint
        /// bytes for 0 through int.MaxValue.
        /// </summary>
        private int _iKillerRoleid = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iKillerRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iKillerRoleid
        {
            get { return _iKillerRoleid; }
            set { _iKillerRoleid = value; }
        }

        /// <summary>
        /// Tag 10 has the key byte 0x50, from (10 &lt;&lt; 3) | 0; a value of 0 is omitted like
        /// every other field here.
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
        /// the object again writes them back. It is created only when GetExtensionObject is called
        /// with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
