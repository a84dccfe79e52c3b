/*
 * Holds config file names as string constants grouped under feature headers; the class has no
 * other members. Because each is const, its value is copied into any code that uses it, so in
 * another assembly a changed value takes effect only after that assembly is rebuilt.
 */
using System;


// 配置文件逻辑定义
public class ConfigCommDef
{
    /// <summary>
    /// Most values carry a QM prefix but several do not, such as EQUIPMENT_CONFIG_FILE and
    /// SKILL_CONFIG_FILE, so a file name cannot be built from a base name by adding the prefix.
    /// </summary>
    public const string GENERAL_CONFIG_FILE = "QMGeneralConfig";
    public const string HERO_ATTRIBUTE_CONFIG_FILE = "QMHeroAttributeConfig";
    public const string HERO_UNLOCK_FILE = "QMHeroUnlockConfig";
    public const string MONSTER_ATTRIBUTE_CONFIG_FILE = "QMMonsterAttributeConfig";
    public const string MONSTER_ATTRIBUTE_INDEX_CFG_FILE = "QMMonsterAttributesIndexConfig";

    // Level
    public const string PVE_BIG_LEVEL_CONFIG_FILE = "QMBigLevelConfig";
    public const string PVE_SMALL_LEVEL_CONFIG_FILE = "QMSmallLevelConfig";
    public const string PVE_SMALL_LEVEL_GROUP_CONFIG_FILE = "QMSmallLevelGroupConfig";

    public const string LEVEL_RESET_CONFIG_FILE = "QMLevelResetConfig";
    public const string MOP_UP_CD_RESET_CONFIG_FILE = "QMMopUpCDResetConfig";

    // text
    public const string TEXT_MAIN_CONFIG_FILE = "QMTextMainConfig";
    public const string TEXT_MAIN_EQUIP_NAME_FILE = "QMTextEquipNameConfig";   // equip name Text Config
    public const string TEXT_MAIN_TOTAL_FILE = "QMTextTotalConfig";             // total text config
    public const string SKILL_TEXT_FILE = "QMSkillTextConfig";                  // skill name config
    public const string TUTORIAL_TEXT_FILE = "QMTextTutorialConfig";            // tutorial config
    public const string MONSTER_NAME_TEXT_FILE = "QMTextMonsterConfig";         // monster name config
    /// <summary>
    /// This is a different file from MODULE_UNLOCK_FILE further down, whose value
    /// QMModuleOpenConfig has no Text part.
    /// </summary>
    public const string MODULE_OPEN_TEXT_FILE = "QMTextModuleOpenConfig";       // module Open config 
    // Text English
    public const string TEXT_MAIN_CONFIG_FILE_EN = "QMTextEnglishConfig";
    /// <summary>
    /// Each constant here pairs with the constant of the same name without _EN above. The English
    /// values replace or insert words in differing places (QMTextMainConfig against
    /// QMTextEnglishConfig, QMSkillTextConfig against QMSkillEnglishTextConfig), so neither name
    /// can be derived from the other.
    /// </summary>
    public const string TEXT_MAIN_EQUIP_NAME_FILE_EN = "QMTextEquipNameEnglishConfig";
    public const string TEXT_MAIN_TOTAL_FILE_EN = "QMTextTotalEnglishConfig";
    public const string SKILL_TEXT_FILE_EN = "QMSkillEnglishTextConfig";
    public const string TUTORIAL_TEXT_FILE_EN = "QMTextTutorialEnglishConfig";
    public const string MONSTER_NAME_TEXT_FILE_EN = "QMTextMonsterEnglishConfig";
    public const string MODULE_OPEN_TEXT_FILE_EN = "QMTextModuleOpenEnglishConfig";

    // equip
    public const string EQUIPMENT_CONFIG_FILE = "EquipmentConfig";            // equip init Config
    public const string EQUIP_STRENGTHEN_CONFIG_FILE = "QMEquipmentStrengthenConfig";   // equip strenthen config
    public const string EQUIP_REFINE_LIMIT_CONFIG_FILE = "QMEquipmentRefineLimitConfig";// equip refine limit config
    public const string EQUIP_REFINE_CONFIG_FILE = "QMEquipmentRefineConfig";           // equip refine config
    public const string EQUIP_RESOLVE_CONFIG_FILE = "QMEquipmentResolveConfig";         // equip resolve config

