/*
 * Declares the protocol's enumerated value sets for protobuf-net, marking each type with
 * ProtoContract and each original member with a ProtoEnum attribute whose Name and Value repeat
 * the member's own name and number. Protobuf writes enum fields as integers, so the numbers, not
 * the C# names, are what messages carry between client and server. Several types also hold members
 * without attributes: aliases that reuse an existing number, and a few new names numbered after
 * the highest attributed value. The file keeps no state and needs no call order; messages and game
 * code elsewhere read and compare these values.
 */
using ProtoBuf;
using System.Runtime.CompilerServices;
namespace GameProtocol
{
    /// <summary>
    /// Values run from 1 to 121 with no gap and no zero member, so a zero-initialised field or
    /// default(SourceType) holds 0, which no member names, and Enum.IsDefined returns false for it.
    /// </summary>
    [ProtoContract(Name="SourceType")]
    public enum SourceType
    {
        /// <summary>
        /// The ProtoEnum Value and the C# number must stay equal. An existing number must not be
        /// given a new meaning, because a stored or in-flight message holds only that number, and
        /// reading it back picks whichever member now has it.
        /// </summary>
        [ProtoEnum(Name="SourceType_Employ", Value=1)]
        SourceType_Employ = 1,
        [ProtoEnum(Name="SourceType_MysShop", Value=2)]
        SourceType_MysShop = 2,
        [ProtoEnum(Name="SourceType_BornWith", Value=3)]
        SourceType_BornWith = 3,
        [ProtoEnum(Name="SourceType_CDKGift", Value=4)]
        SourceType_CDKGift = 4,
        [ProtoEnum(Name="SourceType_LuckyChest", Value=5)]
        SourceType_LuckyChest = 5,
        [ProtoEnum(Name="SourceType_NormalChest", Value=6)]
        SourceType_NormalChest = 6,
        [ProtoEnum(Name="SourceType_MallBuy", Value=7)]
        SourceType_MallBuy = 7,
        [ProtoEnum(Name="SourceType_PVECrossReward", Value=8)]
        SourceType_PVECrossReward = 8,
        [ProtoEnum(Name="SourceType_PVEMonsterReward", Value=9)]
        SourceType_PVEMonsterReward = 9,
        [ProtoEnum(Name="SourceType_PveStarReward", Value=10)]
        SourceType_PveStarReward = 10,
        [ProtoEnum(Name="SourceType_LevelGiftReward", Value=11)]
        SourceType_LevelGiftReward = 11,
        [ProtoEnum(Name="SourceType_LoginGiftReward", Value=12)]
        SourceType_LoginGiftReward = 12,
        [ProtoEnum(Name="SourceType_DailyGiftReward", Value=13)]
        SourceType_DailyGiftReward = 13,
        [ProtoEnum(Name="SourceType_GMAdd", Value=14)]
        SourceType_GMAdd = 14,
        [ProtoEnum(Name="SourceType_GMineReward", Value=15)]
        SourceType_GMineReward = 15,
        [ProtoEnum(Name="SourceType_ChipsCompose", Value=16)]
        SourceType_ChipsCompose = 16,
        [ProtoEnum(Name="SourceType_Extracthero", Value=17)]
        SourceType_Extracthero = 17,
        [ProtoEnum(Name="SourceType_ReviveHero", Value=18)]
        SourceType_ReviveHero = 18,
        [ProtoEnum(Name="SourceType_PVPFightAward", Value=19)]
        SourceType_PVPFightAward = 19,
        [ProtoEnum(Name="SourceType_WrestAward", Value=20)]
        SourceType_WrestAward = 20,
        [ProtoEnum(Name="SourceType_TowerAward", Value=21)]
        SourceType_TowerAward = 21,
        [ProtoEnum(Name="SourceType_MasterFight", Value=22)]
        SourceType_MasterFight = 22,
        [ProtoEnum(Name="SourceType_EquipReborn", Value=23)]
        SourceType_EquipReborn = 23,
        [ProtoEnum(Name="SourceType_TrinketReborn", Value=24)]
        SourceType_TrinketReborn = 24,
        /// <summary>
        /// Mail is 25. Numbers in this enum are assigned one apart in source order, so reordering
        /// members without keeping their explicit values would change every later number on the
        /// wire.
        /// </summary>
        [ProtoEnum(Name="SourceType_Mail", Value=25)]
        SourceType_Mail = 25,
        [ProtoEnum(Name="SourceType_RechargeFeedBack", Value=26)]
        SourceType_RechargeFeedBack = 26,
        [ProtoEnum(Name="SourceType_CostFeedBack", Value=27)]
        SourceType_CostFeedBack = 27,
        [ProtoEnum(Name="SourceType_Tailor", Value=28)]
        SourceType_Tailor = 28,
        [ProtoEnum(Name="SourceType_Decompose", Value=29)]
        SourceType_Decompose = 29,
        [ProtoEnum(Name="SourceType_TaskReward", Value=30)]
        SourceType_TaskReward = 30,
        [ProtoEnum(Name="SourceType_BeginerGuide", Value=31)]
        SourceType_BeginerGuide = 31,
        [ProtoEnum(Name="SourceType_GoddessGift", Value=32)]
        SourceType_GoddessGift = 32,
        [ProtoEnum(Name="SourceType_RechargeGift", Value=33)]
        SourceType_RechargeGift = 33,
        [ProtoEnum(Name="SourceType_ReSignCost", Value=34)]
        SourceType_ReSignCost = 34,
        [ProtoEnum(Name="SourceType_UpdateMysShop", Value=35)]
        SourceType_UpdateMysShop = 35,
        [ProtoEnum(Name="SourceType_UpdateTailorMatrial", Value=36)]
        SourceType_UpdateTailorMatrial = 36,
        [ProtoEnum(Name="SourceType_UpdateTailorReward", Value=37)]
        SourceType_UpdateTailorReward = 37,
        [ProtoEnum(Name="SourceType_AddBagBlock", Value=38)]
        SourceType_AddBagBlock = 38,
        [ProtoEnum(Name="SourceType_PVPStore", Value=39)]
        SourceType_PVPStore = 39,
        [ProtoEnum(Name="SourceType_PVPHistoryReward", Value=40)]
        SourceType_PVPHistoryReward = 40,
        [ProtoEnum(Name="SourceType_ActiveGift", Value=41)]
        SourceType_ActiveGift = 41,
        [ProtoEnum(Name="SourceType_ChangeName", Value=42)]
        SourceType_ChangeName = 42,
        [ProtoEnum(Name="SourceType_OpenMine", Value=43)]
        SourceType_OpenMine = 43,
        [ProtoEnum(Name="SourceType_SpeedMine", Value=44)]
        SourceType_SpeedMine = 44,
        [ProtoEnum(Name="SourceType_LvUpMine", Value=45)]
        SourceType_LvUpMine = 45,
        [ProtoEnum(Name="SourceType_RefineGold", Value=46)]
        SourceType_RefineGold = 46,
        [ProtoEnum(Name="SourceType_StrengthEquip", Value=47)]
        SourceType_StrengthEquip = 47,
        [ProtoEnum(Name="SourceType_RefineEquip", Value=48)]
        SourceType_RefineEquip = 48,
        [ProtoEnum(Name="SourceType_StrengthTrinket", Value=49)]
        SourceType_StrengthTrinket = 49,
        [ProtoEnum(Name="SourceType_RefineTrinket", Value=50)]
        SourceType_RefineTrinket = 50,
        [ProtoEnum(Name="SourceType_DecomposeTrinket", Value=51)]
        SourceType_DecomposeTrinket = 51,
        [ProtoEnum(Name="SourceType_PveReset", Value=52)]
        SourceType_PveReset = 52,
        [ProtoEnum(Name="SourceType_ResetConqTower", Value=53)]
        SourceType_ResetConqTower = 53,
        [ProtoEnum(Name="SourceType_SweepConqTower", Value=54)]
        SourceType_SweepConqTower = 54,
        [ProtoEnum(Name="SourceType_GainMine", Value=55)]
        SourceType_GainMine = 55,
        [ProtoEnum(Name="SourceType_GuildWorship", Value=56)]
        SourceType_GuildWorship = 56,
        [ProtoEnum(Name="SourceType_CreateGuild", Value=57)]
        SourceType_CreateGuild = 57,
        [ProtoEnum(Name="SourceType_BuyPveCross", Value=58)]
        SourceType_BuyPveCross = 58,
        [ProtoEnum(Name="SourceType_BuyPveSweepTime", Value=59)]
        SourceType_BuyPveSweepTime = 59,
        [ProtoEnum(Name="SourceType_RefreshPVPStore", Value=60)]
        SourceType_RefreshPVPStore = 60,
        [ProtoEnum(Name="SourceType_ClearPVPCD", Value=61)]
        SourceType_ClearPVPCD = 61,
        [ProtoEnum(Name="SourceType_BuyGrowPlan", Value=62)]
        SourceType_BuyGrowPlan = 62,
        [ProtoEnum(Name="SourceType_GetGrowPlan", Value=63)]
        SourceType_GetGrowPlan = 63,
        [ProtoEnum(Name="SourceType_ExtractBestHero", Value=64)]
        SourceType_ExtractBestHero = 64,
        [ProtoEnum(Name="SourceType_Extract10BestHero", Value=65)]
        SourceType_Extract10BestHero = 65,
        [ProtoEnum(Name="SourceType_BuyBlackMarket", Value=66)]
        SourceType_BuyBlackMarket = 66,
        [ProtoEnum(Name="SourceType_UpdateBlackMarket", Value=67)]
        SourceType_UpdateBlackMarket = 67,
        [ProtoEnum(Name="SourceType_BuyEnergy", Value=68)]
        SourceType_BuyEnergy = 68,
        [ProtoEnum(Name="SourceType_BuyPVPTimes", Value=69)]
        SourceType_BuyPVPTimes = 69,
        [ProtoEnum(Name="SourceType_BuyMasterFight", Value=70)]
        SourceType_BuyMasterFight = 70,
        [ProtoEnum(Name="SourceType_BuyWrest", Value=71)]
        SourceType_BuyWrest = 71,
        /// <summary>
        /// The name is kept as written. It differs from SourceType_PveReset (52) only in its
        /// number, 72, and the two are distinct values.
        /// </summary>
        [ProtoEnum(Name="SourceType_ResetPve_WWWW", Value=72)]
        SourceType_ResetPve_WWWW = 72,
        [ProtoEnum(Name="SourceType_WorldTalk", Value=73)]
        SourceType_WorldTalk = 73,
        [ProtoEnum(Name="SourceType_SellEquip", Value=74)]
        SourceType_SellEquip = 74,
        [ProtoEnum(Name="SourceType_SellProp", Value=75)]
        SourceType_SellProp = 75,
        [ProtoEnum(Name="SourceType_WorldBoss", Value=76)]
        SourceType_WorldBoss = 76,
        [ProtoEnum(Name="SourceType_WorldBossCD", Value=77)]
        SourceType_WorldBossCD = 77,
        [ProtoEnum(Name="SourceType_StepUpHero", Value=78)]
        SourceType_StepUpHero = 78,
        [ProtoEnum(Name="SourceType_StarUpHero", Value=79)]
        SourceType_StarUpHero = 79,
        [ProtoEnum(Name="SourceType_FosterHero", Value=80)]
        SourceType_FosterHero = 80,
        [ProtoEnum(Name="SourceType_DiamondExtractHero", Value=81)]
        SourceType_DiamondExtractHero = 81,
        [ProtoEnum(Name="SourceType_Diamond10ExtractHero", Value=82)]
        SourceType_Diamond10ExtractHero = 82,
        [ProtoEnum(Name="SourceType_DiamondExtractTreasure", Value=83)]
        SourceType_DiamondExtractTreasure = 83,
        [ProtoEnum(Name="SourceType_Diamond10ExtractTreasure", Value=84)]
        SourceType_Diamond10ExtractTreasure = 84,
        [ProtoEnum(Name="SourceType_TreasureRankReward", Value=85)]
        SourceType_TreasureRankReward = 85,
        [ProtoEnum(Name="SourceType_WrestTreasureCompose", Value=86)]
        SourceType_WrestTreasureCompose = 86,
        [ProtoEnum(Name="SourceType_MasterFightShop", Value=87)]
        SourceType_MasterFightShop = 87,
        [ProtoEnum(Name="SourceType_MasterFightCombat", Value=88)]
        SourceType_MasterFightCombat = 88,
        [ProtoEnum(Name="SourceType_ClearSweepCrossCD", Value=89)]
        SourceType_ClearSweepCrossCD = 89,
        [ProtoEnum(Name="SourceType_ClearComposeCD", Value=90)]
        SourceType_ClearComposeCD = 90,
        [ProtoEnum(Name="SourceType_VipLevelGiftReward", Value=91)]
        SourceType_VipLevelGiftReward = 91,
        [ProtoEnum(Name="SourceType_DoubleActivityReward", Value=92)]
        SourceType_DoubleActivityReward = 92,
        [ProtoEnum(Name="SourceType_ActExchange", Value=93)]
        SourceType_ActExchange = 93,
        [ProtoEnum(Name="SourceType_ResetAllConqTower", Value=94)]
        SourceType_ResetAllConqTower = 94,
        [ProtoEnum(Name="SourceType_ArchFunc", Value=95)]
        SourceType_ArchFunc = 95,
        [ProtoEnum(Name="SourceType_FriendSend", Value=96)]
        SourceType_FriendSend = 96,
        [ProtoEnum(Name="SourceType_AutoGrow", Value=97)]
        SourceType_AutoGrow = 97,
        [ProtoEnum(Name="SourceType_Lunch_Energy", Value=98)]
        SourceType_Lunch_Energy = 98,
        [ProtoEnum(Name="SourceType_Dinner_Energy", Value=99)]
        SourceType_Dinner_Energy = 99,
        [ProtoEnum(Name="SourceType_Night_Energy", Value=100)]
        SourceType_Night_Energy = 100,
        [ProtoEnum(Name="SourceType_Prop_Bread", Value=101)]
        SourceType_Prop_Bread = 101,
        [ProtoEnum(Name="SourceType_SweepPveCross", Value=102)]
        SourceType_SweepPveCross = 102,
        [ProtoEnum(Name="SourceType_FinPveCross", Value=103)]
        SourceType_FinPveCross = 103,
        [ProtoEnum(Name="SourceType_Achievement", Value=104)]
        SourceType_Achievement = 104,
        [ProtoEnum(Name="SourceType_AnabasisAward", Value=105)]
        SourceType_AnabasisAward = 105,
        [ProtoEnum(Name="SourceType_RefreshAnabasisStore", Value=106)]
        SourceType_RefreshAnabasisStore = 106,
        [ProtoEnum(Name="SourceType_GetWeekAward", Value=107)]
        SourceType_GetWeekAward = 107,
        [ProtoEnum(Name="SourceType_heroBreach", Value=108)]
        SourceType_heroBreach = 108,
        [ProtoEnum(Name="SourceType_tailorexp", Value=109)]
        SourceType_tailorexp = 109,
        [ProtoEnum(Name="SourceType_GuildShop", Value=110)]
        SourceType_GuildShop = 110,
        [ProtoEnum(Name="SourceType_RobTreasureSuc", Value=111)]
        SourceType_RobTreasureSuc = 111,
        [ProtoEnum(Name="SourceType_LimitBuy", Value=112)]
        SourceType_LimitBuy = 112,
        [ProtoEnum(Name="SourceType_SearchTreasure", Value=113)]
        SourceType_SearchTreasure = 113,
        [ProtoEnum(Name="SourceType_RobTreasureRes", Value=114)]
        SourceType_RobTreasureRes = 114,
        [ProtoEnum(Name="SourceType_RobTreasureCost", Value=115)]
        SourceType_RobTreasureCost = 115,
        [ProtoEnum(Name="SourceType_BuyCheese", Value=116)]
        SourceType_BuyCheese = 116,
        [ProtoEnum(Name="SourceType_GrowCheese", Value=117)]
        SourceType_GrowCheese = 117,
        [ProtoEnum(Name="SourceType_GravePosy", Value=118)]
        SourceType_GravePosy = 118,
        [ProtoEnum(Name="SourceType_ComposePosy", Value=119)]
        SourceType_ComposePosy = 119,
        [ProtoEnum(Name="SourceType_ChangePosy", Value=120)]
        SourceType_ChangePosy = 120,
        /// <summary>
        /// 121 is the highest attributed value. A new source should take 122 or above and sit above
        /// the alias block, so the aliases stay apart from the real members.
        /// </summary>
        [ProtoEnum(Name="SourceType_QualifyingTimes", Value=121)]
        SourceType_QualifyingTimes = 121,
        // Names the client code uses for the members above (aliases; values unchanged).
        HERO_CHIP_COMPOSE = SourceType_ChipsCompose,
        /// <summary>
        /// An alias is only a second name for an existing number, with no value of its own:
        /// SOURCE_MALL is 7, so SOURCE_MALL == SourceType_MallBuy is true and both cast to 7. When
        /// two names share a number, C# does not fix which one Enum.ToString returns, so logs,
        /// lookups or switch-by-name code must not depend on getting a particular name.
        /// </summary>
        SOURCE_MALL = SourceType_MallBuy,
        /// <summary>
        /// SOURCE_PVE is 8, the same as SourceType_PVECrossReward. A switch statement cannot list
        /// both as case labels, because C# rejects two case labels with the same constant value.
        /// </summary>
        SOURCE_PVE = SourceType_PVECrossReward,
        /// <summary>
        /// SOURCE_RECUIT is 1, the lowest SourceType value. HERO_CHIP_COMPOSE on the line above is
        /// 16, the same as SourceType_ChipsCompose.
        /// </summary>
        SOURCE_RECUIT = SourceType_Employ,
    }

