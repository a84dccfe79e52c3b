/*
 * Builds every game configuration manager, loads them a few at a time while respecting their
 * declared prerequisites, and reports progress and completion through caller-supplied callbacks.
 * Init resets state, stores the callbacks and the URL resolver, creates each manager through
 * CreateConfMgr (which queues it in the waiting list), and then starts the first loads. Each
 * finished load calls back into LoadOverConf, which moves the pipeline forward by starting the
 * next ready manager, until the waiting and loading lists are both empty. The managers stay
 * reachable through read-only properties afterwards, and CheckGenuine runs each manager's own
 * integrity checks once loading is over.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Process-wide singleton that owns one instance of each configuration manager. It holds three
/// lists that track where each manager is in loading: waiting, in flight, and registered for
/// integrity checks. Init must run before any getter returns a non-null manager.
/// </summary>
public class QMConfigCenter
{
	/// <summary>
	/// Called once, with no arguments, when the last manager has finished loading.
	/// </summary>
	public delegate void InitOverDelegate();
	/// <summary>
	/// Progress callback; index is the number of managers already finished and total is the count
	/// captured when Init queued them, so index runs from 0 towards total.
	/// </summary>
	public delegate void InitProcessDelegate(int index, int total);
	
	/// <summary>
	/// Completion callback for the current Init; it is cleared after it fires once, and also by
	/// Reset.
	/// </summary>
	InitOverDelegate m_init_over_delg;
	/// <summary>
	/// Progress callback for the current Init; it is cleared together with the completion callback.
	/// </summary>
	InitProcessDelegate m_init_process_delg;
	/// <summary>
	/// Snapshot of how many managers were queued by the last Init; progress reports subtract the
	/// waiting and in-flight counts from it.
	/// </summary>
	int m_config_total_count;
	
	#region 配置管理器类型定义
	/// <summary>
	/// Each manager field is assigned by Init through CreateConfMgr and is never cleared by Reset,
	/// so it keeps the object from the last Init. It is null only before the first Init. A new Init
	/// replaces every field with a fresh object.
	/// </summary>
	QMGeneralConfigManager m_general_config_mgr;
	QMHeroConfigManager m_hero_config_mgr;
	QMMonsterConfigManager m_monster_config_mgr;
	
	QMBigLevelConfigManager m_big_level_config_mgr;
	QMSmallLevelConfigManager m_small_level_config_mgr;
	QMLevelResetConfigManager m_level_reset_config_mgr;
	QMSmallLevelGroupConfigManager m_small_level_group_mgr;
	QMTextConfigManager m_text_config_mgr;

	QMEquipmentConfigManager m_equipment_config_mgr;
	QMEquipStrengthenConfigManager m_equip_strengthen_config_mgr;
	QMEquipRefineConfigManager m_equip_refine_config_mgr;
	QMEquipResolveConfigManager m_equip_resolve_config_mgr;
	
	QMHeroUnlcokConfigManager m_hero_unlock_config_mgr;
	QMSkillConfigManager m_skill_config_mgr;
	QMBuffConfigManager m_buff_config_mgr;
	QMTrapConfigManager m_trap_config_mgr;
	QMPlayerExpConfigManager m_player_exp_config_mgr;
	QMSuitConfigManager m_suit_config_mgr;
	QMTutorialConfigManager m_tutorial_config_mgr;
	QMGrowActivityManager m_grow_activity_config;
	QMHeroSkillBankConfigManager m_hero_skill_bank_mgr;
	QMAlchemyEarningsConfigManager m_alchemy_earnings_config_mgr;
	QMAlchemyExpendConfigManager m_alchemy_expend_config_mgr;
	QMHeroTrainConfigManager m_hero_train_config_mgr;
	QMHeroDegreeElevationConfigManager m_hero_degree_elevation_config_mgr;
	QMHeroStarsConfigManager m_hero_stars_config_mgr;
	QMPropConfigManager m_prop_config_mgr;
    QMVIPConfigManager m_vip_config_mgr;
    QMFirstRechargeConfigManager m_first_recharge_config_mgr;	
	QMRewardBoxConfigManager m_reward_box_config_mgr;
    QMChestConfigManager m_chest_config_mgr;
	QMPvpRandomRewardConfManager m_pvp_random_reward_mgr;
	QMGetEnergyConfigManager m_get_energy_config_mgr;
	QMOpenServiceRewardManager m_open_service_reward_config_mgr;
	QMSignRewardManager m_sign_reward_config_mgr;
	QMLevelRewardManager m_level_reward_config_mgr;
	QMAudioConfigManager m_audio_config_mgr;
    QMModuleUnlockConfigManager m_module_open_config_mgr;
    QMProfessionalSkillConfigManager m_professional_skill_config_mgr;
    QMBattleStoryTriggerConfigManager m_battle_story_trigger_config_mgr;
    QMBattleStoryConfigManager m_battle_story_config_mgr;
    QMPropBoxLuckValueConfigManager m_prop_box_luck_value_config_mgr;
    QMMopUpCDResetConfigManager m_mop_up_cd_reset_config_mgr;
    QMGameGuideConfigManager m_game_guide_config_mgr;
    QMStoreConfigManager m_store_config_mgr;
    QMStoreTagOrderConfigmanager m_store_tag_order_config_mgr;
    QMShortcutBuyManager m_shortcut_buy_config_mgr;
    QMActivityBigLevConfigManager m_activity_big_level_mgr;
    QMScheduleConfigManager m_schedule_config_mgr;
	QMGameIntroConfigManager m_game_intro_config_mgr;
	QMActBigLevRewardManager m_actBigLev_reward_config_mgr;
    QMRecruitHeroConfigManager m_Recruit_hero_Config_mgr;
    QMHeroRewardBankConfigManager m_hero_reward_bank_config_mgr;
    QMMysteriousStoreConfigManager m_mysterious_store_config_mgr;
    QMMysteriousStoreRefreshConfigManager m_mysterious_store_refresh_config_mgr;
    QMMysterStoreRefreshTimeConfigMgr m_mysterious_store_free_refresh_count_config_adding_mgr;
    QMFightPowerConfigManager m_fight_power_config_mgr;
    QMBondConfigManager m_bond_config_mgr;
    QMHeroFriendUnlockConfigManager m_hero_friends_unlock_config_mgr;
	ArenaEndRewardManager m_arena_end_reward_config_mgr;
	ArenaRewardConfigManager m_arena_reward_config_mgr;
	QMArenaStoreCfgManager m_arena_store_cfg_mgr;
  	QMBuffRelationConfigManager m_buff_relation_config_mgr;
    QMBuddyEnergyLimitConfigManager m_buddy_energy_limit_config_mgr;
	QMJewelryQualityTrainConfigManager m_jewelry_quality_train_config_mgr;
    QMJewelryConfigManager m_jewelry_config_mgr;
    QMJewelryExperienceConfigManager m_jewelry_experience_config_mgr;
	QMJewelryRefineConfigManager m_jewelry_refine_config_mgr;
	QMJewelryExchangeConfigManager m_jewelryExchange_conf_mgr;
    QMHeroSkillAutoCastConfigManager m_hero_skill_auto_cast_config_mgr;
	QMEnergyConfigManager m_player_energy_confug_mgr;
	QMRandomNickNameConfigManager m_random_nick_name_mgr;
	QMProfileIconCfgManager m_profile_icon_mgr;
    QMChangeNickNameCostCfgManager m_change_nick_name_cost_cfg_mgr;
	QMTutorialRewardConfigManager m_tutorial_reward_config_mgr;
	QMDailyTaskConfigManager m_daily_task_Config_mgr;
	QMDailyTaskRewardConfigManager m_daily_task_reward_Config_mgr;
	SnatchConfigManager m_snatch_config_mgr;
	QMRechargeMallManager m_recharge_mall_mgr;
	QMMonsterAttributesIndexCfgManager m_monster_attributes_index_mgr;
	QMLoadingSceneTipsConfigManager m_loading_scene_tips_config_mgr;
    QMSignInConfigManager mSignInConfigManager;
    QMRepairSignInConfigManager mRepairSignInMgr;
    QMTeamTalentConfigManager m_team_talent_config_mgr;
	QMMailParamsConfigManager m_mail_param_config_mgr;
	QMTailorConfigManager m_tailor_config_mgr;
	QMTailorStuffConfigManager m_tailor_stuff_config_mgr;
	QMTailorGraphStuffConfigManager m_tailor_graph_config_mgr;
	QMTailorScoreRewardConfigManager m_tailor_reward_config_mgr;
    QMConquestTowerManager m_conquest_tower_mgr;
    QMConquestTowerLevelManager m_conquest_tower_level_mgr;
    QMConquestTowerMysteryLayerManager m_conquest_tower_mystery_layer_mgr;
    QMConquestTowerBuyDareManager m_conquest_tower_buy_dare_mgr;
	QMModuleResetTimeConfigManager m_module_reset_time_mgr;
	QMWorldBossRankConfigManager m_world_boss_rank_mgr;
	QMWorldBossParamConfigManager m_world_boss_param_mgr;
	QMWorldBossHurtRewardConfigManager m_world_boss_hurt_reward_mgr;
	QMWorldBossMonsterAttibuteConfigManager m_world_boss_attr_mgr;
	QMWorldBossClearCDTimeConfigManager m_world_boss_clear_cd_mgr;
	QMBagLimitConfigManager m_bag_limit_config_mgr;
	QMChatParamsConfigManager m_chat_params_config_mgr;
	QMFightMasterOrderRewardsConfigManager m_fight_master_order_reward_mgr;
	QMFightMasterStoreConfigManager m_fight_master_store_config_mgr;
    QMLevelMopUpManager m_level_mop_up_config_mgr;
    QMNewLevelMopUpManager m_new_level_mop_up_config_mgr;
	QMBuyTrialFightCountConfigManager m_buy_trial_fight_count_config_mgr;
    QMMonsterLevelDamageMulConfigManager m_monster_Level_damage_mul_mgr;
    QMGuildConfigManager m_guild_config_mgr;
    QMGuildWorshipConfigManager m_guild_worship_config_mgr;
    QMGuildPositionConfigManager m_guild_position_config_mgr;
    QMGuildFlagConfigManager m_guild_flag_config_mgr;
    QMGuildLevelsConfigManager m_guild_levels_config_mgr;
    QMGuildLevelHurtRankConfigManager m_guild_level_hurt_rank_mgr;
    QMFuncBuyConfigManager m_func_buy_config_mgr;
    ArenaStoreRefreshConfigManager m_arena_store_refresh_config_mgr;
    QMSkillConditionConfigManager m_skill_condition_Config_mgr;
    QMSnatchCountConfigManager m_snatch_count_config_mgr;
    QMFightMasterConfigManager m_fight_master_config_mgr;
    QMBlackMarketGoodsConfigManager m_black_market_goods_config_mgr;
    QMBlackMarketBasicConfigManager m_black_market_basic_config_mgr;
    QMBlackMarketRefreshConfigManager m_black_market_refresh_config_mgr;
    QMAchievementConfigManager m_achievement_config_mgr;
    QMHeroJourneyConfigManager m_hero_journey_config_mgr;
    QMHeroJourneyStoreConfigManager m_journey_store_config_mgr;
    QMHeroJourneyStoreFreshConfigManager m_journey_store_fresh_mgr;
    QMHeroJourneyFightEndConfigManager m_journey_end_fight_mgr;
    QMTimeLimitHerosBasicConfigManager m_limit_time_heros_basic_config_mgr;
    QMTimeLimitHerosRewardsConfigManager m_limit_time_heros_rewards_config_mgr;
    QMTimeLimitHerosShowConfigManager m_limit_time_heros_show_config_mgr;
    QMTailorRefreshConfigManager m_tailor_refresh_config_mgr;
    QMTimeLimitTreasureConfigManager m_time_limit_treasure_config_mgr;
    QMTimeLimitTreasureScoreRewardConfigManager m_time_limit_treasure_score_reward_config_mgr;
    QMVipRewardConfigManager m_vip_reward_config_mgr;
    QMArchaeologyBasicConfigManager m_arch_basic_config_mgr;
    QMEquipRefineConsumeConfigManager m_equip_refine_consume_config_mgr;
    QMWeekSignInRewardsConfigManager m_week_sign_in_rewards_config_mgr;
    QMHerosUpToOrangeConfigManager m_heros_up_to_orange_config_mgr;
	QMGnomeTreasureTreasureConfigManager m_gnome_treasure_treasure_config_mgr;
    QMGnomeTreasureSearchConfigManager m_gnome_treasure_search_config_mgr;
    QMGnomeTreasureSnatchConfigManager m_gnome_treasure_snatch_config_mgr;
    QMGuildStoreConfigManager m_guild_store_config_mgr;
    QMGuildStoreFreshConfigManager m_guild_store_fresh_config_mgr;
    QMPosyConfigManager m_posy_config_mgr;
    QMGraverConfigManager m_graver_config_mgr;
    QMPosyTypeConfigManager m_posy_type_config_mgr;
    QMPosyParamConfigManager m_posy_param_config_mgr;
    QMPosyLevelConfigManager m_posy_level_config_mgr;
    QMPosyExtraConfigManager m_posy_extra_config_mgr;
    QMQualifyingConfigManager m_qualifying_config_mgr;
	QMQualifyingDivisionConfigManager m_qualifying_division_config_mgr;
    QMQualifyingStoreConfigManager m_qualifying_store_config_mgr;
    QMQualifyingStoreFreshConfigManager m_qualifying_store_fresh_config_mgr;
    QMShopsBaseConfigManager m_shops_base_config_mgr;
    QMShopsGuildConfigManager m_shops_guild_config_mgr;
    QMShopsQualifyingConfigManager m_shops_qualifying_config_mgr;
    #endregion

    #region 可获取管理器
    /// <summary>
    /// Getters hand out whatever the last Init assigned, without checking load state, so a manager
    /// returned here may still be waiting or loading until InitOver becomes true.
    /// </summary>
    public QMGeneralConfigManager GeneralConfigManager { get { return m_general_config_mgr; } }
    public QMHeroConfigManager HeroConfigManager { get { return m_hero_config_mgr; } }
    public QMMonsterConfigManager MonsterConfigManager { get { return m_monster_config_mgr; } }
    public QMBigLevelConfigManager BigLevelConfigManager { get { return m_big_level_config_mgr; } }
    public QMSmallLevelConfigManager SmallLevelConfigManager { get { return m_small_level_config_mgr; } }
    public QMLevelResetConfigManager LevelResetConfigManager { get { return m_level_reset_config_mgr; } }
    public QMSmallLevelGroupConfigManager SmallLevelGroupConfigManager { get { return m_small_level_group_mgr; } }
    public QMTextConfigManager TextConfigManager { get { return m_text_config_mgr; } }
    public QMEquipmentConfigManager EquipmentConfigManager { get { return m_equipment_config_mgr; } }
    public QMEquipStrengthenConfigManager EquipStrengthenConfigManager { get { return m_equip_strengthen_config_mgr; } }
    public QMEquipRefineConfigManager EquipRefineConfigManager { get { return m_equip_refine_config_mgr; } }
    public QMEquipResolveConfigManager EquipResolveConfigManager { get { return m_equip_resolve_config_mgr; } }
    public QMHeroUnlcokConfigManager HeroUnlockManager { get { return m_hero_unlock_config_mgr; } }
    public QMSkillConfigManager SkillConfigManager { get { return m_skill_config_mgr; } }
	public QMBuffConfigManager BuffConfigManager { get { return m_buff_config_mgr; } }
    public QMTrapConfigManager TrapConfigManager { get { return m_trap_config_mgr; } }
    public QMPlayerExpConfigManager PlayerExpConfigManager { get { return m_player_exp_config_mgr; } }
    public QMSuitConfigManager SuitConfigManager { get { return m_suit_config_mgr; } }
    public QMTutorialConfigManager TutorialConfigManager { get { return m_tutorial_config_mgr; } }
    public QMGrowActivityManager GrowActivityConfigManager { get { return m_grow_activity_config; } }
    public QMHeroSkillBankConfigManager HeroSkillBankConfigManager { get { return m_hero_skill_bank_mgr; } }
    public QMAlchemyEarningsConfigManager AlchemyEarningsConfigManager { get { return m_alchemy_earnings_config_mgr; } }
    public QMAlchemyExpendConfigManager AlchemyExpendConfigManager { get { return m_alchemy_expend_config_mgr; } }
    public QMHeroTrainConfigManager HeroTrainConfigManager { get { return m_hero_train_config_mgr; } }
    public QMHeroDegreeElevationConfigManager HeroDegreeElevationConfigManager { get { return m_hero_degree_elevation_config_mgr; } }
    public QMHeroStarsConfigManager HeroStarsConfigManager { get { return m_hero_stars_config_mgr; } }
    public QMPropConfigManager PropConfigManager { get { return m_prop_config_mgr; } }
	public QMVIPConfigManager VIPConfigManager { get { return m_vip_config_mgr; } }
    public QMFirstRechargeConfigManager FirstRechargeConfigManager { get { return m_first_recharge_config_mgr; } }
	public QMRewardBoxConfigManager RewardBoxConfigManager { get { return m_reward_box_config_mgr; } }
    public QMChestConfigManager ChestConfigManager { get { return m_chest_config_mgr; } }
	public QMPvpRandomRewardConfManager PVPRandomRewardManager { get { return m_pvp_random_reward_mgr; } }
	public QMGetEnergyConfigManager GetEnergyConfigMgr { get { return m_get_energy_config_mgr; } }
	public QMOpenServiceRewardManager OpenServiceRewardConfigManager { get { return m_open_service_reward_config_mgr; } }
	public QMSignRewardManager SignRewardConfigManager { get { return m_sign_reward_config_mgr; } }
	public QMLevelRewardManager LevelRewardConfigManager { get { return m_level_reward_config_mgr; } }
	public QMAudioConfigManager AudioConfigMgr { get { return m_audio_config_mgr; } }
    public QMModuleUnlockConfigManager ModuleUnlockConfigMgr { get { return m_module_open_config_mgr; } }
    public QMProfessionalSkillConfigManager ProfessionalSkillMgr { get { return m_professional_skill_config_mgr; } }
    public QMBattleStoryTriggerConfigManager BattleStoryTriggerConfigMgr { get { return m_battle_story_trigger_config_mgr; } }
    public QMBattleStoryConfigManager BattleStoryConfigMgr { get { return m_battle_story_config_mgr; } }
    public QMPropBoxLuckValueConfigManager PropBoxLuckValueConfigManager { get { return m_prop_box_luck_value_config_mgr; } }
    public QMMopUpCDResetConfigManager MopUpCDResetConfigManager { get { return m_mop_up_cd_reset_config_mgr; } }
    public QMGameGuideConfigManager GameGuideConfigMgr { get { return m_game_guide_config_mgr; } }
    public QMStoreConfigManager StoreConfigMgr { get { return m_store_config_mgr; } }
    public QMStoreTagOrderConfigmanager StoreTagOrderConfigMgr { get { return m_store_tag_order_config_mgr; } }
    public QMShortcutBuyManager ShortcutBuyConfigManager { get { return m_shortcut_buy_config_mgr; } }
    public QMActivityBigLevConfigManager ActivityBigLevelMgr { get { return m_activity_big_level_mgr; } }
    public QMScheduleConfigManager ScheduleConfigMgr { get { return m_schedule_config_mgr; } }
	public QMGameIntroConfigManager GameIntroConfigManager { get { return m_game_intro_config_mgr; } }
	public QMActBigLevRewardManager ActBigLevRewardConfigMgr { get { return m_actBigLev_reward_config_mgr; } }
    public QMRecruitHeroConfigManager RecruitHeroConfigManager { get { return m_Recruit_hero_Config_mgr; } }
    public QMHeroRewardBankConfigManager HeroRewardBankConfigManager { get { return m_hero_reward_bank_config_mgr; } }
    public QMMysteriousStoreConfigManager MysteriousStoreConfigMgr { get { return m_mysterious_store_config_mgr; } }
    public QMMysteriousStoreRefreshConfigManager MysteriousStoreRefreshConfigMgr { get { return m_mysterious_store_refresh_config_mgr; } }
    public QMMysterStoreRefreshTimeConfigMgr MysterStoreRefreshTimeConfigMgr { get { return m_mysterious_store_free_refresh_count_config_adding_mgr; } }
    public QMFightPowerConfigManager FightPowerConfigManager { get { return m_fight_power_config_mgr; } }
    public QMBondConfigManager BondConfigManager { get { return m_bond_config_mgr; } }
    public QMHeroFriendUnlockConfigManager HeroFriendsUnlockConfigManager { get { return m_hero_friends_unlock_config_mgr; } }
    public ArenaEndRewardManager ArenaEndRewardConfigManager { get { return m_arena_end_reward_config_mgr; } }
    public ArenaRewardConfigManager ArenaRewardConfigMgr { get { return m_arena_reward_config_mgr; } }
	public QMArenaStoreCfgManager ArenaStoreCfgMgr{get { return m_arena_store_cfg_mgr; } }
  	public QMBuffRelationConfigManager BuffRelationConfigManager { get { return m_buff_relation_config_mgr; } }
    public QMBuddyEnergyLimitConfigManager BuddyEnergyLimitConfigManager { get { return m_buddy_energy_limit_config_mgr;} }
	public QMJewelryQualityTrainConfigManager JewelryQualityTrainConfigManager { get { return m_jewelry_quality_train_config_mgr; } }
    public QMJewelryConfigManager JewelryConfigManager { get { return m_jewelry_config_mgr; } }
    public QMJewelryExperienceConfigManager JewelryExperienceConfigManager { get { return m_jewelry_experience_config_mgr; } }
	public QMJewelryRefineConfigManager JewelryRefineConfigManager { get { return m_jewelry_refine_config_mgr; } }
	public QMJewelryExchangeConfigManager JewelryExchangeConfigManager { get { return m_jewelryExchange_conf_mgr; } }
    public QMHeroSkillAutoCastConfigManager HeroSkillAutoCastConfigManager { get { return m_hero_skill_auto_cast_config_mgr; } }
	public QMEnergyConfigManager PlayerEnergyConfigMgr{ get{ return m_player_energy_confug_mgr; } }
	public QMRandomNickNameConfigManager RandomNickNameMgr {get { return m_random_nick_name_mgr; } }
	public QMProfileIconCfgManager ProfileIconMgr { get { return m_profile_icon_mgr; } }
    public QMChangeNickNameCostCfgManager ChangeNickNameCostCfgMgr { get { return m_change_nick_name_cost_cfg_mgr; } }
	public QMTutorialRewardConfigManager TutorialRewardConfigManager { get { return m_tutorial_reward_config_mgr; } }
	public QMDailyTaskConfigManager DaliyTaskConfigManager { get { return m_daily_task_Config_mgr; } }
	public QMDailyTaskRewardConfigManager DaliyTaskRewardConfigManager { get { return m_daily_task_reward_Config_mgr; } }
	public SnatchConfigManager SnatchConfigMgr { get {return m_snatch_config_mgr; } }
	public QMRechargeMallManager RechargeMallMgr { get { return m_recharge_mall_mgr; } }
	public QMMonsterAttributesIndexCfgManager MonsterAttributesIndexMgr { get{ return m_monster_attributes_index_mgr; } }
	public QMLoadingSceneTipsConfigManager LoadingSceneTipsConfigMgr { get { return m_loading_scene_tips_config_mgr; } }
    public QMSignInConfigManager SignInConfigManager{ get { return mSignInConfigManager; } }
    public QMRepairSignInConfigManager RepairSignInMgr { get { return mRepairSignInMgr; } }
    public QMTeamTalentConfigManager TeamTalentConfigManager { get { return m_team_talent_config_mgr; } }
	public QMMailParamsConfigManager MailParamsConfigMgr { get { return m_mail_param_config_mgr; } }
	public QMTailorConfigManager TailorConfigMgr{ get { return m_tailor_config_mgr; } }
	public QMTailorStuffConfigManager TailorStuffConfigMgr { get { return m_tailor_stuff_config_mgr; } }
	public QMTailorGraphStuffConfigManager TailorGraphConfigMgr { get { return m_tailor_graph_config_mgr; } }
	public QMTailorScoreRewardConfigManager TailorRewardConfigMgr { get { return m_tailor_reward_config_mgr; } }
    public QMConquestTowerManager ConquestTowerManager { get { return m_conquest_tower_mgr; } }
    public QMConquestTowerLevelManager ConquestTowerLevelManager { get { return m_conquest_tower_level_mgr; } }
    public QMConquestTowerMysteryLayerManager ConquestTowerMaysteryLayerManager { get { return m_conquest_tower_mystery_layer_mgr; } }
    public QMConquestTowerBuyDareManager ConquestTowerBuyDareManager { get { return m_conquest_tower_buy_dare_mgr; } }
	public QMModuleResetTimeConfigManager ModuleResetTimeMagager { get { return m_module_reset_time_mgr; } }
	public QMWorldBossRankConfigManager WorldBossRankManager { get { return m_world_boss_rank_mgr; } }
	public QMWorldBossParamConfigManager WorldBossParamManager { get { return m_world_boss_param_mgr; } }
	public QMWorldBossHurtRewardConfigManager WorldBossHurtRewardManager { get { return m_world_boss_hurt_reward_mgr; } }
	public QMWorldBossMonsterAttibuteConfigManager WorldBossAttributeManager { get { return m_world_boss_attr_mgr; } }
	public QMWorldBossClearCDTimeConfigManager WorldBossClearCDTimeManager { get { return m_world_boss_clear_cd_mgr; } }
	public QMBagLimitConfigManager BagLimitConfigMgr { get { return m_bag_limit_config_mgr; } }
	public QMChatParamsConfigManager ChatParamsConfigMgr { get { return m_chat_params_config_mgr; } }
	public QMFightMasterOrderRewardsConfigManager FightMasterOrderRewardsConfigMgr { get { return m_fight_master_order_reward_mgr; } }
	public QMFightMasterStoreConfigManager FightMasterStoreConfigMgr { get { return m_fight_master_store_config_mgr; } }
    public QMLevelMopUpManager LevelMopUpConfigManager { get { return m_level_mop_up_config_mgr; } }
    public QMNewLevelMopUpManager NewLevelMopUpConfigManager { get { return m_new_level_mop_up_config_mgr; } }
    public QMBuyTrialFightCountConfigManager BuyTrialFightCountConfigMgr { get { return m_buy_trial_fight_count_config_mgr; } }
    public QMMonsterLevelDamageMulConfigManager MonsterLevelDamageMulConfigManager { get { return m_monster_Level_damage_mul_mgr; } }
    public QMGuildConfigManager GuildConfigManager { get { return m_guild_config_mgr; } }
    public QMGuildWorshipConfigManager GuildWorshipConfigManager { get { return m_guild_worship_config_mgr; } }
    public QMGuildPositionConfigManager GuildPositionConfigManager { get { return m_guild_position_config_mgr; } }
    public QMGuildFlagConfigManager GuildFlagConfigManager { get { return m_guild_flag_config_mgr; } }
    public QMGuildLevelsConfigManager GuildLevelsConfigManager { get { return m_guild_levels_config_mgr; } }
    public QMGuildLevelHurtRankConfigManager GuildLevelHurtRankManager { get { return m_guild_level_hurt_rank_mgr; } }
    public QMFuncBuyConfigManager FuncBuyConfigManager { get { return m_func_buy_config_mgr; } }
    public ArenaStoreRefreshConfigManager ArenaStoreRefreshConfigMgr { get { return m_arena_store_refresh_config_mgr; } }
    public QMSkillConditionConfigManager SkillConditionConfigManager { get { return m_skill_condition_Config_mgr; } }
    public QMSnatchCountConfigManager SnatchCountConfigMgr { get { return m_snatch_count_config_mgr; } }
    public QMFightMasterConfigManager FightMasterConfigMgr { get { return m_fight_master_config_mgr; } }
    public QMBlackMarketGoodsConfigManager BlackMarketGoodsConfigMgr { get { return m_black_market_goods_config_mgr; } }
    public QMBlackMarketBasicConfigManager BlackMarketBasicConfigMgr { get { return m_black_market_basic_config_mgr; } }
    public QMBlackMarketRefreshConfigManager BlackMarketRefreshConfigMgr { get { return m_black_market_refresh_config_mgr; } }
    public QMAchievementConfigManager AchievementConfigManager { get { return m_achievement_config_mgr; } }
    public QMHeroJourneyConfigManager HeroJourneyConfigManager { get { return m_hero_journey_config_mgr; } }
    public QMHeroJourneyStoreConfigManager HeroJourneyStoreConfigManager { get { return m_journey_store_config_mgr; } }
    public QMHeroJourneyStoreFreshConfigManager HeroJourneyStoreFreshManager { get { return m_journey_store_fresh_mgr; } }
    public QMHeroJourneyFightEndConfigManager HeroJourneyEndFightManager { get { return m_journey_end_fight_mgr; } }
    public QMTimeLimitHerosBasicConfigManager LimitTimeHerosBasicConfigManager { get { return m_limit_time_heros_basic_config_mgr; } }
    public QMTimeLimitHerosRewardsConfigManager LimitTimeHerosRewardsConfigManager { get { return m_limit_time_heros_rewards_config_mgr; } }
    public QMTimeLimitHerosShowConfigManager LimitTimeHerosShowConfigManager { get { return m_limit_time_heros_show_config_mgr; } }
    public QMTailorRefreshConfigManager TailorRefreshConfigManager { get { return m_tailor_refresh_config_mgr; } }
    public QMTimeLimitTreasureConfigManager TimeLimitTreasureConfigManager { get { return m_time_limit_treasure_config_mgr; } }
    public QMTimeLimitTreasureScoreRewardConfigManager TimeLimitTreasureScoreRewardConfigManager { get { return m_time_limit_treasure_score_reward_config_mgr; } }
    public QMVipRewardConfigManager VipRewardConfigManager { get { return m_vip_reward_config_mgr; } }
    public QMArchaeologyBasicConfigManager ArchBasicConfigMgr { get { return m_arch_basic_config_mgr; } }
    public QMEquipRefineConsumeConfigManager EquipRefineConsumeConfigManager { get { return m_equip_refine_consume_config_mgr; } }
    public QMWeekSignInRewardsConfigManager WeekSignInRewardsConfigManager { get { return m_week_sign_in_rewards_config_mgr; } }
    public QMHerosUpToOrangeConfigManager HerosUpToOrangeConfigManager { get { return m_heros_up_to_orange_config_mgr; } }
    public QMGnomeTreasureTreasureConfigManager GnomeTreasureTreasureConfigManager{ get { return m_gnome_treasure_treasure_config_mgr; } }
    public QMGnomeTreasureSearchConfigManager GnomeTreasureSearchConfigMgr { get { return m_gnome_treasure_search_config_mgr; } }
    public QMGnomeTreasureSnatchConfigManager GnomeTreasureSnatchConfigMgr { get { return m_gnome_treasure_snatch_config_mgr; } }
    public QMGuildStoreConfigManager GuildStoreConfigManager { get { return m_guild_store_config_mgr; } }
    public QMGuildStoreFreshConfigManager GuildStoreFreshConfigManager { get { return m_guild_store_fresh_config_mgr; } }
    public QMPosyConfigManager PosyConfigManager { get { return m_posy_config_mgr; } }
    public QMGraverConfigManager GraverConfigManager { get { return m_graver_config_mgr; } }
    public QMPosyTypeConfigManager PosyTypeConfigManager { get { return m_posy_type_config_mgr; } }
    public QMPosyParamConfigManager PosyParamConfigManager { get { return m_posy_param_config_mgr; } }
    public QMPosyLevelConfigManager PosyLevelConfigManager { get { return m_posy_level_config_mgr; } }
    public QMPosyExtraConfigManager PosyExtraConfigManager { get { return m_posy_extra_config_mgr; } }
    public QMQualifyingConfigManager QualifyingConfigManager { get { return m_qualifying_config_mgr; } }
	public QMQualifyingDivisionConfigManager QualifyingDivisionConfigManager { get { return m_qualifying_division_config_mgr; } }
    public QMQualifyingStoreConfigManager QualifyingStoreConfigManager { get { return m_qualifying_store_config_mgr; } }
    public QMQualifyingStoreFreshConfigManager QualifyingStoreFreshConfigManager { get { return m_qualifying_store_fresh_config_mgr; } }
    public QMShopsBaseConfigManager ShopsBaseConfigManager { get { return m_shops_base_config_mgr; } }
    public QMShopsGuildConfigManager ShopsGuildConfigManager { get { return m_shops_guild_config_mgr; } }
    public QMShopsQualifyingConfigManager ShopsQualifyingConfigManager { get { return m_shops_qualifying_config_mgr; } }
    #endregion
    /// <summary>
    /// Managers created by Init that have not been started yet; LoadNextConf takes them out in list
    /// order once their prerequisites allow it.
    /// </summary>
    List<BaseConfManager> m_need_load_confs = new List<BaseConfManager>();
	/// <summary>
	/// Managers whose Init has been called but whose completion callback has not arrived;
	/// LoadOverConf removes each one when it reports back.
	/// </summary>
	List<BaseConfManager> m_loading_confs = new List<BaseConfManager>();
	/// <summary>
	/// Every created manager that implements ConfGenuineInterface; unlike the two lists above it is
	/// not emptied when loading ends, so CheckGenuine can still reach them later.
	/// </summary>
	List<BaseConfManager> m_need_check_confs = new List<BaseConfManager>();

	/// <summary>
	/// Private, so the static field below holds the only instance.
	/// </summary>
	QMConfigCenter()
	{

	}

	/// <summary>
	/// Created eagerly by the static initializer; it holds no managers until Init runs.
	/// </summary>
	static QMConfigCenter m_instance = new QMConfigCenter();

	public static QMConfigCenter Instance { get { return m_instance; } }

	/// <summary>
	/// Becomes true only in LoadOverConf when the final load reports back, and Reset sets it false
	/// again; CheckGenuine does nothing until it is true.
	/// </summary>
	public bool InitOver { get; set; }

	/// <summary>
	/// Returns the loading state to empty without dropping the manager fields or the
	/// integrity-check list. A completion that arrives late from an earlier run finds both lists
	/// empty and both delegates null, so LoadOverConf does nothing for it.
	/// </summary>
	public void Reset()
	{
		InitOver = false;
		// Clearing the lists drops only this class's references; it does not stop loads that are
		// already running.
		m_need_load_confs.Clear();
		m_loading_confs.Clear ();
		m_init_over_delg = null;
		m_init_process_delg = null;
		// Zeroing the total keeps a later progress report from using the count of an earlier run.
		m_config_total_count = 0;
	}

	/// <summary>
	/// Entry point for loading every configuration. The URL delegate is installed on
	/// ConfigWWWLoader before any manager starts, and every manager is created and queued before
	/// the first load begins. The total is fixed after creation, so progress percentages are
	/// against the full set. Calling Init again builds a fresh set of managers and starts over.
	/// </summary>
	public void Init(InitOverDelegate init_over_delg, 
	                 InitProcessDelegate init_process_delg,
	                 ConfigWWWLoader.GetResourceURLDelegate url_delegate)
	{ 
		// Reset leaves the integrity-check list alone, so it is emptied separately here; otherwise
		// managers from a previous Init would keep being checked next to the new ones.
		Reset ();
		m_need_check_confs.Clear();
		m_init_over_delg = init_over_delg;
		m_init_process_delg = init_process_delg;
		// Assigned before any manager's Init runs, because loads are only started from
		// StartLoadConf at the end of this method.
		ConfigWWWLoader.ResourceURLDelegate = url_delegate;

		#region 配置管理器实例化
		// Creation order is load priority: LoadNextConf always scans the waiting list from the
		// front, so among managers whose prerequisites are met, the one created earliest starts
		// first. A manager only loads if it is created here.
		m_general_config_mgr = CreateConfMgr<QMGeneralConfigManager>();
		m_hero_unlock_config_mgr = CreateConfMgr<QMHeroUnlcokConfigManager>();
		m_monster_config_mgr = CreateConfMgr<QMMonsterConfigManager>();
		// Equipment lists the jewelry manager as a prerequisite, and jewelry is created far below
		// and lists the jewelry quality-train manager in turn. Equipment is skipped by every scan
		// until PreConfMgrLoadOver reports that its listed type is ready.
		m_equipment_config_mgr = CreateConfMgr<QMEquipmentConfigManager>(new Type[]
            {
				typeof(QMJewelryConfigManager)
			});
		m_big_level_config_mgr = CreateConfMgr<QMBigLevelConfigManager>();
		m_small_level_config_mgr = CreateConfMgr<QMSmallLevelConfigManager>();
		m_level_reset_config_mgr = CreateConfMgr<QMLevelResetConfigManager>();
		m_small_level_group_mgr = CreateConfMgr<QMSmallLevelGroupConfigManager>();
		m_equip_strengthen_config_mgr = CreateConfMgr<QMEquipStrengthenConfigManager>();
		m_equip_refine_config_mgr = CreateConfMgr<QMEquipRefineConfigManager>();
		m_equip_resolve_config_mgr = CreateConfMgr<QMEquipResolveConfigManager>();
		m_buff_relation_config_mgr = CreateConfMgr<QMBuffRelationConfigManager>();
		m_skill_config_mgr = CreateConfMgr<QMSkillConfigManager>();
		m_buff_config_mgr = CreateConfMgr<QMBuffConfigManager>();
		m_trap_config_mgr = CreateConfMgr<QMTrapConfigManager> ();
		m_player_exp_config_mgr = CreateConfMgr<QMPlayerExpConfigManager>();
		m_suit_config_mgr = CreateConfMgr<QMSuitConfigManager>();
		m_tutorial_config_mgr = CreateConfMgr<QMTutorialConfigManager>();
		m_hero_skill_bank_mgr = CreateConfMgr<QMHeroSkillBankConfigManager>();
		m_alchemy_earnings_config_mgr = CreateConfMgr<QMAlchemyEarningsConfigManager>();
		m_alchemy_expend_config_mgr = CreateConfMgr<QMAlchemyExpendConfigManager>();
		m_hero_train_config_mgr = CreateConfMgr<QMHeroTrainConfigManager>();
		m_hero_degree_elevation_config_mgr = CreateConfMgr<QMHeroDegreeElevationConfigManager>();
		m_hero_stars_config_mgr = CreateConfMgr<QMHeroStarsConfigManager>();
		m_prop_config_mgr = CreateConfMgr<QMPropConfigManager>();
		m_vip_config_mgr = CreateConfMgr<QMVIPConfigManager>();
		m_reward_box_config_mgr = CreateConfMgr<QMRewardBoxConfigManager>();
		m_get_energy_config_mgr = CreateConfMgr<QMGetEnergyConfigManager>();
		m_open_service_reward_config_mgr = CreateConfMgr<QMOpenServiceRewardManager>();
		m_sign_reward_config_mgr = CreateConfMgr<QMSignRewardManager>();
		m_level_reward_config_mgr = CreateConfMgr<QMLevelRewardManager>();
		m_audio_config_mgr = CreateConfMgr<QMAudioConfigManager>();
        m_module_open_config_mgr = CreateConfMgr<QMModuleUnlockConfigManager>();
        m_professional_skill_config_mgr = CreateConfMgr<QMProfessionalSkillConfigManager>();
        m_battle_story_config_mgr = CreateConfMgr<QMBattleStoryConfigManager>();
        m_battle_story_trigger_config_mgr = CreateConfMgr<QMBattleStoryTriggerConfigManager>();
        m_game_guide_config_mgr = CreateConfMgr<QMGameGuideConfigManager>();
        m_store_config_mgr = CreateConfMgr<QMStoreConfigManager>();
        m_store_tag_order_config_mgr = CreateConfMgr<QMStoreTagOrderConfigmanager>();
        m_prop_box_luck_value_config_mgr = CreateConfMgr<QMPropBoxLuckValueConfigManager>();
        m_mop_up_cd_reset_config_mgr = CreateConfMgr<QMMopUpCDResetConfigManager>();
        m_shortcut_buy_config_mgr = CreateConfMgr<QMShortcutBuyManager>();
        m_activity_big_level_mgr = CreateConfMgr<QMActivityBigLevConfigManager>();
        m_schedule_config_mgr = CreateConfMgr<QMScheduleConfigManager>();
		m_actBigLev_reward_config_mgr = CreateConfMgr<QMActBigLevRewardManager>();
		m_game_intro_config_mgr = CreateConfMgr<QMGameIntroConfigManager>();    
        m_Recruit_hero_Config_mgr = CreateConfMgr<QMRecruitHeroConfigManager>();
        m_hero_reward_bank_config_mgr = CreateConfMgr<QMHeroRewardBankConfigManager>();
        m_mysterious_store_config_mgr = CreateConfMgr<QMMysteriousStoreConfigManager>();
        m_mysterious_store_refresh_config_mgr = CreateConfMgr<QMMysteriousStoreRefreshConfigManager>();
		m_mysterious_store_free_refresh_count_config_adding_mgr = CreateConfMgr<QMMysterStoreRefreshTimeConfigMgr>();
		m_fight_power_config_mgr = CreateConfMgr<QMFightPowerConfigManager>();
        m_bond_config_mgr = CreateConfMgr<QMBondConfigManager>();
        m_hero_friends_unlock_config_mgr = CreateConfMgr<QMHeroFriendUnlockConfigManager>();
		m_arena_end_reward_config_mgr = CreateConfMgr<ArenaEndRewardManager>();
		m_jewelry_quality_train_config_mgr = CreateConfMgr<QMJewelryQualityTrainConfigManager>();
		m_chest_config_mgr = CreateConfMgr<QMChestConfigManager>();
		m_arena_reward_config_mgr = CreateConfMgr<ArenaRewardConfigManager>();
		m_arena_store_cfg_mgr = CreateConfMgr<QMArenaStoreCfgManager>();     
        m_buddy_energy_limit_config_mgr = CreateConfMgr<QMBuddyEnergyLimitConfigManager>();
        m_jewelry_experience_config_mgr = CreateConfMgr<QMJewelryExperienceConfigManager>();
        m_jewelry_refine_config_mgr = CreateConfMgr<QMJewelryRefineConfigManager>();
        m_hero_skill_auto_cast_config_mgr = CreateConfMgr<QMHeroSkillAutoCastConfigManager>();
		m_player_energy_confug_mgr = CreateConfMgr<QMEnergyConfigManager>();
		m_random_nick_name_mgr = CreateConfMgr<QMRandomNickNameConfigManager>();
		m_profile_icon_mgr = CreateConfMgr<QMProfileIconCfgManager>();
        m_change_nick_name_cost_cfg_mgr = CreateConfMgr<QMChangeNickNameCostCfgManager>();
		m_tutorial_reward_config_mgr = CreateConfMgr<QMTutorialRewardConfigManager>();
		m_daily_task_Config_mgr = CreateConfMgr<QMDailyTaskConfigManager>();
		m_daily_task_reward_Config_mgr = CreateConfMgr<QMDailyTaskRewardConfigManager>();
		m_pvp_random_reward_mgr = CreateConfMgr<QMPvpRandomRewardConfManager>();
		m_snatch_config_mgr = CreateConfMgr<SnatchConfigManager>();
		// The recharge mall lists the general manager as its prerequisite; general is the first
		// manager queued, so it sits at the front of the waiting list and is among the first
		// started.
		m_recharge_mall_mgr = CreateConfMgr<QMRechargeMallManager>(new Type[]{ typeof(QMGeneralConfigManager) } );
		m_monster_attributes_index_mgr = CreateConfMgr<QMMonsterAttributesIndexCfgManager>();
		m_loading_scene_tips_config_mgr = CreateConfMgr <QMLoadingSceneTipsConfigManager>();
		mSignInConfigManager = CreateConfMgr<QMSignInConfigManager>();
		mRepairSignInMgr = CreateConfMgr <QMRepairSignInConfigManager>();
		m_team_talent_config_mgr = CreateConfMgr<QMTeamTalentConfigManager>();
		m_mail_param_config_mgr = CreateConfMgr<QMMailParamsConfigManager>();
		m_tailor_config_mgr = CreateConfMgr<QMTailorConfigManager>();
		m_tailor_stuff_config_mgr = CreateConfMgr<QMTailorStuffConfigManager>();
		m_tailor_graph_config_mgr = CreateConfMgr<QMTailorGraphStuffConfigManager>();
		m_tailor_reward_config_mgr = CreateConfMgr<QMTailorScoreRewardConfigManager>();
		m_grow_activity_config = CreateConfMgr<QMGrowActivityManager>();
		m_module_reset_time_mgr = CreateConfMgr<QMModuleResetTimeConfigManager>();
		m_world_boss_rank_mgr = CreateConfMgr<QMWorldBossRankConfigManager>();
		m_world_boss_param_mgr = CreateConfMgr<QMWorldBossParamConfigManager>();
		m_world_boss_hurt_reward_mgr = CreateConfMgr<QMWorldBossHurtRewardConfigManager>();
        m_conquest_tower_mgr = CreateConfMgr<QMConquestTowerManager>();
        m_conquest_tower_level_mgr = CreateConfMgr<QMConquestTowerLevelManager>();
        m_conquest_tower_mystery_layer_mgr = CreateConfMgr<QMConquestTowerMysteryLayerManager>();
        m_conquest_tower_buy_dare_mgr = CreateConfMgr<QMConquestTowerBuyDareManager>();
		m_world_boss_attr_mgr = CreateConfMgr<QMWorldBossMonsterAttibuteConfigManager>();
		m_bag_limit_config_mgr = CreateConfMgr<QMBagLimitConfigManager>();
		m_chat_params_config_mgr = CreateConfMgr<QMChatParamsConfigManager>();
		m_first_recharge_config_mgr = CreateConfMgr<QMFirstRechargeConfigManager>();
		m_fight_master_store_config_mgr = CreateConfMgr<QMFightMasterStoreConfigManager>();
		m_fight_master_order_reward_mgr = CreateConfMgr<QMFightMasterOrderRewardsConfigManager>();
        m_level_mop_up_config_mgr = CreateConfMgr<QMLevelMopUpManager>();
        m_new_level_mop_up_config_mgr = CreateConfMgr<QMNewLevelMopUpManager>();
		m_buy_trial_fight_count_config_mgr = CreateConfMgr<QMBuyTrialFightCountConfigManager>();
        m_monster_Level_damage_mul_mgr = CreateConfMgr<QMMonsterLevelDamageMulConfigManager>();
		m_world_boss_clear_cd_mgr = CreateConfMgr<QMWorldBossClearCDTimeConfigManager>();
        m_guild_config_mgr = CreateConfMgr<QMGuildConfigManager>();
        m_guild_worship_config_mgr = CreateConfMgr<QMGuildWorshipConfigManager>();
        m_guild_position_config_mgr = CreateConfMgr<QMGuildPositionConfigManager>();
        m_guild_levels_config_mgr = CreateConfMgr<QMGuildLevelsConfigManager>();
        m_guild_level_hurt_rank_mgr = CreateConfMgr<QMGuildLevelHurtRankConfigManager>();
        m_func_buy_config_mgr = CreateConfMgr<QMFuncBuyConfigManager>();
		m_arena_store_refresh_config_mgr = CreateConfMgr<ArenaStoreRefreshConfigManager>();
        m_skill_condition_Config_mgr = CreateConfMgr<QMSkillConditionConfigManager>();
        m_snatch_count_config_mgr = CreateConfMgr<QMSnatchCountConfigManager>();
        m_fight_master_config_mgr = CreateConfMgr<QMFightMasterConfigManager>();
		m_guild_flag_config_mgr = CreateConfMgr<QMGuildFlagConfigManager>();
        m_black_market_goods_config_mgr = CreateConfMgr<QMBlackMarketGoodsConfigManager>();
        m_black_market_basic_config_mgr = CreateConfMgr<QMBlackMarketBasicConfigManager>();
        m_black_market_refresh_config_mgr = CreateConfMgr<QMBlackMarketRefreshConfigManager>();
        // The hero manager lists the hero-unlock manager, which was queued second; until that
        // check passes, scans skip the hero manager and start later entries instead.
        m_hero_config_mgr = CreateConfMgr<QMHeroConfigManager>(new Type[]
             {
				typeof(QMHeroUnlcokConfigManager)
			});   
        // Jewelry waits on the quality-train manager queued earlier; because equipment in turn
        // waits on jewelry, equipment cannot start before this one passes its own check.
        m_jewelry_config_mgr = CreateConfMgr<QMJewelryConfigManager>(new Type[]
            {
                typeof(QMJewelryQualityTrainConfigManager)
            });
        m_achievement_config_mgr = CreateConfMgr<QMAchievementConfigManager>();
        m_hero_journey_config_mgr = CreateConfMgr<QMHeroJourneyConfigManager>();
        m_journey_store_config_mgr = CreateConfMgr<QMHeroJourneyStoreConfigManager>();
        m_journey_store_fresh_mgr = CreateConfMgr<QMHeroJourneyStoreFreshConfigManager>();
        m_journey_end_fight_mgr = CreateConfMgr<QMHeroJourneyFightEndConfigManager>();
        m_limit_time_heros_basic_config_mgr = CreateConfMgr<QMTimeLimitHerosBasicConfigManager>();
        m_limit_time_heros_rewards_config_mgr = CreateConfMgr<QMTimeLimitHerosRewardsConfigManager>();
        m_limit_time_heros_show_config_mgr = CreateConfMgr<QMTimeLimitHerosShowConfigManager>();
		m_text_config_mgr = CreateConfMgr<QMTextConfigManager>();
		m_tailor_refresh_config_mgr = CreateConfMgr<QMTailorRefreshConfigManager>();
		m_time_limit_treasure_config_mgr = CreateConfMgr<QMTimeLimitTreasureConfigManager>();
		m_time_limit_treasure_score_reward_config_mgr = CreateConfMgr<QMTimeLimitTreasureScoreRewardConfigManager>();
        m_vip_reward_config_mgr = CreateConfMgr<QMVipRewardConfigManager>();
        m_arch_basic_config_mgr = CreateConfMgr<QMArchaeologyBasicConfigManager>();
        m_equip_refine_consume_config_mgr = CreateConfMgr<QMEquipRefineConsumeConfigManager>();
        m_week_sign_in_rewards_config_mgr = CreateConfMgr<QMWeekSignInRewardsConfigManager>();
        m_heros_up_to_orange_config_mgr = CreateConfMgr<QMHerosUpToOrangeConfigManager>();
		m_gnome_treasure_treasure_config_mgr = CreateConfMgr<QMGnomeTreasureTreasureConfigManager>();
        m_gnome_treasure_search_config_mgr = CreateConfMgr<QMGnomeTreasureSearchConfigManager>();
        m_gnome_treasure_snatch_config_mgr = CreateConfMgr<QMGnomeTreasureSnatchConfigManager>();
        m_guild_store_config_mgr = CreateConfMgr<QMGuildStoreConfigManager>();
        m_guild_store_fresh_config_mgr = CreateConfMgr<QMGuildStoreFreshConfigManager>();
        m_jewelryExchange_conf_mgr = CreateConfMgr<QMJewelryExchangeConfigManager>();
        m_posy_config_mgr = CreateConfMgr<QMPosyConfigManager>();
        m_graver_config_mgr = CreateConfMgr<QMGraverConfigManager>();
        m_posy_type_config_mgr = CreateConfMgr<QMPosyTypeConfigManager>();
        m_posy_param_config_mgr = CreateConfMgr<QMPosyParamConfigManager>();
        m_posy_level_config_mgr = CreateConfMgr<QMPosyLevelConfigManager>();
        m_posy_extra_config_mgr = CreateConfMgr<QMPosyExtraConfigManager>();
        m_qualifying_store_config_mgr = CreateConfMgr<QMQualifyingStoreConfigManager>();
        m_qualifying_store_fresh_config_mgr = CreateConfMgr<QMQualifyingStoreFreshConfigManager>();
		m_qualifying_division_config_mgr = CreateConfMgr<QMQualifyingDivisionConfigManager>();
        m_qualifying_config_mgr = CreateConfMgr<QMQualifyingConfigManager>();
        m_shops_base_config_mgr = CreateConfMgr<QMShopsBaseConfigManager>();
        m_shops_guild_config_mgr = CreateConfMgr<QMShopsGuildConfigManager>();
        m_shops_qualifying_config_mgr = CreateConfMgr<QMShopsQualifyingConfigManager>();
        #endregion

        // Taken after all creation calls and before any load starts, so the waiting list still
        // holds every manager and in-flight is zero.
        m_config_total_count = m_need_load_confs.Count;
        // Starts the first loads; the rest of loading is driven by completion callbacks into
        // LoadOverConf rather than by this method.
        StartLoadConf();
    }

    /// <summary>
    /// Starts up to five loads at once to seed the pipeline. After that, each completion starts at
    /// most one more, so this path never has more than five managers in flight.
    /// </summary>
    void StartLoadConf()
    {
        // If the waiting list were empty, nothing would start and LoadOverConf would never run, so
        // neither callback would fire.
        if (m_need_load_confs.Count > 0)
        {
            // Each pass starts at most one manager. If fewer than five are ready (for example,
            // only three have no unmet prerequisite), the remaining passes start nothing and fewer
            // loads run in parallel.
            for (int i = 0; i < 5; ++i)
            {
                LoadNextConf();
            }
        }
    }

	/// <summary>
	/// Completion callback handed to every manager's Init. It retires the finished manager, then
	/// either reports progress and starts another load, or fires the completion callback once
	/// nothing is waiting or in flight. When work is still waiting, each call starts at most one
	/// new load, so a slot freed while no waiting manager is ready stays empty until a later
	/// completion.
	/// </summary>
	void LoadOverConf(BaseConfManager conf_mgr)
	{
		// The check makes a callback for a manager that is no longer tracked, for example after
		// Reset emptied the lists, a harmless no-op for the removal.
		if(m_loading_confs.Contains(conf_mgr))
		{
			m_loading_confs.Remove(conf_mgr);
		}

		// While managers are still waiting, report progress and pull the next ready one; once the
		// waiting list is empty, the only thing left is to wait for the in-flight ones to drain.
		if(m_need_load_confs.Count > 0)
		{
			if(m_init_process_delg != null)
			{
				// Finished count is total minus waiting minus in flight. Example: total 10, with 3
				// still waiting and 4 in flight after this removal, reports 3 of 10. No report is
				// made once the waiting list is empty, so the last few completions are signalled
				// only by the completion callback.
				m_init_process_delg(m_config_total_count - m_need_load_confs.Count - m_loading_confs.Count, m_config_total_count);
			}

			LoadNextConf();
		}
		else if(m_loading_confs.Count <= 0)
		{
			// Completion is only declared when a completion callback is present; InitOver is set
			// inside this branch too, so with a null callback it stays false.
			if(m_init_over_delg != null)
			{
				// Set before the callback runs, so code inside the callback already sees InitOver
				// as true and CheckGenuine is active from then on.
				InitOver = true;
				// Both lists are already empty when this branch is reached; clearing them again
				// leaves the state identical to a fresh Reset.
				m_need_load_confs.Clear();
				m_loading_confs.Clear();
				m_init_over_delg();
				// Dropping the delegates after the single call means a further LoadOverConf call
				// fails the null test above and cannot fire completion twice.
				m_init_over_delg = null;
				m_init_process_delg = null;
			}
		}
	}

    /// <summary>
    /// Starts the first waiting manager whose prerequisites are satisfied, or does nothing if none
    /// is ready. Managers that are not ready keep their place and are looked at again on the next
    /// call.
    /// </summary>
    void LoadNextConf()
	{
		// The scan restarts at index 0 every call, so earlier-created managers win whenever
		// several are ready.
		for(int i=0; i<m_need_load_confs.Count; i++)
		{
			BaseConfManager mgr = m_need_load_confs[i];

			// PreConfMgrLoadOver is the only gate; a manager with no listed prerequisites is
			// started on the first scan that reaches it.
			if(mgr.PreConfMgrLoadOver())
			{
				// The list is changed inside the for loop, which is only acceptable because the
				// loop breaks right after this step.
				m_need_load_confs.Remove(mgr);
                // Added to the in-flight list before Init is called, so if the manager reports
                // completion from inside Init, LoadOverConf already finds it there and the
                // progress arithmetic stays correct.
                m_loading_confs.Add(mgr);
                // LoadOverConf is passed as the manager's completion callback; this is the only
                // place loading is handed off to a manager.
                mgr.Init(LoadOverConf);

				//load only one at a time
				break;
			}
		}
	}

	/// <summary>
	/// A read-only wrapper over the live waiting list, so it reflects later changes; callers cannot
	/// add or remove managers through it.
	/// </summary>
	public System.Collections.ObjectModel.ReadOnlyCollection<BaseConfManager> NeedLoadConfMgrs
	{
		get { return m_need_load_confs.AsReadOnly(); }
	}

	/// <summary>
	/// A read-only wrapper over the live in-flight list, with the same live behaviour as
	/// NeedLoadConfMgrs.
	/// </summary>
	public System.Collections.ObjectModel.ReadOnlyCollection<BaseConfManager> LoadingConfMgrs
	{
		get { return m_loading_confs.AsReadOnly(); }
	}

	/// <summary>
	/// True when a manager of exactly type t is in flight. The comparison uses GetType equality, so
	/// a subclass or base type of t does not match.
	/// </summary>
	public bool IsLoading(Type t)
	{
		// Reads the property on each pass, and AsReadOnly builds a new wrapper every time; the
		// contents are the same live list.
		for(int i = 0; i<LoadingConfMgrs.Count; i++)
		{
			if(LoadingConfMgrs[i].GetType() == t)
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// True when a manager of exactly type t is still waiting to start. A type for which both this
	/// and IsLoading return false has either finished loading or was never created by Init.
	/// </summary>
	public bool NeedLoad(Type t)
	{
		// Same exact-type match as IsLoading, over the waiting list instead of the in-flight list.
		for(int i = 0; i<NeedLoadConfMgrs.Count; i++)
		{
			if(NeedLoadConfMgrs[i].GetType() == t)
			{
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Creates a manager, queues it at the end of the waiting list, and registers it for integrity
	/// checks if it implements ConfGenuineInterface. It does not start loading; StartLoadConf does
	/// that after all managers are queued.
	/// </summary>
	T CreateConfMgr<T>() where T: BaseConfManager, new()
    {
		T conf_mgr = new T();
        m_need_load_confs.Add(conf_mgr);

		// Registration depends on the runtime type, so adding ConfGenuineInterface to a manager
		// class is enough to include it in CheckGenuine.
		if(conf_mgr is ConfGenuineInterface)
		{
			m_need_check_confs.Add(conf_mgr);
		}

		return conf_mgr;
    }

	/// <summary>
	/// Same as the overload above, then records the given types as prerequisites; they are looked
	/// up only when LoadNextConf asks the manager whether it may start.
	/// </summary>
	T CreateConfMgr<T>(System.Type[] pre_conf_mgrs) where T : BaseConfManager, new()
	{
		T conf_mgr = CreateConfMgr<T>();
		// Called after the manager is already queued; that is in time, because nothing is started
		// until Init finishes creating everything.
		conf_mgr.AddPreConfMgr(pre_conf_mgrs);

		return conf_mgr;
	}

	/// <summary>
	/// Runs integrity checks only after loading is complete and returns false at the first failure.
	/// Before InitOver it reports true without checking anything. First every ConfGenuineInterface
	/// manager checks itself, then each manager still in flight checks its loader.
	/// </summary>
	public bool CheckGenuine()
	{
		// Managers may be half-loaded before completion, so checks are skipped and success is
		// reported rather than checking partial data.
		if(!InitOver)
		{
			return true;
		}

		bool is_genuine = true;

		// Order follows creation order, and the first failing manager ends the scan, so later
		// managers are not checked on that call.
		for(int i = 0; i < m_need_check_confs.Count; i++)
		{
			ConfGenuineInterface g = m_need_check_confs[i] as ConfGenuineInterface;

			if(g != null)
			{
				// Each manager decides on its own what counts as genuine; this class only combines
				// the results with a logical AND that stops at the first false.
				is_genuine = g.CheckGenuine();

				if(!is_genuine)
				{
					return false;
				}
			}
		}

		// LoadOverConf empties this list when it declares completion, so this loop checks
		// whichever managers are in flight at the moment of the call.
		for(int i = 0; i < m_loading_confs.Count; i++)
		{
			BaseConfManager conf = m_loading_confs[i];
			// Checks the manager's loader rather than its data, through CheckLoaderGenuine.
			is_genuine = conf.CheckLoaderGenuine();

			if(!is_genuine)
			{
				return false;
			}
		}

		// Reaching this line means every check passed, or there were none, so the result is true.
		return is_genuine;
	}
    /// <summary>
    /// Static, so one value is shared across the process regardless of Instance, and neither Reset
    /// nor Init changes it.
    /// </summary>
    public static bool NeedHoldLoader { get; set; }
}