    // Skill
    public const string SKILL_CONFIG_FILE = "SkillConfig";
    public const string SKILL_CONDITION_CONFIG_FILE = "QMSkillConditionConfig";         //Skill Condition Config
    public const string BUFF_CONFIG_FILE = "SkillBuffConfig";
    /// <summary>
    /// Three of the four values in this group lack the QM prefix; only SKILL_CONDITION_CONFIG_FILE
    /// has it.
    /// </summary>
    public const string TRAP_CONFIG_FILE = "SkillTrapConfig";

    // Player Exp
    public const string PLAYER_EXP_FILE = "QMPlayerExpConfig";

    // Lottery Information
    public const string LOTTERY_INFO_FILE = "QMLotteryConfig";

    // Suit Config
    public const string SUIT_CONFIG_FILE = "QMSuitConfig";

    // Tutorial Config
    public const string TUTORIAL_CONFIG_FILE = "QMTutorialConfig";

    // Star
    public const string HERO_STAR_CONFIG_FILE = "QMHeroStarLevelConfig";

    // grow strategy
    public const string GROW_ACTIVITY_FILE = "QMGrowPlanConfig";

    // herop quality
    public const string HERO_QUALITY_CONFIG_FILE = "QMHeroQualityLevelConfig";
    

    // Drunkery
    public const string DRUNKERY_CONF_CONFIG_FILE = "QMDrunkeryConfig";     // Drunkery Config
    public const string DRUNKERY_UNLOCK_CONFIG_FILE = "QMDrunkeryUnlockConfig";     // Drunkery Unlock Config
    /// <summary>
    /// The value has no Drunkery part, so look a file up by its value rather than by the constant
    /// name.
    /// </summary>
    public const string DRUNKERY_EXCHANGE_SOUL_FILE = "QMClientExchangeSoulConfig";     // Drunkery exchange soul Config
   

    // Skill Bank, Earning, Train, Quailty, Experience
    public const string HERO_SKILL_BANK_CONFIG_FILE = "HeroSkillBankConfig";
    public const string ALCHEMY_EARNING_CONFIG_FILE = "AlchemyEarningsConfig";
    public const string ALCHEMY_EXPEND_CONFIG_FILE = "AlchemyExpendConfig";
    public const string HERO_TRIN_CONFIG_FILE = "QMHeroTrainConfig";
    public const string HERO_EXPRIENCE_CONFIG_FILE = "QMHeroExperienceConfig";
    public const string HERO_DEGREE_ELEVATION_CONFIG_FILE = "QMHeroDegreeElevationConfig";
    /// <summary>
    /// Distinct from HERO_STAR_CONFIG_FILE above, whose value is QMHeroStarLevelConfig.
    /// </summary>
    public const string HERO_STARS_CONFIG_FILE = "QMHeroStarsConfig";

    // First recharge
    public const string FIRST_RECHARGE_CONFIG_FILE = "QMFirstRechargeConfig";

    // Prop
    public const string PROP_CONFIG_FILE = "QMPropConfig";              // Prop Config
    public const string PROP_BOX_LUCK_VALUE_FILE = "QMPropBoxLuckValueConfig";

    //VIP
    public const string VIP_CONFIG_FILE = "QMVipConfig";                // VIP Config
    public const string ENERGYPURCHASE_CONFIG_FILE = "QMEnergyPurchaseConfig";  
    public const string REWARD_BOX_CONFIG_FILE = "QMRewardBoxConfig";   // reward box Config
    public const string CHEST_CONFIG_FILE = "QMChestConfig";