    /// <summary>
    /// Two values, 1 and 2, with no zero member. A default(SummaryFetchType) of 0 therefore matches
    /// neither, so code that switches on it needs a default branch for unset input.
    /// </summary>
    [ProtoContract(Name="SummaryFetchType")]
    public enum SummaryFetchType
    {
        [ProtoEnum(Name="SummaryFetchType_Query", Value=1)]
        SummaryFetchType_Query = 1,
        [ProtoEnum(Name="SummaryFetchType_FriendFight", Value=2)]
        SummaryFetchType_FriendFight = 2
    }
    /// <summary>
    /// Three values, 1 to 3, and no zero member. A zero value read from an unset field matches none
    /// of them.
    /// </summary>
    [ProtoContract(Name="TYPESTATE")]
    public enum TYPESTATE
    {
        [ProtoEnum(Name="TYPESTATE_ADDSERVER", Value=1)]
        TYPESTATE_ADDSERVER = 1,
        [ProtoEnum(Name="TYPESTATE_CHANGESTATE", Value=2)]
        TYPESTATE_CHANGESTATE = 2,
        [ProtoEnum(Name="TYPESTATE_UPDATEALLSERVER", Value=3)]
        TYPESTATE_UPDATEALLSERVER = 3
    }

    /// <summary>
    /// Values 1 to 4 carry attributes. The extra names add 5 to 9 and two aliases, so a valid value
    /// for this type ranges from 1 to 9.
    /// </summary>
    [ProtoContract(Name="XINGETYPE")]
    public enum XINGETYPE
    {
        [ProtoEnum(Name="TYPE_ENERGY", Value=1)]
        TYPE_ENERGY = 1,
        [ProtoEnum(Name="TYPE_WREST", Value=2)]
        TYPE_WREST = 2,
        [ProtoEnum(Name="TYPE_PVP", Value=3)]
        TYPE_PVP = 3,
        /// <summary>
        /// TYPE_MASTER's 4 is the highest attributed value, so the extra names that follow start at
        /// 5. Only XINGE_ALLIANCE has an explicit number; C#'s add-one rule gives XINGE_DEFAULT 6,
        /// XINGE_DUNGEONS 7, XINGE_LOTTERY 8 and XINGE_SKILLPOINT 9. Inserting a name anywhere in
        /// that list shifts every later number by one.
        /// </summary>
        [ProtoEnum(Name="TYPE_MASTER", Value=4)]
        TYPE_MASTER = 4,
        // Names the client code uses that no member above means: new values after its values.
        XINGE_ALLIANCE = 5, XINGE_DEFAULT, XINGE_DUNGEONS, XINGE_LOTTERY, XINGE_SKILLPOINT,
        // Names the client code uses for the members above (aliases; values unchanged).
        XINGE_CHALLENGE = TYPE_PVP,
        /// <summary>
        /// XINGE_STAMINA is 1, the same as TYPE_ENERGY, and XINGE_CHALLENGE is 3, the same as
        /// TYPE_PVP. Either name of a pair compares equal to the other.
        /// </summary>
        XINGE_STAMINA = TYPE_ENERGY,
    }

