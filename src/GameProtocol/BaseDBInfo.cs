/*
 * Defines a protobuf-net message contract for one player record's base data: a nickname string,
 * over a hundred optional integer fields, three nested message fields and one repeated list.
 * protobuf-net's serializer walks the ProtoMember attributes. It writes each member under its tag
 * number and reads it back by that tag, so the numbers, not the property names, fix the wire
 * format. Members left at their declared default are not written. Fields whose tags match no
 * member here are kept in the extension object, so they survive being read and written again.
 */
namespace GameProtocol
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// ProtoContract registers the class with protobuf-net under the schema name BASEDBINFO, and
    /// Serializable also lets the .NET runtime formatters handle it. Implementing IExtensible lets
    /// protobuf-net keep fields it cannot match to a member instead of dropping them.
    /// </summary>
    [Serializable, ProtoContract(Name="BASEDBINFO")]
    public class BASEDBINFO : IExtensible
    {
        /// <summary>
        /// Holds the unknown wire fields. It stays null until GetExtensionObject is asked to create
        /// it, so an instance that never meets an unknown tag carries no extra storage.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// The list is created once with the object and the field is readonly, so deserialization
        /// adds elements to this instance rather than assigning a new list. Reading into an object
        /// that already holds entries therefore appends to them.
        /// </summary>
        private readonly List<GraverLucky> _GraverLuckyList = new List<GraverLucky>();
        /// <summary>
        /// Starts as an empty string, so a fresh instance returns "" rather than null from
        /// szNickName. Because that matches the DefaultValue on the property, a nickname that was
        /// never set is not written.
        /// </summary>
        private string _szNickName = string.Empty;

        /// <summary>
        /// Tag 1 is a length-delimited string, so its key byte is (1 &lt;&lt; 3) | 2 = 10. No
        /// member uses tag 2, so a field 2 in incoming data goes to the extension object.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="szNickName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string szNickName
        {
            get
            {
                return this._szNickName;
            }
            set
            {
                this._szNickName = value;
            }
        }

        /// <summary>
        /// Integer members use TwosComplement, which is a plain varint. Values 0 to 127 take one
        /// byte and 300 takes two, but any negative value takes ten because it is sign-extended to
        /// 64 bits. With DefaultValue(0) a zero is not written at all, and a reader that finds no
        /// field 3 gets 0. The key for tag 3 is (3 &lt;&lt; 3) | 0 = 24.
        /// </summary>
        [ProtoMember(3, IsRequired=false, Name="iLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLevel { get; set; }

        [ProtoMember(4, IsRequired=false, Name="iExp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iExp { get; set; }

        [ProtoMember(5, IsRequired=false, Name="iCO", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iCO { get; set; }

        [ProtoMember(6, IsRequired=false, Name="iCA", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iCA { get; set; }

        [ProtoMember(7, IsRequired=false, Name="iTalentPoints", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iTalentPoints { get; set; }

        [ProtoMember(8, IsRequired=false, Name="iEnergy", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iEnergy { get; set; }

        /// <summary>
        /// This is the only unsigned member, and it is still written as a varint. Values above
        /// int.MaxValue cost five bytes, but they never grow to ten the way negative ints do.
        /// </summary>
        [ProtoMember(9, IsRequired=false, Name="uStatus", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint uStatus { get; set; }

        [ProtoMember(10, IsRequired=false, Name="iGender", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iGender { get; set; }

        [ProtoMember(11, IsRequired=false, Name="iLastLogin", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLastLogin { get; set; }

        [ProtoMember(12, IsRequired=false, Name="iLastLogout", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLastLogout { get; set; }

        /// <summary>
        /// The order of attributes inside the brackets has no effect, so DefaultValue placed before
        /// ProtoMember behaves the same as placed after it.
        /// </summary>
        [DefaultValue(0), ProtoMember(13, IsRequired=false, Name="iCreateTime", DataFormat=DataFormat.TwosComplement)]
        public int iCreateTime { get; set; }

        [ProtoMember(14, IsRequired=false, Name="iOnlineTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iOnlineTime { get; set; }

        [DefaultValue(0), ProtoMember(15, IsRequired=false, Name="iLoginCount", DataFormat=DataFormat.TwosComplement)]
        public int iLoginCount { get; set; }

        /// <summary>
        /// Tags from here on are written partly in hex, but only the number matters: 0x10 is 16.
        /// From tag 16 upward the field key no longer fits in one byte, since (16 &lt;&lt; 3) | 0 =
        /// 128 encodes as two varint bytes. Every member from here to the end of the class
        /// therefore costs two bytes of key when written.
        /// </summary>
        [ProtoMember(0x10, IsRequired=false, Name="iForbidTalkingTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iForbidTalkingTime { get; set; }

        [ProtoMember(0x11, IsRequired=false, Name="iLoginTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLoginTime { get; set; }

        [ProtoMember(0x12, IsRequired=false, Name="iLogoutTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLogoutTime { get; set; }

        [ProtoMember(0x13, IsRequired=false, Name="iLastRecoverTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLastRecoverTime { get; set; }

        /// <summary>
        /// Decimal and hex tags are mixed: this one is 20, and the one before it is 0x13 = 19.
        /// Counting the message and list fields, every number from 3 to 112 is taken by exactly one
        /// member, and each must stay unique within the class.
        /// </summary>
        [ProtoMember(20, IsRequired=false, Name="iBeginnerGuideStep", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iBeginnerGuideStep { get; set; }

        [ProtoMember(0x15, IsRequired=false, Name="iFineSoul", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iFineSoul { get; set; }

        [ProtoMember(0x16, IsRequired=false, Name="iExcellentSoul", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iExcellentSoul { get; set; }

        [ProtoMember(0x17, IsRequired=false, Name="iEpicSoul", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iEpicSoul { get; set; }

        [DefaultValue(0), ProtoMember(0x18, IsRequired=false, Name="iLegendSoul", DataFormat=DataFormat.TwosComplement)]
        public int iLegendSoul { get; set; }

        [ProtoMember(0x19, IsRequired=false, Name="iCurExtractCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iCurExtractCount { get; set; }

        [ProtoMember(0x1a, IsRequired=false, Name="iRefineGoldDayCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iRefineGoldDayCount { get; set; }

        [ProtoMember(0x1b, IsRequired=false, Name="iVIPLevel", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iVIPLevel { get; set; }

        [ProtoMember(0x1c, IsRequired=false, Name="iBuyCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iBuyCount { get; set; }

        [ProtoMember(0x1d, IsRequired=false, Name="iLunchGetEnergy", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLunchGetEnergy { get; set; }

        [ProtoMember(30, IsRequired=false, Name="iDinnerGetEnergy", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iDinnerGetEnergy { get; set; }

        [DefaultValue(0), ProtoMember(0x1f, IsRequired=false, Name="iContinueLoginBeginTime", DataFormat=DataFormat.TwosComplement)]
        public int iContinueLoginBeginTime { get; set; }

        [ProtoMember(0x20, IsRequired=false, Name="iFirstLoginInit", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iFirstLoginInit { get; set; }

        [DefaultValue(0), ProtoMember(0x21, IsRequired=false, Name="iGameFunctionGuideStep", DataFormat=DataFormat.TwosComplement)]
        public int iGameFunctionGuideStep { get; set; }

        [ProtoMember(0x22, IsRequired=false, Name="iXZExtractHeroCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iXZExtractHeroCount { get; set; }

        [ProtoMember(0x23, IsRequired=false, Name="iZSExtractHeroCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iZSExtractHeroCount { get; set; }

        [ProtoMember(0x24, IsRequired=false, Name="iSoulJadeAmt", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSoulJadeAmt { get; set; }

        [DefaultValue(0), ProtoMember(0x25, IsRequired=false, Name="iCurFightCount", DataFormat=DataFormat.TwosComplement)]
        public int iCurFightCount { get; set; }

        [ProtoMember(0x26, IsRequired=false, Name="iIsGetFightAward", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iIsGetFightAward { get; set; }

        [DefaultValue(0), ProtoMember(0x27, IsRequired=false, Name="iHonorValue", DataFormat=DataFormat.TwosComplement)]
        public int iHonorValue { get; set; }

        /// <summary>
        /// A nested message field. DataFormat.Default writes the PVPSTORE as a length-delimited
        /// sub-message under tag 40, with key (40 &lt;&lt; 3) | 2 = 322. A null reference is not
        /// written. When field 40 is absent, a freshly created instance keeps the property null
        /// after reading, so callers must check for null before using it.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(40, IsRequired=false, Name="stpvpinfo", DataFormat=DataFormat.Default)]
        public PVPSTORE stpvpinfo { get; set; }

        [DefaultValue(0), ProtoMember(0x29, IsRequired=false, Name="iRemainPVPCount", DataFormat=DataFormat.TwosComplement)]
        public int iRemainPVPCount { get; set; }

        [DefaultValue(0), ProtoMember(0x2a, IsRequired=false, Name="iCrossStars", DataFormat=DataFormat.TwosComplement)]
        public int iCrossStars { get; set; }

        [ProtoMember(0x2b, IsRequired=false, Name="iMaxCrossId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iMaxCrossId { get; set; }

        [ProtoMember(0x2c, IsRequired=false, Name="iFightValue", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iFightValue { get; set; }

        [ProtoMember(0x2d, IsRequired=false, Name="iHeadImgId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iHeadImgId { get; set; }

        /// <summary>
        /// Another nested message, under tag 46 with key (46 &lt;&lt; 3) | 2 = 370, which takes two
        /// bytes. Like stpvpinfo, it is null unless it is set or present on the wire.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(0x2e, IsRequired=false, Name="stHeadImg", DataFormat=DataFormat.Default)]
        public UNLOCKHEADIMG stHeadImg { get; set; }

        [ProtoMember(0x2f, IsRequired=false, Name="iPvpIdx", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPvpIdx { get; set; }

        [ProtoMember(0x30, IsRequired=false, Name="iWrestCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iWrestCount { get; set; }

        [DefaultValue(0), ProtoMember(0x31, IsRequired=false, Name="iWrestRemainCount", DataFormat=DataFormat.TwosComplement)]
        public int iWrestRemainCount { get; set; }

        [ProtoMember(50, IsRequired=false, Name="iWrestLucky", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iWrestLucky { get; set; }

        [ProtoMember(0x33, IsRequired=false, Name="iMaxRewardPvpIdx", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iMaxRewardPvpIdx { get; set; }

        [DefaultValue(0), ProtoMember(0x34, IsRequired=false, Name="iFirstPvp", DataFormat=DataFormat.TwosComplement)]
        public int iFirstPvp { get; set; }

        [ProtoMember(0x35, IsRequired=false, Name="iFirstWrest", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iFirstWrest { get; set; }

        [ProtoMember(0x36, IsRequired=false, Name="iPvpLastTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPvpLastTimes { get; set; }

        [DefaultValue(0), ProtoMember(0x37, IsRequired=false, Name="iWorldChannalCount", DataFormat=DataFormat.TwosComplement)]
        public int iWorldChannalCount { get; set; }

        [DefaultValue(0), ProtoMember(0x38, IsRequired=false, Name="iFirstRecharge", DataFormat=DataFormat.TwosComplement)]
        public int iFirstRecharge { get; set; }

        [ProtoMember(0x39, IsRequired=false, Name="iDailySendAmt", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iDailySendAmt { get; set; }

        [ProtoMember(0x3a, IsRequired=false, Name="iDailyGetAmt", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iDailyGetAmt { get; set; }

        [DefaultValue(0), ProtoMember(0x3b, IsRequired=false, Name="iDailyFreeSweepTimes", DataFormat=DataFormat.TwosComplement)]
        public int iDailyFreeSweepTimes { get; set; }

        [ProtoMember(60, IsRequired=false, Name="iDailyBuySweepTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iDailyBuySweepTimes { get; set; }

        [DefaultValue(0), ProtoMember(0x3d, IsRequired=false, Name="iAddSweepTimes", DataFormat=DataFormat.TwosComplement)]
        public int iAddSweepTimes { get; set; }

        [ProtoMember(0x3e, IsRequired=false, Name="iNightsnack", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iNightsnack { get; set; }

        [ProtoMember(0x3f, IsRequired=false, Name="iWorldBClearCD", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iWorldBClearCD { get; set; }

        [DefaultValue(0), ProtoMember(0x40, IsRequired=false, Name="iEquipSoulJade", DataFormat=DataFormat.TwosComplement)]
        public int iEquipSoulJade { get; set; }

        [ProtoMember(0x41, IsRequired=false, Name="iPvpStoreFreshCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPvpStoreFreshCount { get; set; }

        [DefaultValue(0), ProtoMember(0x42, IsRequired=false, Name="iPvpNotify", DataFormat=DataFormat.TwosComplement)]
        public int iPvpNotify { get; set; }

        [DefaultValue(0), ProtoMember(0x43, IsRequired=false, Name="iMasterNotify", DataFormat=DataFormat.TwosComplement)]
        public int iMasterNotify { get; set; }

        [ProtoMember(0x44, IsRequired=false, Name="iWrestNotify", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iWrestNotify { get; set; }

        [DefaultValue(0), ProtoMember(0x45, IsRequired=false, Name="iWrestBuyCount", DataFormat=DataFormat.TwosComplement)]
        public int iWrestBuyCount { get; set; }

        [DefaultValue(0), ProtoMember(70, IsRequired=false, Name="iWrestRecoverCount", DataFormat=DataFormat.TwosComplement)]
        public int iWrestRecoverCount { get; set; }

        [DefaultValue(0), ProtoMember(0x47, IsRequired=false, Name="iPrestige", DataFormat=DataFormat.TwosComplement)]
        public int iPrestige { get; set; }

        [DefaultValue(0), ProtoMember(0x48, IsRequired=false, Name="iActiveVal", DataFormat=DataFormat.TwosComplement)]
        public int iActiveVal { get; set; }

        [ProtoMember(0x49, IsRequired=false, Name="iPVPCDTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iPVPCDTime { get; set; }

        [ProtoMember(0x4a, IsRequired=false, Name="iMasterRemainCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iMasterRemainCount { get; set; }

        [ProtoMember(0x4b, IsRequired=false, Name="iFirstTag", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iFirstTag { get; set; }

        /// <summary>
        /// The third nested message field, under tag 76. It follows the same null rules as
        /// stpvpinfo and stHeadImg.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(0x4c, IsRequired=false, Name="stGuildWorship", DataFormat=DataFormat.Default)]
        public GUILDWORSHIP stGuildWorship { get; set; }

        [ProtoMember(0x4d, IsRequired=false, Name="iArchHeroCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iArchHeroCount { get; set; }

        [ProtoMember(0x4e, IsRequired=false, Name="iArchEquipCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iArchEquipCount { get; set; }

        [ProtoMember(0x4f, IsRequired=false, Name="iCurAnabasisResetCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iCurAnabasisResetCount { get; set; }

        [ProtoMember(80, IsRequired=false, Name="iAnabasisCross", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iAnabasisCross { get; set; }

        [DefaultValue(0), ProtoMember(0x51, IsRequired=false, Name="iAnabasisAwardState", DataFormat=DataFormat.TwosComplement)]
        public int iAnabasisAwardState { get; set; }

        [DefaultValue(0), ProtoMember(0x52, IsRequired=false, Name="iAnabasisFirst", DataFormat=DataFormat.TwosComplement)]
        public int iAnabasisFirst { get; set; }

        [DefaultValue(0), ProtoMember(0x53, IsRequired=false, Name="iAnabasisStoreFreshCount", DataFormat=DataFormat.TwosComplement)]
        public int iAnabasisStoreFreshCount { get; set; }

        [ProtoMember(0x54, IsRequired=false, Name="iAnabasisCoin", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iAnabasisCoin { get; set; }

        [ProtoMember(0x55, IsRequired=false, Name="iAnabasisMaxCross", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iAnabasisMaxCross { get; set; }

        [DefaultValue(0), ProtoMember(0x56, IsRequired=false, Name="iMailVersion", DataFormat=DataFormat.TwosComplement)]
        public int iMailVersion { get; set; }

        [ProtoMember(0x57, IsRequired=false, Name="iMaxFightvalue", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iMaxFightvalue { get; set; }

        [ProtoMember(0x58, IsRequired=false, Name="iFriendCombatTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iFriendCombatTimes { get; set; }

        [DefaultValue(0), ProtoMember(0x59, IsRequired=false, Name="iDefFightValue", DataFormat=DataFormat.TwosComplement)]
        public int iDefFightValue { get; set; }

        [DefaultValue(0), ProtoMember(90, IsRequired=false, Name="iTailorLevel", DataFormat=DataFormat.TwosComplement)]
        public int iTailorLevel { get; set; }

        [DefaultValue(0), ProtoMember(0x5b, IsRequired=false, Name="iTailorExp", DataFormat=DataFormat.TwosComplement)]
        public int iTailorExp { get; set; }

        [ProtoMember(0x5c, IsRequired=false, Name="iTailorBoolean", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iTailorBoolean { get; set; }

        [DefaultValue(0), ProtoMember(0x5d, IsRequired=false, Name="iGetConTowerTimes", DataFormat=DataFormat.TwosComplement)]
        public int iGetConTowerTimes { get; set; }

        [ProtoMember(0x5e, IsRequired=false, Name="iGuildBadge", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iGuildBadge { get; set; }

        [DefaultValue(0), ProtoMember(0x5f, IsRequired=false, Name="iCheeseCount", DataFormat=DataFormat.TwosComplement)]
        public int iCheeseCount { get; set; }

        [ProtoMember(0x60, IsRequired=false, Name="iSearchCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iSearchCount { get; set; }

        [ProtoMember(0x61, IsRequired=false, Name="iLastCheeseRecivery", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iLastCheeseRecivery { get; set; }

        [DefaultValue(0), ProtoMember(0x62, IsRequired=false, Name="iFirstMineTreasure", DataFormat=DataFormat.TwosComplement)]
        public int iFirstMineTreasure { get; set; }

        [DefaultValue(0), ProtoMember(0x63, IsRequired=false, Name="iAnabasisLucky", DataFormat=DataFormat.TwosComplement)]
        public int iAnabasisLucky { get; set; }

        [DefaultValue(0), ProtoMember(100, IsRequired=false, Name="iGraverLv", DataFormat=DataFormat.TwosComplement)]
        public int iGraverLv { get; set; }

        /// <summary>
        /// A repeated field. protobuf-net writes one length-delimited GraverLucky entry per
        /// element, each under key (101 &lt;&lt; 3) | 2 = 810, and on reading adds one element per
        /// occurrence it meets. There is no DefaultValue or IsRequired. An empty list writes
        /// nothing, so an empty list and an absent field read back the same.
        /// </summary>
        [ProtoMember(0x65, Name="GraverLuckyList", DataFormat=DataFormat.Default)]
        public List<GraverLucky> GraverLuckyList
        {
            get
            {
                // Getter only, so callers and the serializer change the contents through this one
                // shared instance, and the reference itself cannot be replaced. Clear the list
                // before reusing an object for deserialization, or old entries will mix with the
                // new ones.
                return this._GraverLuckyList;
            }
        }

        /// <summary>
        /// Numbering resumes at 0x66 = 102, right after the list's tag 101, so the list sits
        /// between plain integer fields in tag order. protobuf-net orders members by tag, so
        /// declaration order here does not decide the write order.
        /// </summary>
        [ProtoMember(0x66, IsRequired=false, Name="iUpgradePosyCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iUpgradePosyCount { get; set; }

        [ProtoMember(0x67, IsRequired=false, Name="iQualifyingFightTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iQualifyingFightTimes { get; set; }

        [ProtoMember(0x68, IsRequired=false, Name="iQualifyingFightCD", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iQualifyingFightCD { get; set; }

        [DefaultValue(0), ProtoMember(0x69, IsRequired=false, Name="iQualifyingRefreshCD", DataFormat=DataFormat.TwosComplement)]
        public int iQualifyingRefreshCD { get; set; }

        [DefaultValue(0), ProtoMember(0x6a, IsRequired=false, Name="iQualifyingCoin", DataFormat=DataFormat.TwosComplement)]
        public int iQualifyingCoin { get; set; }

        [DefaultValue(0), ProtoMember(0x6b, IsRequired=false, Name="iScrollHeroCount", DataFormat=DataFormat.TwosComplement)]
        public int iScrollHeroCount { get; set; }

        [DefaultValue(0), ProtoMember(0x6c, IsRequired=false, Name="iTenScrollHeroCount", DataFormat=DataFormat.TwosComplement)]
        public int iTenScrollHeroCount { get; set; }

        [ProtoMember(0x6d, IsRequired=false, Name="iQualifyingAddTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iQualifyingAddTimes { get; set; }

        [ProtoMember(110, IsRequired=false, Name="iMaxQualifyingScore", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iMaxQualifyingScore { get; set; }

        [ProtoMember(0x6f, IsRequired=false, Name="iMaxQualifyingRank", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iMaxQualifyingRank { get; set; }

        /// <summary>
        /// The highest tag in the class, 0x70 = 112. A new member needs a number not used above.
        /// Renumbering an existing member would make stored data decode into the wrong property, or
        /// into the extension object.
        /// </summary>
        [ProtoMember(0x70, IsRequired=false, Name="iTimeZone", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int iTimeZone { get; set; }

        /// <summary>
        /// An explicit interface implementation, so it can be reached only through an IExtensible
        /// reference. protobuf-net calls it to store unknown fields while reading and to fetch them
        /// back while writing, which is how such fields survive a round trip.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The field is passed by ref so the helper can assign a newly created extension into
            // it, and later calls reuse that same object. When createIfMissing is false and
            // nothing has been stored yet, the field stays null and null is returned.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