    // Open Service Reward, Level Reward
    public const string PVP_RANDON_REWARD_CONFIG_FILE = "QMPVPRandomRewardConfig";      // arena random reward
    public const string GETENERGY_CONFIG_FILE = "QMGetEnergyConfig";      // GetEnergyConfig
    public const string OPEN_SERVICE_REWARD_CONFIG_FILE = "QMOpenServiceRewardConfig";  // Open Service Reward    
    public const string SIGN_REWARD_CONFIG_FILE = "QMSignRewardConfig";                 // Sign Reward
    public const string LEVEL_REWARD_CONFIG_FILE = "QMLevelRewardConfig";               // Level Reward

    // Audio Music Effect
    public const string AUDIO_CONFIG_FILE = "QMAudioConfig";            // Audio Config

    public const string EQUIP_COMPOSE_CONFIG_FILE = "QMEquipComposeConfig";// equip compose config

    // Module Unlock
    public const string MODULE_UNLOCK_FILE = "QMModuleOpenConfig";

    //professional_skill
    public const string PROFESSIONAL_SKILL_FILE = "QMProfessionalSkillConfig";

    //Equip Additive decompose
    public const string EQUIP_ADDITIVE_DECOMPOSE_FILE = "QMEquipAdditiveDecomposeConfig";

    // Battle Story Config
    public const string BATTLE_STORY_TRIGGER_FILE = "QMBattleStoryTriggerConfig";
    public const string BATTLE_STORY_FILE = "QMBattleStoryConfig";

    // GameGuide
    public const string GAME_GUIDE_FILE = "QMGameGuideConfig";

    // Store
    public const string STORE_CONFIG_FILE = "QMStoreConfig";
    public const string STORE_TAG_ORDER_CONFIG_FILE = "QMStoreTagOrderConfig";

    // SHORTCUT
    public const string SHORTCUT_BUY_CONFIG_FILE = "QMShortcutBuyConfig";

    // Schedule
    public const string ACTIVITY_BIGLEVEL_CONFIG_FILE = "QMActivityBigLevelConfig";
    public const string SCHEDULE_CONFIG_FILE = "QMScheduleConfig";

    // Pve Config
    public const string GAME_INTRO_CONFIG_FILE = "QMGameIntroConfig";
    public const string ACT_BIG_LEV_REWARD_CONFIG_FILE = "QMActBigLevRewardConfig";

    // Recruit Hero, Belle Config
    public const string RECRUIT_HERO_CONFIG_FILE = "QMRecruitHeroConfig";
    public const string HERO_REWARD_BANK_CONFIG_FILE = "QMHeroRewardBankConfig";

    // Mysterious Store
    public const string MYSTERIOUS_STORE = "QMMysteriousStoreConfig";
    /// <summary>
    /// Constants whose names do not end in _CONFIG_FILE, such as MYSTERIOUS_STORE here and
    /// ARENA_REWARD below, still hold config file names; the suffix of a constant name carries no
    /// meaning.
    /// </summary>
    public const string MYSTERIOUS_STORE_REFRESH = "QMMysteriousStoreRefreshConfig";
    public const string MYSTERIOUS_STORE_FREE_REFRESH_COUNT_ADDING = "QMMysteriousStoreFreeRefreshCountAddingConfig";

    // Fight Power
    public const string FIGHT_POWER_CONFIG_FILE = "QMFightPowerConfig";                 // fight power config file

    // Bond
    public const string BOND_CONFIG_FILER = "QMBondConfig";             // bond configfile
    public const string HERO_FRIEND_UNLOCK_CONFIG_FILE = "QMHeroFriendsUnlockConfig";   //  Hero Friend Unlock

    // Arena
    public const string ARENA_END_REWARD_CONFIG_FILE = "ArenaEndRewardConfig";
    /// <summary>
    /// Among the arena values only ARENA_STORE_REFRESH has the QM prefix.
    /// </summary>
    public const string ARENA_REWARD = "ArenaRewardConfig";
    public const string ARENA_STORE_REFRESH = "QMArenaStoreRefreshConfig";
    public const string ARENA_STORE = "ArenaStoreConfig";

    public const string BUFF_RELATION = "QMBuffRelationConfig";