    /// <summary>
    /// Has a zero member, so a default or unset eErrResult reads as EN_ERR_INVALID. Codes 1 to 5
    /// are the named results.
    /// </summary>
    [ProtoContract(Name="eErrResult")]
    public enum eErrResult
    {
        [ProtoEnum(Name="EN_ERR_INVALID", Value=0)]
        EN_ERR_INVALID = 0,
        [ProtoEnum(Name="EN_ERR_AUTH_EXISIT", Value=1)]
        EN_ERR_AUTH_EXISIT = 1,
        [ProtoEnum(Name="EN_ERR_AUTH_BADNAME", Value=2)]
        EN_ERR_AUTH_BADNAME = 2,
        [ProtoEnum(Name="EN_ERR_AUTH_LOGIN", Value=3)]
        EN_ERR_AUTH_LOGIN = 3,
        [ProtoEnum(Name="EN_ERR_ACTIVECODE_USED", Value=4)]
        EN_ERR_ACTIVECODE_USED = 4,
        [ProtoEnum(Name="EN_ERR_ACTIVECODE_ERROR", Value=5)]
        EN_ERR_ACTIVECODE_ERROR = 5,
        /// <summary>
        /// EN_ERR_MAX is 6, one above the highest other code (5). Code that loops from 0 up to, but
        /// not including, EN_ERR_MAX visits 0 to 5.
        /// </summary>
        [ProtoEnum(Name="EN_ERR_MAX", Value=6)]
        EN_ERR_MAX = 6
    }

