/*
 * Defines the protobuf-net nesting for PVE data. FIGHTDBINFO holds one PVEDBINFO, which holds a
 * list of PINSTANCEDBINFO records, an optional CrossGrpInfo and two int counters. Each
 * PINSTANCEDBINFO links to the cross types: one current OneCrossInfo, two PassedCrossInfo records
 * and a StarRewardInfo, all optional and null until set or read. Serializing the root recurses
 * through every non-null member and every list element in tag order, and each class keeps an
 * extension object so undeclared tags survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name = @"PINSTANCEDBINFO")]
    public class PINSTANCEDBINFO : IExtensible
    {
        private uint _pinstanceID;
        private int _iUnlockLevel;

        /// <summary>
        /// All four nested members start null; the explicit null initializers and the bare
        /// declarations behave alike. A null member is simply not written, so code reading a loaded
        /// record must check each one before use.
        /// </summary>
        private OneCrossInfo _stCurCross_W = null;
        private PassedCrossInfo _stCrossInfo;
        private PassedCrossInfo _stEliteCrossInfo_W = null;
        private int _iPveStars;
        private IExtension extensionObject;
        private StarRewardInfo _stStarRewardInfo;


        /// <summary>
        /// pinstanceID is a uint with varint encoding, so it takes one to five bytes and is omitted
        /// when it is 0.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"pinstanceID", DataFormat = DataFormat.TwosComplement)]
        public uint pinstanceID
        {
            get { return _pinstanceID; }
            set { _pinstanceID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"iUnlockLevel", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iUnlockLevel
        {
            get { return _iUnlockLevel; }
            set { _iUnlockLevel = value; }
        }


        [DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name = @"stCurCross_W", DataFormat = DataFormat.Default)]
        public OneCrossInfo stCurCross_W
        {
            get { return _stCurCross_W; }
            set { _stCurCross_W = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"stCrossInfo", DataFormat = DataFormat.Default)]
        public PassedCrossInfo stCrossInfo
        {
            get { return _stCrossInfo; }
            set { _stCrossInfo = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(5, IsRequired = false, Name = @"stEliteCrossInfo_W", DataFormat = DataFormat.Default)]
        public PassedCrossInfo stEliteCrossInfo_W
        {
            get { return _stEliteCrossInfo_W; }
            set { _stEliteCrossInfo_W = value; }
        }

        [DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name = @"stStarRewardInfo", DataFormat = DataFormat.Default)]
        public StarRewardInfo stStarRewardInfo
        {
            // The setter is listed before the getter. Accessor order has no effect on
            // serialization; only tag 6 matters.
            set { _stStarRewardInfo = value; }
            get { return _stStarRewardInfo; }
        }

        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"iPveStars", DataFormat = DataFormat.TwosComplement)]
        public int iPveStars
        {
            get { return _iPveStars; }
            set { _iPveStars = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        
    }


    [Serializable, ProtoContract(Name = @"PVEDBINFO")]
    public class PVEDBINFO : IExtensible
    {
        private CrossGrpInfo _stCrossGrpInfo = null;

        /// <summary>
        /// Never null. Loading appends each decoded PINSTANCEDBINFO, so merging into a populated
        /// instance can leave more than one entry with the same pinstanceID.
        /// </summary>
        private readonly List<PINSTANCEDBINFO> _stPinstances = new List<PINSTANCEDBINFO>();

        private int _iNextSweepTime;
        private int _iDailyClearCdTimes;

        private IExtension extensionObject;
        [ProtoMember(1, Name = @"stPinstances", DataFormat = DataFormat.Default)]
        public List<PINSTANCEDBINFO> stPinstances
        {
            get { return _stPinstances; }
        }

        /// <summary>
        /// Optional tag 2 holding the group counters. When it is absent after loading, this
        /// property is null, even though the list inside a present CrossGrpInfo never is.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"stCrossGrpInfo", DataFormat = DataFormat.Default)]
        public CrossGrpInfo stCrossGrpInfo
        {
            set { _stCrossGrpInfo = value; }
            get { return _stCrossGrpInfo; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"iNextSweepTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iNextSweepTime
        {
            get { return _iNextSweepTime; }
            set { _iNextSweepTime = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"iDailyClearCdTimes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iDailyClearCdTimes
        {
            get { return _iDailyClearCdTimes; }
            set { _iDailyClearCdTimes = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A root wrapper whose only member is the PVE data. With stPveInfos null, the whole message
    /// encodes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"FIGHTDBINFO")]
    public class FIGHTDBINFO : IExtensible
    {
        private PVEDBINFO _stPveInfos;
        
        private IExtension extensionObject;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"stPveInfos", DataFormat = DataFormat.Default)]
        public PVEDBINFO stPveInfos
        {
            get { return _stPveInfos; }
            set { _stPveInfos = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