    public const string BUDDY_ENERGY_LIMIT_CONFIG_FILE = "QMBuddyEnergyLimitConfig";

    // ArtifactSystem
    public const string JEWELRY_CONFIG_FILE = "QMJewelryConfig";
    public const string JEWELRY_EXPERIENCE_CONFIG_FILE = "QMJewelryExperienceConfig";
    public const string JEWELRY_REFINE_CONFIG_FILE = "QMJewelryRefineConfig";
    public const string JEWELRY_QUALITY_TRAIN_CONFIG_FILE = "QMJewelryQualityTrainConfig";

    public const string HERO_SKILL_AUTO_CAST_CONFIG_FILE = "HeroSkillAutoCastConfig";

    // Player Energy
    public const string PLAYER_ENERGY_CONFIG_FILE = "QMPlayerEnergyConfig";

    // Random Player Nick Name
    public const string RANDOM_NICK_NAME_CFG_FILE = "QMEnglishRandomNickNameConfig";
    public const string PROFILE_ICON_CFG_FILE = "QMProfileIconConfig";
    public const string CHANGE_NICK_NAME_COST_CFG_FILE = "QMChangeNickNameCostConfig";

    //Tutorial Reward
    public const string TUTORIAL_REWARD_CONFIG_FILE = "QMTutorialRewardConfig";

    // DailyTask
    public const string DAILTTASK_CONFIG_FILE = "QMDailyTaskConfig";                    // 日常任务配置表
    public const string DAILTTASK_REWARD_CONFIG_FILE = "QMDailyTaskRewardConfig";       // 日常任务奖励配置表

    // Snatch
    public const string SNATCH_CFG_FILE = "QMSnatchConfig";
    /// <summary>
    /// This value has no Snatch part despite its header, and it is a different file from
    /// FIRST_RECHARGE_CONFIG_FILE.
    /// </summary>
    public const string RECHARGE_FILE = "QMENClientRechargeConfig";

    // Loading Scene tips
    public const string LOADING_SCENE_TIPS_CONFIG_FILE = "QMLoadingSceneTipsConfig";

    // SignIn
    public const string SIGN_IN_CONFIG_FILE = "QMSignInConfig";

    // Repair SignIn
    public const string REPAIR_SIGN_IN_CONFIG_FILE = "QMRepairSignInConfig"; //补签文件

    // TeamTalent
    public const string TEAM_TALENT_CONFIG_FILE = "QMTeamTalentConfig";

    // Mail
    public const string MAIL_PARAMS_CONFIG_FILE = "QMMailParams";

    // Artifact Tailor
    public const string TAILOR_CONFIG_FILE = "QMTailorConfig";
    public const string TAILOR_STUFF_CONFIG_FILE = "QMTailorStuffConfig";
    public const string TAILOR_GRAPHSTUFF_CONFIG_FILE = "QMTailorGraphStuffConfig";
    public const string TAILOR_SCOREREWARD_CONFIG_FILE = "QMTailorScoreRewardConfig";

    // Tower
    public const string CONQUEST_TOWER_CONFIG_FILE = "QMConquestTowerConfig";
    public const string CONQUEST_TOWER_LEVEL_CONFIG_FILE = "QMConquestTowerSmallLevelConfig";
    public const string CONQUEST_TOWER_MYSTERY_LAYER_CONFIG_FILE = "QMConquestTowerMysteryLayerConfig";
    public const string CONQUEST_TOWER_BUY_DAER_CONFIG_FILE = "QMConquestTowerBuyDareConfig";

    public const string MODULE_RESET_TIME_CONFIG_FILE = "QMModuleResetTimeConfig";