    /// <summary>
    /// Values 1 to 4 carry attributes. LEFT_TEAM_TOTAL_VICTORY adds 5, and the aliases reuse 1 and
    /// 3, giving eight names over five numbers.
    /// </summary>
    [ProtoContract(Name="eFightType")]
    public enum eFightType
    {
        /// <summary>
        /// enATTACK_SUC is 1, and LEFT_TEAM_VICTORY below shares that number. A result tested
        /// against either name matches the same value.
        /// </summary>
        [ProtoEnum(Name="enATTACK_SUC", Value=1)]
        enATTACK_SUC = 1,
        [ProtoEnum(Name="enATTACK_FAIL", Value=2)]
        enATTACK_FAIL = 2,
        [ProtoEnum(Name="enBEATTACK_SUC", Value=3)]
        enBEATTACK_SUC = 3,
        [ProtoEnum(Name="enBEATTACK_FAIL", Value=4)]
        enBEATTACK_FAIL = 4,
        // Names the client code uses that no member above means: new values after its values.
        LEFT_TEAM_TOTAL_VICTORY = 5,
        // Names the client code uses for the members above (aliases; values unchanged).
        LEFT_TEAM_VICTORY = enATTACK_SUC,
        // The record screens' name for a defence that held.
        PVP_FIGHT_TYPE_DEFEND = enBEATTACK_SUC,
        /// <summary>
        /// LUOYANG_FIGHT_TYPE_DEFEND and PVP_FIGHT_TYPE_DEFEND are both 3, the same as
        /// enBEATTACK_SUC. Three names share one number, so a switch can use only one of them as a
        /// case label.
        /// </summary>
        LUOYANG_FIGHT_TYPE_DEFEND = enBEATTACK_SUC,
    }

