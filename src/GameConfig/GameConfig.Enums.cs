namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	/// <summary>
	/// Values share the 3800 block with QMTaskType, so casting a raw int between the two compiles
	/// but maps to an unrelated meaning.
	/// </summary>
	public enum QMSmallLevelMode
	{
		LEVEL_NORMAL = 3801,          /*  [3801, LEVEL_NORMAL] 小关普通 */
		LEVEL_ELITE = 3802,           /*  [3802, LEVEL_ELITE] 小关精英 */
		LEVEL_HERO = 3803,            /*  [3803, LEVEL_HERO] 英雄副本 */
		LEVEL_TRIAL = 3804,           /*  [3804, LEVEL_TRIAL] 关卡试炼 */
		EARTH = 3805,                 /*  [3805, EARTH] 大地表 */
		UNIVERSE = 3806,              /*  [3806, UNIVERSE] 宇宙 */
		// Names the client code uses that no member above means: new values after its values.
		QMSLMode_Story = 3807, SK_CHALLENGE_MAP, SK_DEFAULT_MAP, SK_NORMAL_MAP,
		// Names the client code uses for the members above (aliases; values unchanged).
		NORMAL = LEVEL_NORMAL,
		QMSLMode_Hard = LEVEL_ELITE,
		QMSLMode_Normal = LEVEL_NORMAL,
		QMSLMode_SuperHard = LEVEL_HERO,
		QMSLevelMode_Elite = LEVEL_ELITE,
		QMSLevelMode_Normal = LEVEL_NORMAL,
		QMSlevelMode_Hero = LEVEL_HERO,
		QSLM_ELITE = LEVEL_ELITE,
		QSLM_HERO_LY = LEVEL_HERO,
		QSLM_HERO_REGAIN = LEVEL_TRIAL,
		QSLM_NORMAL = LEVEL_NORMAL,
		Simple = LEVEL_NORMAL,
	}
	
	
	/// <summary>
	/// Attribute ids run from 3201 to 3217 with no gaps, which lets lookups index by value minus
	/// 3201; a new attribute must take 3218 to keep that range contiguous.
	/// </summary>
	public enum QMSoliderAttrType
	{
		ATTACK = 3201,                /*  [3201, ATTACK] 攻击力 */
		HP = 3202,                    /*  [3202, HP] 血量 */
		PHYSICAL_DEFENSE = 3203,      /*  [3203, PHYSICAL_DEFENSE] 物理防御力 */
		MAGIC_DEFENSE = 3204,         /*  [3204, MAGIC_DEFENSE] 魔法防御力 */
		ATTACK_SPEED_RATE = 3205,     /*  [3205, ATTACK_SPEED_RATE] 攻速 */
		MOVE_SPEED_RATE = 3206,       /*  [3206, MOVE_SPEED_RATE] 攻击移动速度 */
		BLOOD_SUCK_RATE = 3207,       /*  [3207, BLOOD_SUCK_RATE] 吸血比例 */
		BLOOD_RECOVER = 3208,         /*  [3208, BLOOD_RECOVER] 生命回复 */
		CD_REDUCE = 3209,             /*  [3209, CD_REDUCE] 技能CD缩减比例 */
		CD_CLEAR_RATE = 3210,         /*  [3210, CD_CLEAR_RATE] CD回避概率 */
		LUCKY_HEAL_RATE = 3211,       /*  [3211, LUCKY_HEAL_RATE] 中毒回避概率 */
		CRIT_RATE = 3212,             /*  [3212, CRIT_RATE] 暴击概率 */
		HIT_RATE = 3213,              /*  [3213, HIT_RATE] 命中概率 */
		DODGE_RATE = 3214,            /*  [3214, DODGE_RATE] 闪避概率 */
		FINAL_DEMAGE_ADD = 3215,      /*  [3215, FINAL_DEMAGE_ADD] 最终伤害增加 */
		FINAL_DEFENSE_ADD = 3216,     /*  [3216, FINAL_DEFENSE_ADD] 最终伤害减免 */
		CRITDEF_RATE = 3217,          /*  [3217, CRITDEF_RATE] 打击回避概率 */
	}
	
	
	/// <summary>
	/// Tells which data table a record's content is read from.
	/// </summary>
	public enum QMSourceType
	{
		SOURCE_PVE = 5101,            /*  [5101, SOURCE_PVE] 大地图副本数据源 */
		SOURCE_TEXT = 5102,           /*  [5102, SOURCE_TEXT] 文本策划配置数据源 */
		SOURCE_PVE_TEAM = 5103,       /*  [5103, SOURCE_PVE_TEAM] 大地图副本队伍 */
		// Names the client code uses that the table schema lacks, numbered after its values.
		ITEM = 5104,
		// Names the client code uses for the members above (aliases; values unchanged).
		LEVEL_GROUP = SOURCE_PVE_TEAM,
		SMALL_LEVEL = SOURCE_PVE,
		TEXT = SOURCE_TEXT,
	}
	
	
	public enum QMStoreTagType
	{
		PROPS = 4301,                 /*  [4301, PROPS] 道具 */
		PACKS = 4302,                 /*  [4302, PACKS] 礼包 */
		// Names the client code uses that no member above means: new values after its values.
		eShopTag_Default = 4303,
		// Names the client code uses for the members above (aliases; values unchanged).
		eShopTag_Package = PACKS,
	}
	
	
	/// <summary>
	/// The 5201 to 5207 range also appears in SQMGuildEvtType, so a stored number means nothing
	/// without knowing which enum it came from.
	/// </summary>
	public enum QMStoryType
	{
		DIALOG = 5201,                /*  [5201, DIALOG] 对话 */
		FINGER_TOUCH = 5202,          /*  [5202, FINGER_TOUCH] 指引点击 */
		FRONT_OVER = 5203,            /*  [5203, FRONT_OVER] 电影完毕 */
		STORY_MONSTER_APPEAR = 5204,  /*  [5204, STORY_MONSTER_APPEAR] 怪物出现 */
		STORY_MONSTER_DISAPPEAR = 5205, /*  [5205, STORY_MONSTER_DISAPPEAR] 怪物消失 */
		STORY_MONSTER_ACTION = 5206,  /*  [5206, STORY_MONSTER_ACTION] 怪物动作 */
		STORY_MONSTER_MOVE = 5207,    /*  [5207, STORY_MONSTER_MOVE] 怪物移动 */
		// Names the client code uses that no member above means: new values after its values.
		START_HIDE_SECNES = 5208,
		// Names the client code uses for the members above (aliases; values unchanged).
		SHOW_DIALOG = DIALOG,
		START_FINGER = FINGER_TOUCH,
		START_MONSTER_ACTION = STORY_MONSTER_ACTION,
		START_MONSTER_APPEAR = STORY_MONSTER_APPEAR,
		START_MONSTER_DISAPPEAR = STORY_MONSTER_DISAPPEAR,
		START_MONSTER_MOVE = STORY_MONSTER_MOVE,
	}
	
	
	/// <summary>
	/// These numbers overlap QMSmallLevelMode (3801 to 3806); keep each value tied to its own enum
	/// type instead of passing plain ints between them.
	/// </summary>
	public enum QMTaskType
	{
		EN_TASK_TYPE_PVE_NORMAL = 3801, /*  [3801, EN_TASK_TYPE_PVE_NORMAL] 普通闯关 */
		EN_TASK_TYPE_PVE_TRIAL = 3802, /*  [3802, EN_TASK_TYPE_PVE_TRIAL] 无限之塔 */
		EN_TASK_TYPE_PVE_ACTIVITY = 3803, /*  [3803, EN_TASK_TYPE_PVE_ACTIVITY] PVE行动 */
		EN_TASK_TYPE_REFINE_GOLD = 3804, /*  [3804, EN_TASK_TYPE_REFINE_GOLD] 炼金术 */
		EN_TASK_TYPE_PVP_RANK = 3805, /*  [3805, EN_TASK_TYPE_PVP_RANK] PVP排名 */
		EN_TASK_TYPE_PVP_ROB = 3806,  /*  [3806, EN_TASK_TYPE_PVP_ROB] PVP掠夺 */
		EN_TASK_TYPE_SEND_ENERGY = 3807, /*  [3807, EN_TASK_TYPE_SEND_ENERGY] 领取体力 */
		EN_TASK_TYPE_EQUIP_STRENGTH = 3808, /*  [3808, EN_TASK_TYPE_EQUIP_STRENGTH] 装备强化 */
		EN_TASK_TYPE_EQUIP_REFINE = 3809, /*  [3809, EN_TASK_TYPE_EQUIP_REFINE] 装备精炼 */
		EN_TASK_TYPE_EXTRACT_MEDAL = 3810, /*  [3810, EN_TASK_TYPE_EXTRACT_MEDAL] 神谕召唤 */
		EN_TASK_TYPE_CONQUER_TOWER = 3811, /*  [3811, EN_TASK_TYPE_CONQUER_TOWER] 无尽试炼 */
		EN_TASK_TYPE_TAILOR_GET = 3812, /*  [3812, EN_TASK_TYPE_TAILOR_GET] 领取时装 */
		EN_TASK_TYPE_STRENGTH_TRINKET = 3813, /*  [3813, EN_TASK_TYPE_STRENGTH_TRINKET] 秘宝强化 */
		EN_TASK_TYPE_FIGHT_MASTER = 3814, /*  [3814, EN_TASK_TYPE_FIGHT_MASTER] 每日流转 */
		EN_TASK_TYPE_COURAGE_TRIAL = 3815, /*  [3815, EN_TASK_TYPE_COURAGE_TRIAL] 勇气试炼 */
		EN_TASK_TYPE_RESET_COQTOWER = 3816, /*  [3816, EN_TASK_TYPE_RESET_COQTOWER] 重置爬塔 */
		EN_TASK_TYPE_CHAT_WORLD = 3817, /*  [3817, EN_TASK_TYPE_CHAT_WORLD] 世界聊天 */
		EN_TASK_TYPE_DRANKERY_RECRUIT = 3818, /*  [3818, EN_TASK_TYPE_DRANKERY_RECRUIT] 酒馆招募 */
		EN_TASK_TYPE_FRIEND_COMBAT = 3819, /*  [3819, EN_TASK_TYPE_FRIEND_COMBAT] 赠送好友体力 */
		EN_TASK_TYPE_ANABASIS = 3820, /*  [3820, EN_TASK_TYPE_ANABASIS] 远征 */
		EN_TASK_TYPE_MINETREASURE = 3821, /*  [3821, EN_TASK_TYPE_MINETREASURE] 金矿挖宝 */
	}
	
	
	/// <summary>
	/// Target selectors for a trap effect; the EXCEPT_CASTER and INCLUDE_CASTER pairs differ only
	/// in whether the caster is in the set.
	/// </summary>
	public enum QMTrapTargetType
	{
		TRAP_SELF = 3301,             /*  [3301, TRAP_SELF] 自己 */
		TRAP_TARGET = 3302,           /*  [3302, TRAP_TARGET] 目标 */
		TRAP_ALL_PARTNER = 3303,      /*  [3303, TRAP_ALL_PARTNER] 全体队伍成员 */
		TRAP_ALL_PARTNER_EXCEPT_CASTER = 3304, /*  [3304, TRAP_ALL_PARTNER_EXCEPT_CASTER] 全体队伍除自己外成员 */
		TRAP_PARTNERS_AROUND_SELF_EXCEPT_CASTER = 3305, /*  [3305, TRAP_PARTNERS_AROUND_SELF_EXCEPT_CASTER] 施法者周围一圈的队友伙伴，不包含自己 */
		TRAP_PARTNERS_AROUND_SELF_INCLUDE_CASTER = 3306, /*  [3306, TRAP_PARTNERS_AROUND_SELF_INCLUDE_CASTER] 施法者周围一圈的队友伙伴，包含自己 */
		TRAP_ENEMY_ALL = 3307,        /*  [3307, TRAP_ENEMY_ALL] 全部敌方单位 */
		TRAP_ENEMYS_AROUND_SELF = 3308, /*  [3308, TRAP_ENEMYS_AROUND_SELF] 施法者周围一圈的敌方成员 */
		TRAP_PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER = 3309, /*  [3309, TRAP_PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER] 自身前端直线上的队友单位，不包含自己 */
		TRAP_ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET = 3310, /*  [3310, TRAP_ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET] 自身与目标之间直线上的敌方单位,包含目标 */
		TRAP_CASTER = 3311,           /*  [3311, TRAP_CASTER] 施法者 */
		TRAP_PARTNERS_LIFE_LEAST = 3312, /*  [3312, TRAP_PARTNERS_LIFE_LEAST] 我方血量最少的单位 */
	}
	
	
	/// <summary>
	/// HP_THAN and HP_LESS compare against a threshold carried elsewhere in the trap record.
	/// </summary>
	public enum QMTrapTriggerType
	{
		TIME = 2101,                  /*  [2101, TIME] 按时间单位 */
		ENEMY = 2102,                 /*  [2102, ENEMY] 按敌人触发 */
		PARTNER = 2103,               /*  [2103, PARTNER] 按队伍触发 */
		TIME_BULLET = 2104,           /*  [2104, TIME_BULLET] 按时间单位以弹出伤害的方式 */
		HP_THAN = 2105,               /*  [2105,HP_THAN]生命值大于指定值触发 */
		HP_LESS = 2106,               /*  [2106,HP_LESS]生命值小于指定值触发 */
	}
	
	
	/// <summary>
	/// 2800 is the unknown entry, so a zero or unset field can never be mistaken for a real reset
	/// rule; new entries continue after 2859.
	/// </summary>
	public enum QMTrigFuncType
	{
		UNKNOWN_TRIGGER_FUNC = 2800,  /*  [2800,UNKNOWN_TRIGGER_FUNC]unknow trigger func */
		PINSTANCE_RESET_COST = 2801,  /*  [2801, PINSTANCE_RESET_COST] 重置副本的重置费用公式 */
		PINSTANCE_RESET_TIMES = 2802, /*  [2802, PINSTANCE_RESET_TIMES] 重置副本的重置计数器加一 */
		RESET_ENERGY_BUYTIMES = 2803, /*  [2803, RESET_ENERGY_BUYTIMES] 重置购买体力次数器 */
		RESET_ENERGY_COST = 2804,     /*  [2804, RESET_ENERGY_COST] 重置购买体力花费 */
		RESET_ARCH_TIMES = 2805,      /*  [2805, RESET_ARCH_TIMES] 重置有限刷新次数 */
		RESET_REFINEGOLD_TIMES = 2806, /*  [2806, RESET_REFINEGOLD_TIMES] 重置炼金刷新次数 */
		RESET_ENERGY_GETENERGY = 2807, /*  [2807, RESET_ENERGY_GETENERGY] 重置体力领取次数 */
		RESET_LOGIN_REWARD = 2808,    /*  [2808, RESET_LOGIN_REWARD] 重置登陆领取奖励 */
		RESET_SIGN_REWARD = 2809,     /*  [2809, RESET_SIGN_REWARD] 重置每日签到 */
		RESET_MALL_UPDATE = 2810,     /*  [2810, RESET_MALL_UPDATE] 重置商城更新标记 */
		CALENDAR_ALTAR = 2811,        /*  [2811, CALENDAR_ALTAR] 重置日历祭坛 */
		RESET_MYSTERY_SHOP = 2812,    /*  [2812, RESET_MYSTERY_SHOP] 重置神秘商店免费次数 */
		MYSSHOP_ADDFREETIME = 2813,   /*  [2813, MYSSHOP_ADDFREETIME] 神秘商店免费次数次数加1 */
		PVP_FIGHTCOUNT = 2814,        /*  [2814, PVP_FIGHTCOUNT] PVP战斗次数 */
		PVP_EVERYDAYAWARD = 2815,     /*  [2815, PVP_EVERYDAYAWARD] PVP每日奖励 */
		RESET_WREST = 2816,           /*  [2816, RESET_WREST] 重置夺宝 */
		RESET_DAILYTASK = 2817,       /*  [2817, RESET_DAILYTASK] 执行脚本任务 */
		RESET_TAILOR = 2818,          /*  [2818, RESET_TAILOR] 军师提升 */
		CALENDAR_GNOMEMINE = 2819,    /*  [2819, CALENDAR_GNOMEMINE] 地穴挖矿 */
		RESET_WORLDBOSS_WA = 2820,    /*  [2820, RESET_WORLDBOSS_WA] 世界Boss瓦尔 */
		RESET_WORLDBOSS_KAI = 2821,   /*  [2821, RESET_WORLDBOSS_KAI] 世界Boss凯恩 */
		RESET_CONQ_TOWER = 2822,      /*  [2822, RESET_CONQ_TOWER] 无限之塔 */
		RESET_WEEK_CARD = 2823,       /*  [2823, RESET_WEEK_CARD] 周卡领取 */
		RESET_MONTH_CARD = 2824,      /*  [2824, RESET_MONTH_CARD] 月卡领取 */
		RESET_FRIEND_OPER = 2825,     /*  [2825, RESET_FRIEND_OPER] 重置好友每日体力赠送 */
		EXTRACT_PURPLE_HERO = 2826,   /*  [2826, EXTRACT_PURPLE_HERO] 宝物召唤 */
		COMPOSE_PURPLE_HEOR = 2827,   /*  [2827, COMPOSE_PURPLE_HEOR] 合成紫色英雄 */
		HERO_FOURSTEP = 2828,         /*  [2828, HERO_FOURSTEP] 英雄四次进阶 */
		CHEST_PURPLE_HERO = 2829,     /*  [2829, CHEST_PURPLE_HERO] 获得紫色英雄宝箱 */
		CHEST_TRINKETCHIPS = 2830,    /*  [2830, CHEST_TRINKETCHIPS] 获得秘宝碎片宝箱 */
		COMPOSE_TRINKET = 2831,       /*  [2831, COMPOSE_TRINKET] 秘宝碎片合成秘宝 */
		PVP_LASTWIN = 2832,           /*  [2832, PVP_LASTWIN] PVP连胜次数 */
		CHEST_EQUIPMENT = 2833,       /*  [2833, CHEST_EQUIPMENT] 获得装备宝箱 */
		GET_ENERGY = 2834,            /*  [2834, GET_ENERGY] 获得体力阻止消耗 */
		RESET_CHAT = 2835,            /*  [2835, RESET_CHAT] 重置世界聊天标记位 */
		RESET_WORLDBOSS_KILL = 2836,  /*  [2836, RESET_WORLDBOSS_KILL] 世界Boss重置结算 */
		RESET_MASTER_FIGHT = 2837,    /*  [2837, RESET_MASTER_FIGHT] 重置每日流转活动数据 */
		MASTER_FIGHT_REWARD = 2838,   /*  [2838, MASTER_FIGHT_REWARD] 每日流转奖励重算 */
		RESET_MASTER_RANK = 2839,     /*  [2839, RESET_MASTER_RANK] 每日流转排行榜重算 */
		RESET_PVP_STORE_AUTO = 2840,  /*  [2840, RESET_PVP_STORE_AUTO] 演武场商店自动刷新(定时刷新) */
		RESET_PVP_STORE_MANUAL = 2841, /*  [2841, RESET_PVP_STORE_MANUAL] 演武场商店自动刷新(手动刷新) */
		RESET_MASTER_SHOP = 2842,     /*  [2842, RESET_MASTER_SHOP] 重置大师商店刷新次数 */
		BESTHERO_EXTRACT_PURPLE_HERO = 2843, /*  [2843, BESTHERO_EXTRACT_PURPLE_HERO] 神币的神将紫卡召唤 */
		HERO_STAT_UP = 2844,          /*  [2844, HERO_STAT_UP] 英雄升星 */
		RESET_FOREVER_CARD = 2845,    /*  [2845, RESET_FOREVER_CARD] 永久卡领取 */
		RESET_ARCH_HERO_WEEK = 2846,  /*  [2846, RESET_ARCH_HERO_WEEK] 重置秘宝商店每周刷新 */
		RESET_ARCH_HERO_DAILY = 2847, /*  [2847, RESET_ARCH_HERO_DAILY] 重置秘宝商店每日刷新 */
		RESET_ARCH_EQUIP_WEEK = 2848, /*  [2848, RESET_ARCH_EQUIP_WEEK] 重置装备商店每周六 */
		RESET_ARCH_EQUIP_DAILY = 2849, /*  [2849, RESET_ARCH_EQUIP_DAILY] 重置装备商店每日刷新 */
		ATTENDANCE_WEEK = 2850,       /*  [2850, ATTENDANCE_WEEK] 重置出勤活动每周刷新 */
		ATTENDANCE_DAY = 2851,        /*  [2851, ATTENDANCE_DAY] 重置出勤活动每日刷新 */
		RESET_ANABASIS = 2852,        /*  [2852, RESET_ANABASIS] 重置远征 */
		BREACH_HERO = 2853,           /*  [2853, BREACH_HERO] 突破英雄 */
		RESET_ANABASISSHOP = 2854,    /*  [2854, RESET_ANABASISSHOP] 重置远征商店 */
		RESET_GUILDSHOP_REFRESHCOUNT = 2855, /*  [2855, RESET_GUILDSHOP_REFRESHCOUNT] 重置公会商店刷新计数 */
		RESET_MINETREASURE = 2856,    /*  [2856, RESET_MINETREASURE] 重置金矿挖宝刷新次数 */
		ORANGE_RED_HERO = 2857,       /*  [2857, ORANGE_RED_HERO] 橙色红将 */
		RESET_DIAMONDGRAVE_COUNT = 2858, /*  [2858, RESET_DIAMONDGRAVE_COUNT] 重置钻石墓地免费变身次数。 */
		RESET_USESCROLLTENHERO_COUNT_DAILY = 2859, /*  [2859, RESET_USESCROLLTENHERO_COUNT_DAILY] 重置每日使用10次卷轴场次次数。 */
		// Names the client code uses that no member above means: new values after its values.
		RECHARGE_DIAMOND = 2860, RECHARGE_GIFT, RECHARGE_MALL, RECHARGE_VITALITY,
		// Names the client code uses for the members above (aliases; values unchanged).
		FUNC_ALCHEMY_RESET_TIME = RESET_REFINEGOLD_TIMES,
		FUNC_ARCHAEOLOGY_RESET_TIME = RESET_ARCH_TIMES,
		FUNC_ETERNAL_CARD_RESET_TIME = RESET_FOREVER_CARD,
		FUNC_MASTER_FIGHT_RESET_TIME = RESET_MASTER_FIGHT,
		FUNC_MONTH_CARD_RESET_TIME = RESET_MONTH_CARD,
		FUNC_SIGN_IN_RESET_TIME = RESET_SIGN_REWARD,
		FUNC_WEEK_CARD_RESET_TIME = RESET_WEEK_CARD,
		FUNC_WEEK_SIGNIN_RESET_TIME = ATTENDANCE_WEEK,
		QMTrigFuncType_CommonScene_FriendRefresh = RESET_FRIEND_OPER,
		WEEK_SIGN_IN = ATTENDANCE_WEEK,
		EN_TRIG_FUNC_GET_ORDER_ROLE = PVP_EVERYDAYAWARD,
		// the opening reward's red point: the reward counts login days (RedPointManager.CheckOpenServiceReward)
		FUNC_OPEN_SERVICE_REWARD_RESET_TIME = RESET_LOGIN_REWARD,
		// the two world boss pushes (text 16525, the world boss refresh), the earlier and the later of the two bosses' resets
		QMTRIG_FUNC_PUSH_ONLINE = RESET_WORLDBOSS_WA,
		QMTRIG_FUNC_PUSH_OFFLINE = RESET_WORLDBOSS_KAI,
	}
	
	
	/// <summary>
	/// Numbers from 1601 to 1626 follow the order of the tutorial script; a new behaviour should
	/// take 1627 so that stored steps keep their meaning.
	/// </summary>
	public enum QMTutorialBehaviorGetType
	{
		HERO_APPEAR = 1601,           /*  [1601,HERO_APPEAR]我方英雄登场 */
		LEFT_SPEAK = 1602,            /*  [1602,LEFT_SPEAK]左边说话行为 */
		HERO_MOVE = 1603,             /*  [1603,HERO_MOVE]英雄移动 */
		MONSTER_APPEAR = 1604,        /*  [1604,MONSTER_APPEAR]怪物登场 */
		RIGHT_SPEAK = 1605,           /*  [1605,RIGHT_SPEAK]右边说话行为 */
		HERO_ATTACK = 1606,           /*  [1606,HERO_ATTACK]英雄攻击 */
		MONSTER_ACTIVATING = 1607,    /*  [1607,MONSTER_ACTIVATING]怪物出动 */
		HEAL_FRIEND = 1608,           /*  [1608,HEAL_FRIEND]治疗队友 */
		HEAL_SELF = 1609,             /*  [1609,HEAL_SELF]治疗自己 */
		MONSTER_ATTACK = 1610,        /*  [1610,MONSTER_ATTACK]怪物攻击 */
		HERO_SELECT = 1611,           /*  [1611,HERO_SELECT]选择英雄 */
		RELEASE_SKILLS = 1612,        /*  [1612,RELEASE_SKILLS]释放技能 */
		FIGHT_OVER = 1613,            /*  [1613,FIGHT_OVER]战斗结束 */
		AUTO_FIGHT = 1614,            /*  [1614,AUTO_FIGHT]自动战斗 */
		DIALOGUE = 1615,              /*  [1615,DIALOGUE]对话行为 */
		MVOE = 1616,                  /*  [1616,MVOE]移动 */
		SCREEN_ACTION = 1617,         /*  [1617,SCREEN_ACTION]全屏特效 */
		SHOW_EFFECT = 1618,           /*  [1618,SHOW_EFFECT]显示特效 */
		INTRO_OVER = 1619,            /*  [1619,INTRO_OVER]剧情播放结束 */
		/// <summary>
		/// Parameters are the centre point of the shake, its force on the X and Y axes, and a
		/// channel number.
		/// </summary>
		SCREEN_SHAKE = 1620,          /*  [1620,SCREEN_SHAKE]全屏震动(参数：开始震动中心点坐标；震动力（Ｘ、Ｙ方向）,舵机号) */
		START_SCENE = 1621,           /*  [1621, START_SCENE] 开始场景 */
		APPEAR = 1622,                /*  [1622, APPEAR] 出场 */
		LOCK = 1623,                  /*  [1623, LOCK] Lock英雄 */
		WIN_SONG = 1624,              /*  [1624,WIN_SONG]胜利曲 */
		HERO_BACK = 1625,             /*  [1625,HERO_BACK]英雄后退 */
		DESTORY = 1626,               /*  [1626,DESTORY]销毁 */
		// Names the client code uses that no member above means: new values after its values.
		Group_Drag = 1627, InPut, Wait,
		// Names the client code uses for the members above (aliases; values unchanged).
		CureFriend = HEAL_FRIEND,
		HeroDrag = HERO_MOVE,
		Hero_Drag = HERO_MOVE,
		Left_Dialog = LEFT_SPEAK,
		Right_Dialog = RIGHT_SPEAK,
		Tutorial_Over = INTRO_OVER,
		UseSkill = RELEASE_SKILLS,
		HeroAppear = HERO_APPEAR,
		HeroAttack = HERO_ATTACK,
		Hero_Select = HERO_SELECT,
		Lock = LOCK,
		Monster_Activating = MONSTER_ACTIVATING,
		Monster_Appear = MONSTER_APPEAR,
		Monster_Attack = MONSTER_ATTACK,
	}
	
	
	/// <summary>
	/// Achievement kinds take the 5301 to 5327 block, which no other table here uses.
	/// </summary>
	public enum SQMAchieveType
	{
		ACHIEVE_TEAM_LEVEL = 5301,    /*  [5301, ACHIEVE_TEAM_LEVEL] 队伍等级 */
		ACHIEVE_HERO_LV = 5302,       /*  [5302, ACHIEVE_HERO_LV] 英雄等级 */
		ACHIEVE_HERO_STEP_LV = 5303,  /*  [5303, ACHIEVE_HERO_STEP_LV] 英雄阶级 */
		ACHIEVE_HERO_STAR_LV = 5304,  /*  [5304, ACHIEVE_HERO_STAR_LV] 英雄星级 */
		ACHIEVE_FIGHTHERO_TRAIT = 5305, /*  [5305, ACHIEVE_FIGHTHERO_TRAIT] 八条属性 */
		ACHIEVE_CROSS_PVE = 5306,     /*  [5306, ACHIEVE_CROSS_PVE] 过关成功 */
		ACHIEVE_CONQUER_TOWER = 5307, /*  [5307, ACHIEVE_CONQUER_TOWER] 星际荣耀 */
		ACHIEVE_EQUIP_STRENGTHLV = 5308, /*  [5308, ACHIEVE_EQUIP_STRENGTHLV] 装备强化 */
		ACHIEVE_TRINKET_STRENGTHLV = 5309, /*  [5309, ACHIEVE_TRINKET_STRENGTHLV] 秘宝强化 */
		ACHIEVE_TRINKET_REFINELV = 5310, /*  [5310, ACHIEVE_TRINKET_REFINELV] 秘宝精炼 */
		ACHIEVE_ALLEQUIP_TRAIT = 5311, /*  [5311, ACHIEVE_ALLEQUIP_TRAIT] 装备属性 */
		ACHIEVE_ALLTRINKET_TRAIT = 5312, /*  [5312, ACHIEVE_ALLTRINKET_TRAIT] 秘宝属性 */
		ACHIEVE_SIGNUP_TIMES = 5313,  /*  [5313, ACHIEVE_SIGNUP_TIMES] 签到天数 */
		ACHIEVE_GETENERGY_TIMES = 5314, /*  [5314, ACHIEVE_GETENERGY_TIMES] 领取体力天数 */
		ACHIEVE_PVP_WIN_TIMES = 5315, /*  [5315, ACHIEVE_PVP_WIN_TIMES] 争霸战胜利 */
		ACHIEVE_WORLDBOSS_TIMES = 5316, /*  [5316, ACHIEVE_WORLDBOSS_TIMES] 世界BOSS */
		ACHIEVE_TALENT = 5317,        /*  [5317, ACHIEVE_TALENT] 获得潜能 */
		ACHIEVE_MINECROSS_SUMHURT = 5318, /*  [5318, ACHIEVE_MINECROSS_SUMHURT] 地穴试炼 */
		ACHIEVE_WREST_TREASURE_ITEMS = 5319, /*  [5319, ACHIEVE_WREST_TREASURE_ITEMS] 夺宝 */
		ACHIEVE_WIN_PVE = 5320,       /*  [5320, ACHIEVE_WIN_PVE] PVE战斗胜利 */
		ACHIEVE_PVE = 5321,           /*  [5321, ACHIEVE_PVE] PVE战斗 */
		ACHIEVE_TAILORALLSTAR = 5322, /*  [5322, ACHIEVE_TAILORALLSTAR] 总军师等级 */
		ACHIEVE_MASTERFIGHT = 5323,   /*  [5323, ACHIEVE_MASTERFIGHT] 每日流转成功 */
		ACHIEVE_CROSS_PVE_NORMAL = 5324, /*  [5324, ACHIEVE_CROSS_PVE_NORMAL] 英雄副本普通 */
		ACHIEVE_CROSS_PVE_ELITE = 5325, /*  [5325, ACHIEVE_CROSS_PVE_ELITE] 英雄副本精英 */
		ACHIEVE_CROSS_PVE_HERO = 5326, /*  [5326, ACHIEVE_CROSS_PVE_HERO] 英雄副本英雄 */
		ACHIEVE_FRIEND_COMBAT = 5327, /*  [5327, ACHIEVE_FRIEND_COMBAT] 赠送体力 */
	}
	
	
	/// <summary>
	/// Activity kinds take 4801 to 4817; the server sends the same numbers, so existing values must
	/// not be renumbered.
	/// </summary>
	public enum SQMActivityType
	{
		ACT_RECHARGE = 4801,          /*  [4801, ACT_RECHARGE] 钻石直购 */
		ACT_COST = 4802,              /*  [4802, ACT_COST] 消费返利 */
		ACT_BEST_HERO = 4803,         /*  [4803, ACT_BEST_HERO] 抽卡活动 */
		ACT_RECHARGE_EVERYDAY = 4804, /*  [4804, ACT_RECHARGE_EVERYDAY] 累积充值 */
		ACT_RECHARGE_LASTDAY = 4805,  /*  [4805, ACT_RECHARGE_LASTDAY] 逐日充值 */
		ACT_GOLD_CHESH = 4806,        /*  [4806, ACT_GOLD_CHESH] 夺宝开服 */
		ACT_TREASURE = 4807,          /*  [4807, ACT_TREASURE] 掠夺宝藏 */
		ACT_EXCHANGE = 4808,          /*  [4808, ACT_EXCHANGE] 兑换活动 */
		ACT_DOUBLE = 4809,            /*  [4809, ACT_DOUBLE] 双倍日 */
		ACT_CROSS_PVE = 4810,         /*  [4810, ACT_CROSS_PVE] 全民闯关 */
		ACT_LOGIN = 4811,             /*  [4811, ACT_LOGIN] 登陆领取 */
		ACT_DOUBLE_DROP = 4812,       /*  [4812, ACT_DOUBLE_DROP] 双倍掉落 */
		ACT_LIMIT_BUY = 4813,         /*  [4813, ACT_LIMIT_BUY] 限时神将购买 */
		ACT_RECHARGE_DAILY = 4814,    /*  [4814, ACT_RECHARGE_DAILY] 每日充值 */
		ACT_RECRUIT_DIAMOND_DISCOUNT = 4815, /*  [4815, ACT_RECRUIT_DIAMOND_DISCOUNT] 神将召唤半价 */
		ACT_RECRUIT_TENDIAMOND_DISCOUNT = 4816, /*  [4816, ACT_RECRUIT_TENDIAMOND_DISCOUNT] 神将(十次)召唤半价 */
		ACT_RECRUIT_DISCOUNT = 4817,  /*  [4817, ACT_RECRUIT_DISCOUNT] 橙卡半价 */
		// Names the client code uses that no member above means: new values after its values.
		JOIN_HERO_TWO = 4818, PROMOTION_RECRUIT_ONE_DISCOUNT, QMAT_JJC_RAMKING, QM_ACTIVITY_TYPE_PROMOTE, QuarterDiamondConsume, SQMACTIVITY_TYPE_CHARGERANKING_REWARD,
		SQMACTIVITY_TYPE_CHARGE_GIVE, SQMACTIVITY_TYPE_INSUFF_CHARGE, SQMACTIVITY_TYPE_TIME_LIMIT_GIVE, SQMACT_DAILY_CHAOS, SQMACT_GIVE_LEVEL, SQMACT_LINE_NO1,
		SQMACT_OPEN_SERVER_TARGET, SQM_DISCOUNT_PURCHASE_2, SQM_ONE_AND_TEN_RECRUIT_LOTTERY, TenQuarterDiamondConsume, _ACT_EXCHANGE_EQUIP_COMMON, _ACT_EXCHANGE_MULTI,
		_ACT_SURCHARGE_FIRSTWEEK, _ACT_SURCHARGE_RACE, _ACT_SURCHARGE_SECONDWEEK, em_oper_time_recuit_daily,
		// Names the client code uses for the members above (aliases; values unchanged).
		ACTIVITY_HOME_CONSUME_GIFT = ACT_COST,
		ACTIVITY_HOME_RECHARGE_GIFT = ACT_RECHARGE,
		ALL_PEOPLE_COME = ACT_CROSS_PVE,
		CARE_ANOTHER_DAY_DIAMOD_DONBLE = ACT_DOUBLE,
		CHARGE_DAILY = ACT_RECHARGE_DAILY,
		CHARGE_EVERYDAY = ACT_RECHARGE_EVERYDAY,
		CHARGE_LAST_DAY = ACT_RECHARGE_LASTDAY,
		DOUBLE_DIAMOND = ACT_DOUBLE,
		DOUBLE_RES = ACT_DOUBLE_DROP,
		GOLDEN_CHEST = ACT_GOLD_CHESH,
		HalfDiamondConsume = ACT_RECRUIT_DIAMOND_DISCOUNT,
		JOIN_HERO_ONE = ACT_RECRUIT_DIAMOND_DISCOUNT,
		JOIN_HERO_TEN = ACT_RECRUIT_TENDIAMOND_DISCOUNT,
		LIMIT_TIME_BOX = ACT_TREASURE,
		LIMIT_TIME_BUY = ACT_LIMIT_BUY,
		LOGIN_GIFT = ACT_LOGIN,
		NEWTIMELIMITTREASURE = ACT_TREASURE,
		RECHARGEAWARD_ACTIVITY = ACT_DOUBLE,
		RECRUIT_ONE_DISCOUNT = ACT_RECRUIT_DIAMOND_DISCOUNT,
		RECRUIT_TEN_DISCOUNT = ACT_RECRUIT_TENDIAMOND_DISCOUNT,
		SQMACTIVITY_TYPE_ACTIVITY_LOGIN_GIVE_v2 = ACT_LOGIN,
		SQMACTIVITY_TYPE_ALL_PEOPLE_COME = ACT_CROSS_PVE,
		SQMACTIVITY_TYPE_CONSUME_GIVE = ACT_COST,
		SQMACTIVITY_TYPE_OPENCHEST_GIVE = ACT_GOLD_CHESH,
		SQMACTIVITY_TYPE_RECHARGE_GIVE = ACT_RECHARGE,
		SQM_ACTIVITY_GIFT_COME_AGAIN_2 = ACT_RECHARGE_LASTDAY,
		SQM_ACTIVITY_GIFT_EVERY_DAY = ACT_RECHARGE_DAILY,
		SQM_ACTIVITY_GIFT_EVERY_DAY_2 = ACT_RECHARGE_EVERYDAY,
		SQM_ACTIVITY_LIMIT_TIME_HERO = ACT_LIMIT_BUY,
		SQM_CONTINUE_LOGIN_7GET = ACT_LOGIN,
		SQM_COST_REWARD = ACT_COST,
		SQM_DISCOUNT_PURCHASE = ACT_EXCHANGE,
		SQM_DOUBLE_WORLD_TIME = ACT_DOUBLE_DROP,
		SQM_GOLD_CHEST = ACT_GOLD_CHESH,
		SQM_LIMIT_TIME_DOUBLE_ACTIVITY = ACT_DOUBLE,
		SQM_LIMIT_TIME_HERO = ACT_LIMIT_BUY,
		SQM_LIMIT_TIME_RESOURCE = ACT_TREASURE,
		SQM_RANDOM_REWARD = ACT_CROSS_PVE,
		SQM_RECHARGE_REWARD = ACT_RECHARGE,
		SQM_RECRUIT_LOTTERY = ACT_RECRUIT_DIAMOND_DISCOUNT,
		SQM_TEN_RECRUIT_LOTTERY = ACT_RECRUIT_TENDIAMOND_DISCOUNT,
		TIMELIMIT_CONVERT = ACT_EXCHANGE,
		TIME_LIMIT_HERO = ACT_LIMIT_BUY,
		TIME_LIMIT_TREASURE = ACT_TREASURE,
	}
	
	
	public enum SQMBoardType
	{
		SQMBoardType_Normal = 4901,    /*  [4901,SQMBoardType_Normal] 公告 */
		SQMBoardType_PlyEvt = 4902,    /*  [4902,SQMBoardType_PlyEvt] 冒险日志 */
		SQMBoardType_Activity = 4903,  /*  [4903,SQMBoardType_Activity] 活动信息 */
		SQMBoardType_Function = 4904,  /*  [4904,SQMBoardType_Function] 功能 */
	}
	
	
	/// <summary>
	/// Shares 5201 onward with QMStoryType; any code that switches on raw ints from several tables
	/// has to know the source type first.
	/// </summary>
	public enum SQMGuildEvtType
	{
		GUILD_EVT_CHANGE_D = 5201,    /*  [5201,GUILD_EVT_CHANGE_D]修改公会宣言 */
		GUILD_EVT_CHANGE_A = 5202,    /*  [5202,GUILD_EVT_CHANGE_A]修改进入公告 */
		GUILD_EVT_APPROVE = 5203,     /*  [5203,GUILD_EVT_APPROVE]审批申请 */
		GUILD_EVT_APPOINT = 5204,     /*  [5204,GUILD_EVT_APPOINT]人员任职 */
		GUILD_EVT_TRANSFER = 5205,    /*  [5205,GUILD_EVT_TRANSFER]禅让会长 */
		GUILD_EVT_DISCHARGE = 5206,   /*  [5206,GUILD_EVT_DISCHARGE]罢免副手 */
		GUILD_EVT_PVECROSS = 5207,    /*  [5207,GUILD_EVT_PVECROSS]公会PVE奠基斩首 */
		GUILD_EVT_QUIT = 5208,        /*  [5208,GUILD_EVT_QUIT]退出公会 */
		GUILD_EVT_WORSHIP = 5209,     /*  [5209,GUILD_EVT_WORSHIP]邀请膜拜 */
		GUILD_EVT_IMPEACH = 5210,     /*  [5210,GUILD_EVT_IMPEACH]弹劾会长 */
		// Names the client code uses that no member above means: new values after its values.
		GUILDEVTYBUILD = 5211, GUILDEVTYELITE, GUILDEVTYEXPEL, GUILDEVTYKICKOUT, GUILDEVTYPRESIDENT,
		// Names the client code uses for the members above (aliases; values unchanged).
		GUILDEVTYAPPOINT = GUILD_EVT_APPOINT,
		GUILDEVTYCROSS = GUILD_EVT_PVECROSS,
		GUILDEVTYDEPOSE = GUILD_EVT_DISCHARGE,
		GUILDEVTYQUIT = GUILD_EVT_QUIT,
		GUILDEVTYTRANSFER = GUILD_EVT_TRANSFER,
	}
	
	
	/// <summary>
	/// Lower numbers are higher ranks, so a smaller value outranks a larger one: 1 is above 10,
	/// which is above 100, which is above 1000.
	/// </summary>
	public enum SQMGuildPosType
	{
		GUILD_POS_PRESIDENT = 1,      /*  [1,GUILD_POS_PRESIDENT] 会长 */
		GUILD_POS_VICEPRESIDENT = 10, /*  [10,GUILD_POS_VICEPRESIDENT] 副会长 */
		GUILD_POS_ELITE = 100,        /*  [100,GUILD_POS_ELITE] 精英 */
		GUILD_POS_MEMBER = 1000,      /*  [1000,GUILD_POS_MEMBER] 成员 */
	}
	
	
	/// <summary>
	/// The single entries are powers of two and can be OR-ed together, for example apply plus join
	/// is 1 | 4 = 5; 255 sets all eight low bits.
	/// </summary>
	public enum SQMRedPointType
	{
		RED_GUILD_APPLY = 1,          /*  [1, RED_GUILD_APPLY] 公会申请 */
		RED_GUILD_WORSHIP = 2,        /*  [2, RED_GUILD_WORSHIP] 公会膜拜 */
		RED_GUILD_JOIN = 4,           /*  [4, RED_GUILD_JOIN] 公会加入 */
		RED_ALL_REDPOINT = 255,       /*  [255, RED_ALL_REDPOINT]所有红点 */
		// Names the client code uses for the members above (aliases; values unchanged).
		GUILD_RED_POINT_GET_MEMBER_REQUEST = RED_GUILD_APPLY,
		GUILD_RED_POINT_GET_WORSHIP_REWARD = RED_GUILD_WORSHIP,
		GUILD_RED_POINT_SELF_NEW_INTO_GUILD = RED_GUILD_JOIN,
		RPT_GUILDAPPLY = RED_GUILD_APPLY,
		RPT_GUILDAPPLYED = RED_GUILD_JOIN,
		RPT_GUILDWORSHIPBONUS = RED_GUILD_WORSHIP,
	}
	
	
	/// <summary>
	/// The values start at 1, so a zero from an empty field matches no state.
	/// </summary>
	public enum ServerState
	{
		SERVER_STATE_IDLE = 1,        /*  [1, SERVER_STATE_IDLE] 空闲 */
		SERVER_STATE_BUSY = 2,        /*  [2, SERVER_STATE_BUSY] 繁忙 */
		SERVER_STATE_FULL = 3,        /*  [3, SERVER_STATE_FULL] 满 */
	}
	
	
	/// <summary>
	/// Core resources take 205 to 219 and extended ones start at 20001; 20024 to 20029 are skipped,
	/// so iterating the numbers in sequence would hit undefined values.
	/// </summary>
	public enum enResourceType
	{
		/// <summary>
		/// Marks a cost that charges nothing; it is still a defined value, not zero.
		/// </summary>
		EN_RESOURCE_INVALID = 205,    /*  [205, EN_RESOURCE_INVALID] 无消耗 */
		EN_RESOURCE_DIAMOND = 206,    /*  [206, EN_RESOURCE_DIAMOND] 钻石 */
		EN_RESOURCE_COINS = 207,      /*  [207, EN_RESOURCE_COINS] 金币 */
		EN_RESOURCE_TALENT = 208,     /*  [208, EN_RESOURCE_TALENT] 潜能 */
		EN_RESOURCE_ENERGY = 209,     /*  [209, EN_RESOURCE_ENERGY] 体力 */
		EN_RESOURCE_PROPS = 210,      /*  [210, EN_RESOURCE_PROPS] 道具 */
		EN_RESOURCE_FINESOUL = 211,   /*  [211, EN_RESOURCE_FINESOUL] 绿英魂 */
		EN_RESOURCE_EXCELLENTSOUL = 212, /*  [212, EN_RESOURCE_EXCELLENTSOUL] 蓝英魂 */
		EN_RESOURCE_EPICSOUL = 213,   /*  [213, EN_RESOURCE_EPICSOUL] 紫英魂 */
		EN_RESOURCE_LEGENDSOUL = 214, /*  [214, EN_RESOURCE_LEGENDSOUL] 橙色英魂(传说英魂) */
		EN_RESOURCE_EQUIPMENT = 215,  /*  [215, EN_RESOURCE_EQUIPMENT] 装备 */
		EN_RESOURCE_VIPLEVEL = 216,   /*  [216, EN_RESOURCE_VIPLEVEL] vip等级 */
		EN_RESOURCE_TEAMEXP = 217,    /*  [217, EN_RESOURCE_TEAMEXP] 队伍经验 */
		EN_RESOURCE_HEROEXP = 218,    /*  [218, EN_RESOURCE_HEROEXP] 英雄经验（兑换物品） */
		EN_RESOURCE_HERO = 219,       /*  [219, EN_RESOURCE_HERO] 英雄 */
		EN_RESOURCE_SINGLEHEROEXP = 20001, /*  [20001, EN_RESOURCE_SINGLEHEROEXP] 单英雄经验 */
		EN_RESOURCE_ALLHEROEXP = 20002, /*  [20002, EN_RESOURCE_ALLHEROEXP] 所有英雄经验 */
		EN_RESOURCE_SOULJADE = 20003, /*  [20003, EN_RESOURCE_SOULJADE] 魂玉 */
		EN_RESOURCE_TEAMLEVEL = 20004, /*  [20004, EN_RESOURCE_TEAMLEVEL] 队伍等级 */
		EN_RESOURCE_HONOUR = 20005,   /*  [20005, EN_RESOURCE_HONOUR] 荣誉值 */
		EN_RESOURCE_DAILYTASK_SCORE = 20006, /*  [20006, EN_RESOURCE_DAILYTASK_SCORE] 日常任务积分(活跃） */
		EN_RESOURCE_WREST_PROTECT = 20007, /*  [20007, EN_RESOURCE_WREST_PROTECT] 夺宝战败保护时间 */
		EN_RESOURCE_WREST_COUNT = 20008, /*  [20008, EN_RESOURCE_WREST_COUNT] 夺宝次数 */
		EN_RESOURCE_RECHARGE_AMOUNT = 20009, /*  [20009, EN_RESOURCE_RECHARGE_AMOUNT] 充值金额 */
		EN_RESOURCE_VIP_PRIVILEGE = 20010, /*  [20010, EN_RESOURCE_VIP_PRIVILEGE] VIP等级特权 */
		EN_RESOURCE_WORLDCHANNAL = 20011, /*  [20011, EN_RESOURCE_WORLDCHANNAL] 世界频道 */
		EN_RESOURCE_PRESTIGE = 20012, /*  [20012, EN_RESOURCE_PRESTIGE] 声望 */
		EN_RESOURCE_EQUIPJADE = 20013, /*  [20013, EN_RESOURCE_EQUIPJADE] 装备精魄 */
		EN_RESOURCE_TESTRECHARGE = 20014, /*  [20014, EN_RESOURCE_TESTRECHARGE] GM逻辑用的充值 */
		EN_RESOURCE_LOGINDAYS = 20015, /*  [20015, EN_RESOURCE_LOGINDAYS] 登陆天数 */
		EN_RESOURCE_PVPTIMES = 20016, /*  [20016, EN_RESOURCE_PVPTIMES] 每日免费PVP次数 */
		EN_RESOURCE_MASTER_REST_COUNT = 20017, /*  [20017, EN_RESOURCE_MASTER_REST_COUNT] 每日流转休息次数 */
		EN_RESOURCE_FREESWEEPTIMES = 20018, /*  [20018, EN_RESOURCE_FREESWEEPTIMES] 免费扫荡次数 */
		EN_RESOURCE_ADDSWEEPTIMES = 20019, /*  [20019, EN_RESOURCE_ADDSWEEPTIMES] 购买扫荡次数 */
		EN_RESOURCE_BUYSWEEPTIMES = 20020, /*  [20020, EN_RESOURCE_BUYSWEEPTIMES] 购买扫荡次数花费 */
		EN_JOURNEY_COIN = 20021,      /*  [20021, EN_JOURNEY_COIN] 远征币 */
		EN_LAST_RECOVER_TIME = 20022, /*  [20022, EN_LAST_RECOVER_TIME] 上次恢复时间 */
		EN_GUILD_BADGE = 20023,       /*  [20023, EN_GUILD_BADGE] 公会徽章 */
		EN_TAILOR_EXP = 20030,        /*  [20030,EN_TAILOR_EXP]英雄才艺 */
		EN_CHEESE = 20031,            /*  [20031, EN_CHEESE] 奶酪 */
		EN_GNOME_TREASURE_SEARCHED_COUNT = 20032, /*  [20032, EN_GNOME_TREASURE_SEARCHED_COUNT] 金矿挖宝次数 */
		EN_CHEESE_LAST_REVOVERYTIME = 20033, /*  [20033, EN_CHEESE_LAST_REVOVERYTIME] 上次奶酪恢复时间 */
		EN_RESOURCE_POSY = 20034,     /*  [20034,EN_RESOURCE_POSY]活力(赞) */
		EN_QUALIFY_BADGE = 20035,     /*  [20035,EN_QUALIFY_BADGE]名望 */
		EN_QUALIFYING_TIMES = 20036,  /*  [20036,EN_QUALIFYING_TIMES]排位赛次数 */
		EN_MAX_QUALIFYING_SCORE = 20037, /*  [20037,EN_MAX_QUALIFYING_SCORE]历史最高积分 */
		EN_MAX_QUALIFYING_RANK = 20038, /*  [20038,EN_MAX_QUALIFYING_RANK]历史最高排名 */
		EN_QUALIFYING_TIMES_ADD = 20039, /*  [20039,EN_QUALIFYING_TIMES_ADD]排位赛购买次数 */
		// Names the client code uses that no member above means: new values after its values.
		DHCoin = 20040, FragPrint, GameCoin, GoldSoul, INSCRIPTIONS, ITEM_VIP,
		MineSoul, MoneyGold, Prop, QuestHeroDiamond, QuestHeroMedal, RESOURCE_TYPE_CYSTAL,
		SilverSoul, Voucher, World_Boss_Contribution, Yuanbao, enEquipFragment, enRebornCoinBind,
		enResourceType_ElementPowerValue, enResourceType_StarChangeRate, enResource_HYDrop, enResource_Record, enRewardDrop,
		// Names the client code uses for the members above (aliases; values unchanged).
		CouricYuanbao = EN_RESOURCE_DIAMOND,
		DIAMOND = EN_RESOURCE_DIAMOND,
		Diamond = EN_RESOURCE_DIAMOND,
		ENERGY = EN_RESOURCE_ENERGY,
		ENUM_DIAMOND = EN_RESOURCE_DIAMOND,
		ENUM_MONEY = EN_RESOURCE_COINS,
		ENUM_PROP = EN_RESOURCE_PROPS,
		EnResourceType_DiamondCount = EN_RESOURCE_DIAMOND,
		EnResourceType_HonourPoint = EN_RESOURCE_HONOUR,
		EnResourceType_SliverMoney = EN_RESOURCE_COINS,
		Equip = EN_RESOURCE_EQUIPMENT,
		EquipSoul = EN_RESOURCE_EQUIPJADE,
		Equipment = EN_RESOURCE_EQUIPMENT,
		Exp = EN_RESOURCE_TEAMEXP,
		GameConfigType_Gold = EN_RESOURCE_COINS,
		GameConfigType_YuanBao = EN_RESOURCE_DIAMOND,
		Gold = EN_RESOURCE_COINS,
		Item = EN_RESOURCE_PROPS,
		Jewel = EN_RESOURCE_DIAMOND,
		Mark = EN_RESOURCE_HONOUR,
		Money = EN_RESOURCE_COINS,
		QRT_Equip = EN_RESOURCE_EQUIPMENT,
		QRT_Hero = EN_RESOURCE_HERO,
		QRT_Prop = EN_RESOURCE_PROPS,
		RESOURCE_TYPE_DIAMOND = EN_RESOURCE_DIAMOND,
		RESOURCE_TYPE_GOLD = EN_RESOURCE_COINS,
		RESOURCE_TYPE_PROP = EN_RESOURCE_PROPS,
		RESOURCE_TYPE_SOUL_JADE = EN_RESOURCE_SOULJADE,
		RES_EQUIPMENT = EN_RESOURCE_EQUIPMENT,
		RES_HERO = EN_RESOURCE_HERO,
		RES_PROP = EN_RESOURCE_PROPS,
		REWARD_TYPE_EQUIP = EN_RESOURCE_EQUIPMENT,
		REWARD_TYPE_PROP = EN_RESOURCE_PROPS,
		Scroll = EN_RESOURCE_PROPS,
		SkillBook = EN_RESOURCE_HERO,
		TYPE_EQUIPMENT = EN_RESOURCE_EQUIPMENT,
		TYPE_ITEM = EN_RESOURCE_PROPS,
		enEquip = EN_RESOURCE_EQUIPMENT,
		enGold = EN_RESOURCE_COINS,
		enResourceType_Coin = EN_RESOURCE_COINS,
		enResourceType_Equip = EN_RESOURCE_EQUIPMENT,
		enResourceType_ExpValue = EN_RESOURCE_TEAMEXP,
		enResourceType_Prop = EN_RESOURCE_PROPS,
		enResource_Coin = EN_RESOURCE_COINS,
		enResource_Gold = EN_RESOURCE_COINS,
	}
	
	/// <summary>
	/// TDR contract for binary-packed records. cutVer limits which fields are written or read, so
	/// both ends must pass versions that agree. The usedSize arguments are passed by ref and report
	/// how many bytes were consumed.
	/// </summary>
	public interface tsf4g_csharp_interface
	{
		/// <summary>
		/// Sets the record to its default field values; call it before unpack or load so that
		/// fields not in the stream keep defined contents.
		/// </summary>
		TdrError.ErrorType construct();
		/// <summary>
		/// size is the number of bytes available in buffer; usedSize returns how many bytes were
		/// written. Each call returns an error code instead of throwing.
		/// </summary>
		TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
		TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer);
		/// <summary>
		/// Reads at most size bytes. usedSize reports how many were consumed, so the caller can
		/// move past this record in a longer buffer.
		/// </summary>
		TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
		TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);
		TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
		TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);
		/// <summary>
		/// Writes a readable text dump using the given indent and separator, for logging.
		/// </summary>
		TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
		TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);
		/// <summary>
		/// Reads the size field from a packed header without unpacking, so callers can tell whether
		/// a whole record has arrived.
		/// </summary>
		TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo);
		TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
	}
}
