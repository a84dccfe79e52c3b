/*
 * Protobuf-net message describing one hero: six signed integers, an optional nested HeroEquipData
 * and a repeated list of HeroSkill. The nested message and each list element are length-delimited
 * on the wire. The integers are plain varints, where any negative value costs ten bytes.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="HeroSummaryInfo")]
    public class HeroSummaryInfo : IExtensible
    {
        public HeroSummaryInfo() {}
        /// <summary>
        /// Zero is not written, so a hero whose index is 0 produces no bytes for this field.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"iHeroIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex;}
            set { _iHeroIndex = value; }
        }
        private int _iHeroIndex;
        [ProtoMember(2, IsRequired = false, Name=@"iHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iHeroId
        {
            get { return _iHeroId;}
            set { _iHeroId = value; }
        }
        private int _iHeroId;
        [ProtoMember(3, IsRequired = false, Name=@"iHeroFosterLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iHeroFosterLv
        {
            get { return _iHeroFosterLv;}
            set { _iHeroFosterLv = value; }
        }
        private int _iHeroFosterLv;
        [ProtoMember(4, IsRequired = false, Name=@"iHeroStepLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iHeroStepLv
        {
            get { return _iHeroStepLv;}
            set { _iHeroStepLv = value; }
        }
        private int _iHeroStepLv;
        /// <summary>
        /// Null by default and then not written. When tag 5 is present, protobuf-net creates the
        /// HeroEquipData if needed and fills it, so callers must check for null before reading
        /// stEquips.stItems.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"stEquips", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
        public HeroEquipData stEquips
        {
            get { return _stEquips;}
            set { _stEquips = value; }
        }
        private HeroEquipData _stEquips;
        [ProtoMember(6, IsRequired = false, Name=@"iStarLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iStarLv
        {
            get { return _iStarLv;}
            set { _iStarLv = value; }
        }
        private int _iStarLv;
        
        /// <summary>
        /// Never null and has no setter, so skills are added through the list itself. An empty list
        /// writes nothing, and decoding appends to whatever the list already holds.
        /// </summary>
        private readonly List<HeroSkill> _stSkills = new List<HeroSkill>();
        [ProtoMember(7, Name=@"stSkills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<HeroSkill> stSkills
        {
            get { return _stSkills; }
        }
            
        /// <summary>
        /// Declared after the list although its tag is 8; declaration order has no effect, since
        /// the encoding uses tag numbers.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"iBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int iBlood
        {
            get { return _iBlood;}
            set { _iBlood = value; }
        }
        private int _iBlood;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