    /// <summary>
    /// Three values, 1 to 3, and no zero member. There are no aliases, so each number has exactly
    /// one name here.
    /// </summary>
    [ProtoContract(Name="eNotifyType")]
    public enum eNotifyType
    {
        [ProtoEnum(Name="ENNOTIFY_PVP", Value=1)]
        ENNOTIFY_PVP = 1,
        [ProtoEnum(Name="ENNOTIFY_WREST", Value=2)]
        ENNOTIFY_WREST = 2,
        [ProtoEnum(Name="ENNOTIFY_MASTER", Value=3)]
        ENNOTIFY_MASTER = 3
    }

    /// <summary>
    /// Values 1 to 3 carry attributes, and the three aliases below map one-to-one onto them. No
    /// number is added.
    /// </summary>
    [ProtoContract(Name="eREDPOINTTYPE")]
    public enum eREDPOINTTYPE
    {
        [ProtoEnum(Name="EN_WRESTTREASURE", Value=1)]
        EN_WRESTTREASURE = 1,
        [ProtoEnum(Name="EN_PVPHISTORY", Value=2)]
        EN_PVPHISTORY = 2,
        [ProtoEnum(Name="EN_MASTERHISTORY", Value=3)]
        EN_MASTERHISTORY = 3,
        // Names the client code uses for the members above (aliases; values unchanged).
        REDPOINT_FIGHTRECORD = EN_PVPHISTORY,
        /// <summary>
        /// REDPOINT_MASTERINVITATION is 3 (EN_MASTERHISTORY). REDPOINT_FIGHTRECORD on the line
        /// above is 2 (EN_PVPHISTORY).
        /// </summary>
        REDPOINT_MASTERINVITATION = EN_MASTERHISTORY,
        /// <summary>
        /// REDPOINT_WREST is 1 (EN_WRESTTREASURE). The aliases are listed alphabetically, not in
        /// value order, so their position says nothing about their number.
        /// </summary>
        REDPOINT_WREST = EN_WRESTTREASURE,
    }