    // World Boss
    public const string WORLD_BOSS_RANK_REWARD_CONFIG_FILE = "QMWorldBossRankRewardConfig";
    public const string WORLD_BOSS_PARAM_CONFIG_FILE = "QMWorldBossParamConfig";
    public const string WORLD_BOSS_HURT_REWARD_CONFIG_FILE = "QMWorldBossHurtRewardConfig";
    public const string WORLD_BOSS_MONSTER_ATTR_CONFIG_FILE = "QMWorldBossAttributeConfig";
    /// <summary>
    /// WORLD_BOSS_MONSTER_ATTR_CONFIG_FILE holds QMWorldBossAttributeConfig, a separate file from
    /// MONSTER_ATTRIBUTE_CONFIG_FILE.
    /// </summary>
    public const string WORLD_BOSS_CLEAR_CD_TIME_CONFIG_FILE = "QMWorldBossClearCDTimeConfig";

    // Bag Limit
    public const string BAG_LIMIT_CONFIG_FILE = "QMBagLimitConfig";

    // Common Params Config
    public const string CHAT_PARAMS_CONFIG_FILE = "QMChatParamsConfig";

    // Fight Master
    public const string FIGHT_MASTER_STORE_CONFIG_FILE = "QMFightMasterStoreConfig";
    public const string FIGHT_MASTER_ORDER_REWARDS_FILE = "QMFightMasterOrderRewardsConfig";

    public const string LEVEL_MOP_UP_CONFIG_FILE = "QMLevelMopUpConfig";
    /// <summary>
    /// This and LEVEL_MOP_UP_CONFIG_FILE are two separate files, alongside
    /// MOP_UP_CD_RESET_CONFIG_FILE near the top.
    /// </summary>
    public const string NEW_LEVEL_MOP_UP_CONFIG_FILE = "QMNewLevelMopUpConfig";
    public const string BUY_TRIAL_FIGHT_COUNT_CONFIG_FILE = "QMBuyTrialFightCountConfig";
    public const string MONSTER_LEVEL_DAMAGE_MUL_FILE = "QMMonsterLevelDamageMulConfig";

    // Guild
    public const string GAME_GUILD_CONFIG_FILE = "QMGuildConfig";
    public const string GUILD_WORSHIP_CONFIG_FILE = "QMGuildWorshipConfig";
    public const string GUILD_POSITION_CONFIG_FILE = "QMGuildPositionConfig";
    public const string GUILD_FLAG_CONFIG_FILE = "QMGuildFlagConfig";
    public const string GUILD_LEVELS_CONFIG_FILE = "QMGuildLevelsConfig";
    public const string GUILD_LEVEL_HURT_RANK = "QMGuildLevelHurtRankConfig";

    // Snatch
    public const string FUNC_BUY_CONFIG_FILE = "QMFuncBuyConfig";
    /// <summary>
    /// This second Snatch group is apart from SNATCH_CFG_FILE in the first one.
    /// </summary>
    public const string SNATCH_COUNT_FILE = "QMSnatchCountConfig";

    // fight master
    public const string FIGHT_MASTER_CONFIG_FILE = "QMFightMasterConfig";

    // black market
    public const string BLACK_MASTER_GOODS_CONFIG_FILE = "BlackMarketGoodsConfig";
    public const string BLACK_MASTER_BASIC_CONFIG_FILE = "BlackMarketBasicConfig";
    /// <summary>
    /// The black market values lack the QM prefix, and this refresh constant holds
    /// BlackMarketCostConfig.
    /// </summary>
    public const string BLACK_MASTER_REFRESH_CONFIG_FILE = "BlackMarketCostConfig";

    // achievement
    public const string ACHIEVEMENT_CONFIG_FILE = "QMAchievementConfig";

    // journey
    public const string HERO_JOURNEY_CONFIG_FILE = "QMHeroJourneyConfig";
    /// <summary>
    /// The values in this group drop the Hero part, and the store refresh value uses Fresh where
    /// the constant says REFRESH.
    /// </summary>
    public const string HERO_JOURNEY_STORE_REFRESH_CONFIG_FILE = "QMJourneyStoreFreshConfig";
    public const string HERO_JOURNEY_STORE_CONFIG_FILE = "QMJourneyStoreConfig";
    public const string HERO_JOURNEY_END_FIGHT_CONFIG_FILE = "QMJourneyEndFightConfig";
    
