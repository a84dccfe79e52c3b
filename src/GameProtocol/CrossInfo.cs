/*
 * Defines protobuf-net contracts for per-cross progress and cross-group counters. OneCrossInfo
 * records one entry with counters, a flag and a repeated int list. PassedCrossInfo bundles a flag
 * with a list of OneCrossInfo, StarRewardInfo lists SingleStarRewardInfo entries that each carry
 * one index, and CrossGrpInfo lists OneCrossGrpInfo counter records. The wire layout follows the
 * ProtoMember tags alone, not the order of fields or properties in the source, so tags must stay
 * fixed once data exists. Each class keeps an extension object so that undeclared tags round-trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{

    [Serializable, ProtoContract(Name = @"OneCrossInfo")]
    public class OneCrossInfo : IExtensible
    {
        private uint _uCrossID;
        /// <summary>
        /// Declared beside the ID but serialized last, under tag 7. The list is created here, so it
        /// is never null, and it receives decoded values by Add, so merging into an existing
        /// instance appends to it.
        /// </summary>
        private readonly List<int> _iLuckyPoints = new List<int>();

        private int _iLuckyPoint;
        private uint _uPveStar;

        private uint _iCurFightCount_W;
        private uint _iCurResetCount_W;
        private bool _bIsPassed;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"uCrossID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint uCrossID
        {
            get { return _uCrossID; }
            set { _uCrossID = value; }
        }


        /// <summary>
        /// Signed and encoded as a plain varint, so any negative value is sign-extended and costs
        /// ten bytes on the wire. For example, -1 becomes nine 0xFF bytes followed by a final 0x01.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iLuckyPoint", DataFormat = DataFormat.TwosComplement)]
        public int iLuckyPoint
        {
            get { return _iLuckyPoint; }
            set { _iLuckyPoint = value; }
        }

        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"uPveStar", DataFormat = DataFormat.TwosComplement)]
        public uint uPveStar
        {
            get { return _uPveStar; }
            set { _uPveStar = value; }
        }

        /// <summary>
        /// An unsigned type with TwosComplement means a plain varint: values up to 127 take one
        /// byte and the maximum uint takes five, never ten as a negative int would.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"iCurFightCount_W", DataFormat = DataFormat.TwosComplement)]
        public uint iCurFightCount_W
        {
            get { return _iCurFightCount_W; }
            set { _iCurFightCount_W = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"iCurResetCount_W", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint iCurResetCount_W
        {
            get { return _iCurResetCount_W; }
            set { _iCurResetCount_W = value; }
        }

        /// <summary>
        /// Written as varint 1 for true. false equals the declared default and is omitted.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"bIsPassed", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool bIsPassed
        {
            get { return _bIsPassed; }
            set { _bIsPassed = value; }
        }


        /// <summary>
        /// Not marked packed, so each element gets its own key byte 0x38 (tag 7, wire type 0). The
        /// list [5, 10] encodes as 38 05 38 0A, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(7, Name = @"iLuckyPoints", DataFormat = DataFormat.TwosComplement)]
        public List<int> iLuckyPoints
        {
            get { return _iLuckyPoints; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// Wraps one index in its own message so it can be an element of StarRewardInfo.stStarRewards.
    /// An index of 0 is omitted on the wire and reads back as 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SingleStarRewardInfo")]
    public class SingleStarRewardInfo : IExtensible
    {
        private int _iRewardIndex;
        private IExtension extensionObject;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"iRewardIndex", DataFormat = DataFormat.TwosComplement)]
        public int iRewardIndex
        {
            get { return _iRewardIndex; }
            set { _iRewardIndex = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"StarRewardInfo")]
    public class StarRewardInfo : IExtensible
    {
        private readonly List<SingleStarRewardInfo> _stStarRewards = new List<SingleStarRewardInfo>();
        private IExtension extensionObject;
        [ProtoMember(1, Name = @"stStarRewards", DataFormat = DataFormat.Default)]
        public List<SingleStarRewardInfo> stStarRewards
        {
            get { return _stStarRewards; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }


    /// <summary>
    /// The flag and the list may both be empty. After reading a message without tag 2, stDetails is
    /// an empty list, not null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"PassedCrossInfo")]
    public class PassedCrossInfo : IExtensible
    {
        private readonly List<OneCrossInfo> _stDetails = new List<OneCrossInfo>();
        
        private bool _bIsPassed;
        private IExtension extensionObject;


        [ProtoMember(1, IsRequired = false, Name = @"bIsPassed", DataFormat = DataFormat.Default)]
        [DefaultValue(false)]
        public bool bIsPassed
        {
            get { return _bIsPassed; }
            set { _bIsPassed = value; }
        }

        [ProtoMember(2, Name = @"stDetails", DataFormat = DataFormat.Default)]
        public List<OneCrossInfo> stDetails
        {
            get { return _stDetails; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

    /// <summary>
    /// The counters here are signed int, unlike the uint counters of OneCrossInfo. Negative values
    /// can be represented, but each costs ten bytes when written.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OneCrossGrpInfo")]
    public class OneCrossGrpInfo : IExtensible
    {
        private int _iGrpId;

        private int _iCurFightCount;
        private int _iCurResetCount;

        private int _iBuyCount;
        private int _iBuyAddTimes;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"iGrpId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iGrpId
        {
            get { return _iGrpId; }
            set { _iGrpId = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"iCurFightCount", DataFormat = DataFormat.TwosComplement)]
        public int iCurFightCount
        {
            get { return _iCurFightCount; }
            set { _iCurFightCount = value; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"iCurResetCount", DataFormat = DataFormat.TwosComplement)]
        public int iCurResetCount
        {
            get { return _iCurResetCount; }
            set { _iCurResetCount = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"iBuyCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"iBuyAddTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iBuyAddTimes
        {
            get { return _iBuyAddTimes; }
            set { _iBuyAddTimes = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// PVEDBINFO holds this type under tag 2 as one nullable member. An absent group list therefore
    /// reads back as null there, while the list inside this class is never null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"CrossGrpInfo")]
    public class CrossGrpInfo : IExtensible
    {
        private readonly List<OneCrossGrpInfo> _stCrossGrpInfo = new List<OneCrossGrpInfo>();

        private IExtension extensionObject;

        [ProtoMember(1, Name = @"stCrossGrpInfo", DataFormat = DataFormat.Default)]
        public List<OneCrossGrpInfo> stCrossGrpInfo
        {
            get { return _stCrossGrpInfo; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }


    }
}