    /// <summary>
    /// Values 1 to 3 carry attributes. RESET_AND_FIGHT adds 4, and six aliases reuse 1 to 3, two
    /// names for each number.
    /// </summary>
    [ProtoContract(Name="eReset")]
    public enum eReset
    {
        [ProtoEnum(Name="EN_RESET_LAYER", Value=1)]
        EN_RESET_LAYER = 1,
        [ProtoEnum(Name="EN_RESET_ALLTOWER", Value=2)]
        EN_RESET_ALLTOWER = 2,
        /// <summary>
        /// EN_IMMED_SWEEP is 3, the highest attributed value, so RESET_AND_FIGHT below takes 4.
        /// </summary>
        [ProtoEnum(Name="EN_IMMED_SWEEP", Value=3)]
        EN_IMMED_SWEEP = 3,
        // Names the client code uses that no member above means: new values after its values.
        RESET_AND_FIGHT = 4,
        // Names the client code uses for the members above (aliases; values unchanged).
        BUY_DARE = EN_RESET_LAYER,
        /// <summary>
        /// FAST_FIGHT is 3. Together with the line above, BUY_DARE and RESET_FAST both equal 1
        /// (EN_RESET_LAYER), so code comparing against one of them also matches the other.
        /// </summary>
        FAST_FIGHT = EN_IMMED_SWEEP,
        /// <summary>
        /// RESET is 2, the same as EN_RESET_ALLTOWER and RESET_FORWARD. A switch can take only one
        /// of those three names as a case label.
        /// </summary>
        RESET = EN_RESET_ALLTOWER,
        RESET_FAST = EN_RESET_LAYER,
        RESET_FORWARD = EN_RESET_ALLTOWER,
        /// <summary>
        /// RESET_MAX is 3, the same as EN_IMMED_SWEEP and FAST_FIGHT. RESET_AND_FIGHT, at 4, is the
        /// only eReset number without an attribute or an alias.
        /// </summary>
        RESET_MAX = EN_IMMED_SWEEP,
    }