    public const string TIME_LIMIT_HEROS_BASIC_CONFIG_FILE = "QMTimeLimitHerosBasicConfig";
    public const string TIME_LIMIT_HEROS_REWARDS_CONFIG_FILE = "QMTimeLimitHerosRewardsConfig";
    public const string TIME_LIMIT_HEROS_SHOW_CONFIG_FILE = "QMTimeLimitHerosShowConfig";

    /// <summary>
    /// This is kept apart from the other Tailor constants further up.
    /// </summary>
    public const string TAILOR_REFRESH_CONFIG_FILE = "QMTailorRefreshConfig";

    public const string TIME_LIMIT_TREASURE_FILE = "QMTimeLimitTreasureConfig";
    public const string TIME_LIMIT_TREASURE_SCORE_REWARD_FILE = "QMTimeLimitTreasureScoreRewardConfig";
    /// <summary>
    /// This is a different file from VIP_CONFIG_FILE, even though it sits among the time-limit
    /// constants.
    /// </summary>
    public const string VIP_REWARD_CONFIG_FILE = "QMVipRewardConfig";
    public const string TIME_LIMIT_CONVERT_FILE = "QMTimeLimitConvertConfig";

    public const string ARCHAEOLOGY_BASIC_CONFIG_FILE = "QMArchaeologyBasicConfig";

    public const string EQUIP_REFINE_CONSUME_CONFIG_FILE = "QMEquipRefineConsumeConfig";

    public const string WEEK_SIGN_IN_REWARDS_CONFIG_FILE = "QMWeekSignInRewardsConfig";

    public const string HEROS_UP_TO_ORANGE_CONFIG_FILE = "QMHerosUpToOrangeConfig";

    public const string GNOME_TREASURE_TREASURE_CONFIG_FILE = "QMGnomeTreasureTreasureConfig";
    public const string GNOME_TREASURE_SEARCH_CONFIG_FILE = "QMGnomeTreasureSearchConfig";
    public const string GNOME_TREASURE_SNATCH_CONFIG_FILE = "QMGnomeTreasureSnatchConfig";

    public const string GUILD_STORE_CONFIG_FILE = "QMGuildStoreConfig";
    /// <summary>
    /// Like the journey store, this value uses Fresh where the constant name does not.
    /// </summary>
    public const string GUILD_STORE_FRESH_CONFIG_FILE = "QMGuildStoreFreshConfig";

    public const string JEWELRY_EXCHANGE_CONFIG_FILE = "QMJewelryExchangeConfig";

    /// <summary>
    /// POSY_CONFIG_FILE holds QMInscriptionsConfig, while the other POSY_ values keep the word
    /// Posy.
    /// </summary>
    public const string POSY_CONFIG_FILE = "QMInscriptionsConfig";
    public const string GRAVER_CONFIG_FILE = "QMGraverConfig";
    public const string POSY_TYPE_CONFIG_FILE = "QMPosyTypeConfig";
    public const string POSY_PARAM_CONFIG_FILE = "QMPosyParamConfig";
    public const string POSY_LEVEL_CONFIG_FILE = "QMPosyLevelConfig";
    public const string POSY_EXTRA_CONFIG_FILE = "QMPosyExtraConfig";

    public const string QUALIFYING_CONFIG_FILE = "QMQualifyingConfig";
    public const string QUALIFYING_DIVISION_CONFIG_FILE = "QMQualifyingDivisionConfig";
    public const string QUALIFYING_STORE_CONFIG_FILE = "QMQualifyingStoreConfig";
    public const string QUALIFYING_STORE_FRESH_CONFIG_FILE = "QMQualifyingStoreFreshConfig";

    /// <summary>
    /// These are separate from GUILD_STORE_CONFIG_FILE and QUALIFYING_STORE_CONFIG_FILE above,
    /// which have their own values.
    /// </summary>
    public const string SHOPS_BASE_CONFIG_FILE = "QMShopsBaseConfig";
    public const string SHOPS_GUILD_CONFIG_FILE = "QMShopsGuildConfig";
    public const string SHOPS_QUALIFYING_CONFIG_FILE = "QMShopsQualifyingConfig";
}
