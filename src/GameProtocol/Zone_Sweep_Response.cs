/*
 * Protobuf-net reply with seven fields: five varint ints, a repeated PveReward list in field 3 and
 * a nested PVEFightCount in field 4. Optional ints are written only when nonzero and the nested
 * value only when set. The list writes one entry per element, so an empty list adds nothing.
 * Unknown fields are kept in extensionObject and written back on re-serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GameProtocol
{
        [global::ProtoBuf.ProtoContract(Name=@"Zone_Sweep_Response")]
        [global::System.Serializable]
        public class Zone_Sweep_Response : global::ProtoBuf.IExtensible
        {
            public Zone_Sweep_Response() {}
            
            /// <summary>
            /// Written with tag 0x08. Zero is omitted, so a missing field reads back as 0.
            /// </summary>
            private int _iResult = default(int);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iResult
            {
                get { return _iResult; }
                set { _iResult = value; }
            }
            /// <summary>
            /// Field 2 here but field 1 in the request. Copy it by name rather than by field
            /// number.
            /// </summary>
            private int _iCrossId = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCrossId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iCrossId
            {
                get { return _iCrossId; }
                set { _iCrossId = value; }
            }
            
            /// <summary>
            /// Readonly and created with the instance, so it is never null. protobuf-net fills it
            /// through the getter by calling Add, so reading into an instance that already holds
            /// rewards appends to them.
            /// </summary>
            private readonly global::System.Collections.Generic.List<PveReward> _stRewards = new System.Collections.Generic.List<PveReward>();
            /// <summary>
            /// Has no setter and no DefaultValue, so each PveReward is written as its own
            /// length-delimited field 3 entry (tag 0x1A). Three rewards mean three tagged entries,
            /// and zero rewards mean none.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, Name=@"stRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public global::System.Collections.Generic.List<PveReward> stRewards
            {
                get { return _stRewards; }
            }
            
            /// <summary>
            /// Length-delimited field 4 with tag 0x22, written only when set. Nothing here creates
            /// an instance, so a reply lacking field 4 leaves the default in place.
            /// </summary>
            private PVEFightCount _stFightCount = default(PVEFightCount);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stFightCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValueAttribute(null)]
            public PVEFightCount stFightCount
            {
                get { return _stFightCount; }
                set { _stFightCount = value; }
            }
            /// <summary>
            /// Written with tag 0x28 when nonzero. It has the same name as field 2 of the reset
            /// reply but is set separately in each message.
            /// </summary>
            private int _iNextSweepTime = default(int);
            [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iNextSweepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iNextSweepTime
            {
                get { return _iNextSweepTime; }
                set { _iNextSweepTime = value; }
            }
            /// <summary>
            /// Written with tag 0x30. A value of 0 is omitted and cannot be told apart from
            /// absence.
            /// </summary>
            private int _iDailyFreeSweepTime = default(int);
            [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iDailyFreeSweepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iDailyFreeSweepTime
            {
                get { return _iDailyFreeSweepTime; }
                set { _iDailyFreeSweepTime = value; }
            }
            /// <summary>
            /// Written with tag 0x38. Like the other ints, it is a signed 32-bit varint, and a
            /// negative value would take ten bytes.
            /// </summary>
            private int _iAddSweepTime = default(int);
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iAddSweepTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValueAttribute(default(int))]
            public int iAddSweepTime
            {
                get { return _iAddSweepTime; }
                set { _iAddSweepTime = value; }
            }
            /// <summary>
            /// Created by protobuf-net only when a field number other than 1 to 7 arrives. It stays
            /// null otherwise.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }
}