    /// <summary>
    /// Three values, 1 to 3, with no zero member and no aliases.
    /// </summary>
    [ProtoContract(Name="eWorldBossType")]
    public enum eWorldBossType
    {
        [ProtoEnum(Name="EN_LAST_KA", Value=1)]
        EN_LAST_KA = 1,
        [ProtoEnum(Name="EN_LAST_KAI", Value=2)]
        EN_LAST_KAI = 2,
        [ProtoEnum(Name="EN_CURRENT_BOSS", Value=3)]
        EN_CURRENT_BOSS = 3
    }
    /// <summary>
    /// Values 1 to 3 carry attributes. The three ST_ aliases below map one-to-one onto them, so two
    /// names refer to each number.
    /// </summary>
    [ProtoContract(Name="emSocialType")]
    public enum emSocialType
    {
        [ProtoEnum(Name="emSocialType_Apply", Value=1)]
        emSocialType_Apply = 1,
        [ProtoEnum(Name="emSocialType_AskEnergy", Value=2)]
        emSocialType_AskEnergy = 2,
        [ProtoEnum(Name="emSocialType_SendEnergy", Value=3)]
        emSocialType_SendEnergy = 3,
        // Names the client code uses for the members above (aliases; values unchanged).
        ST_FRIEND_ASK_ENERGY = emSocialType_AskEnergy,
        /// <summary>
        /// ST_FRIEND_REQ is 1 (emSocialType_Apply). ST_FRIEND_ASK_ENERGY on the line above is 2
        /// (emSocialType_AskEnergy).
        /// </summary>
        ST_FRIEND_REQ = emSocialType_Apply,
        /// <summary>
        /// ST_FRIEND_SEND_ENERGY is 3 (emSocialType_SendEnergy), the highest value of this type.
        /// </summary>
        ST_FRIEND_SEND_ENERGY = emSocialType_SendEnergy,
    }


    /// <summary>
    /// Has a zero member, so a default or unset account type reads as LOGIN_PLATFORM_INVALID. The
    /// login platforms run from 1 to 26, with no gaps.
    /// </summary>
    [ProtoContract(Name="enAccountType")]
    public enum enAccountType
    {
        [ProtoEnum(Name="LOGIN_PLATFORM_INVALID", Value=0)]
        LOGIN_PLATFORM_INVALID = 0,
        [ProtoEnum(Name="LOGIN_PLATFORM_MAIN", Value=1)]
        LOGIN_PLATFORM_MAIN = 1,
        [ProtoEnum(Name="LOGIN_PLATFORM_ACTIVECODE", Value=2)]
        LOGIN_PLATFORM_ACTIVECODE = 2,
        [ProtoEnum(Name="LOGIN_PLATFORM_37WAN", Value=3)]
        LOGIN_PLATFORM_37WAN = 3,
        [ProtoEnum(Name="LOGIN_PLATFORM_37WAN_ACTIVE", Value=4)]
        LOGIN_PLATFORM_37WAN_ACTIVE = 4,
        [ProtoEnum(Name="LOGIN_PLATFORM_XY", Value=5)]
        LOGIN_PLATFORM_XY = 5,
        [ProtoEnum(Name="LOGIN_PLATFORM_37ANDROID", Value=6)]
        LOGIN_PLATFORM_37ANDROID = 6,
        [ProtoEnum(Name="LOGIN_PLATFORM_37BAIDU", Value=7)]
        LOGIN_PLATFORM_37BAIDU = 7,
        [ProtoEnum(Name="LOGIN_PLATFORM_37TBP", Value=8)]
        LOGIN_PLATFORM_37TBP = 8,
        [ProtoEnum(Name="LOGIN_PLATFORM_37PP", Value=9)]
        LOGIN_PLATFORM_37PP = 9,
        [ProtoEnum(Name="LOGIN_PLATFORM_37KY", Value=10)]
        LOGIN_PLATFORM_37KY = 10,
        [ProtoEnum(Name="LOGIN_PLATFORM_37ITOOLS", Value=11)]
        LOGIN_PLATFORM_37ITOOLS = 11,
        [ProtoEnum(Name="LOGIN_PLATFORM_37I4", Value=12)]
        LOGIN_PLATFORM_37I4 = 12,
        [ProtoEnum(Name="LOGIN_PLATFORM_37HAIMA", Value=13)]
        LOGIN_PLATFORM_37HAIMA = 13,
        [ProtoEnum(Name="LOGIN_PLATFORM_XIAOMI", Value=14)]
        LOGIN_PLATFORM_XIAOMI = 14,
        [ProtoEnum(Name="LOGIN_PLATFORM_ANDROID_TENCENTQQ", Value=15)]
        LOGIN_PLATFORM_ANDROID_TENCENTQQ = 15,
        [ProtoEnum(Name="LOGIN_PLATFORM_ANDROID_TENCENTWX", Value=16)]
        LOGIN_PLATFORM_ANDROID_TENCENTWX = 16,
        [ProtoEnum(Name="LOGIN_PLATFORM_37APPSTORE", Value=17)]
        LOGIN_PLATFORM_37APPSTORE = 17,
        [ProtoEnum(Name="LOGIN_PLATFORM_37XX", Value=18)]
        LOGIN_PLATFORM_37XX = 18,
        [ProtoEnum(Name="LOGIN_PLATFORM_37IIAPPLE", Value=19)]
        LOGIN_PLATFORM_37IIAPPLE = 19,
        [ProtoEnum(Name="LOGIN_PLATFORM_XY_YOUNG", Value=20)]
        LOGIN_PLATFORM_XY_YOUNG = 20,
        [ProtoEnum(Name="LOGIN_PLATFORM_XY_ANDROID", Value=21)]
        LOGIN_PLATFORM_XY_ANDROID = 21,
        [ProtoEnum(Name="LOGIN_PLATFORM_DUODUO_IOS", Value=22)]
        LOGIN_PLATFORM_DUODUO_IOS = 22,
        [ProtoEnum(Name="LOGIN_PLATFORM_WINDOWPHONE", Value=23)]
        LOGIN_PLATFORM_WINDOWPHONE = 23,
        [ProtoEnum(Name="LOGIN_PLATFORM_MALAYSI_ANDROID", Value=24)]
        LOGIN_PLATFORM_MALAYSI_ANDROID = 24,
        [ProtoEnum(Name="LOGIN_PLATFORM_MALAYSI_IOS", Value=25)]
        LOGIN_PLATFORM_MALAYSI_IOS = 25,
        /// <summary>
        /// 26 is the highest attributed value. A new platform needs 27 or above, so existing
        /// accounts keep their numbers.
        /// </summary>
        [ProtoEnum(Name="LOGIN_PLATFORM_MALAYSI_ENGLISH", Value=26)]
        LOGIN_PLATFORM_MALAYSI_ENGLISH = 26,
        // Names the client code uses for the members above (aliases; values unchanged): the login screen's own
        // account and password are the main platform's (LoginScreen checks the default type against NORMAL).
        enAccountType_AccountRole = LOGIN_PLATFORM_MAIN,
        /// <summary>
        /// AT_NORMAL and enAccountType_AccountRole on the line above are both 1. With NORMAL below,
        /// three aliases plus LOGIN_PLATFORM_MAIN all compare equal to (enAccountType)1.
        /// </summary>
        AT_NORMAL = LOGIN_PLATFORM_MAIN,
        /// <summary>
        /// NORMAL here is 1, while enAddAccountType.NORMAL is 2. The two are separate types, so
        /// sharing a name does not mean sharing a number.
        /// </summary>
        NORMAL = LOGIN_PLATFORM_MAIN,
    }

    /// <summary>
    /// Has a zero member, so a default or unset value reads as EN_ADD_ACCOUNT_INVALID. The real
    /// modes are 1 to 3.
    /// </summary>
    [ProtoContract(Name="enAddAccountType")]
    public enum enAddAccountType
    {
        [ProtoEnum(Name="EN_ADD_ACCOUNT_INVALID", Value=0)]
        EN_ADD_ACCOUNT_INVALID = 0,
        [ProtoEnum(Name="EN_ADD_ACCOUNT_GUEST", Value=1)]
        EN_ADD_ACCOUNT_GUEST = 1,
        [ProtoEnum(Name="EN_ADD_ACCOUNT_REGISTER", Value=2)]
        EN_ADD_ACCOUNT_REGISTER = 2,
        /// <summary>
        /// EN_ADD_ACCOUNT_BIND is 3, the highest value. The NORMAL alias below adds no number.
        /// </summary>
        [ProtoEnum(Name="EN_ADD_ACCOUNT_BIND", Value=3)]
        EN_ADD_ACCOUNT_BIND = 3,
        // Names the client code uses for the members above (aliases; values unchanged).
        NORMAL = EN_ADD_ACCOUNT_REGISTER,
    }

    /// <summary>
    /// Values 1 to 3 carry attributes. enDataType_SweepTime adds 4, and two aliases reuse 1 and 2.
    /// </summary>
    [ProtoContract(Name="enDataType")]
    public enum enDataType
    {
        [ProtoEnum(Name="ePVE_FIGHT", Value=1)]
        ePVE_FIGHT = 1,
        [ProtoEnum(Name="ePVE_RESET", Value=2)]
        ePVE_RESET = 2,
        /// <summary>
        /// eROLE_EXTRACT_COUNT is 3, the highest attributed value, so enDataType_SweepTime below
        /// takes 4.
        /// </summary>
        [ProtoEnum(Name="eROLE_EXTRACT_COUNT", Value=3)]
        eROLE_EXTRACT_COUNT = 3,
        // Names the client code uses that no member above means: new values after its values.
        enDataType_SweepTime = 4,
        // Names the client code uses for the members above (aliases; values unchanged).
        enDataType_FightCount = ePVE_FIGHT,
        /// <summary>
        /// enDataType_ResetCount is 2 (ePVE_RESET), and enDataType_FightCount on the line above is
        /// 1 (ePVE_FIGHT). 3 keeps only its attributed name.
        /// </summary>
        enDataType_ResetCount = ePVE_RESET,
    }
}
