/*
 * Defines one class of integer constants that the game's client and server code share: upper
 * bounds that size configuration tables, player data and database fields, and numeric codes that
 * name resources, combat actions, buffs, screens, mails, activities and other kinds of things.
 * There are no methods and no state, so nothing has to be called in any order. Many code groups
 * are runs of consecutive numbers from a round base such as 701 or 4401, so they can be walked or
 * offset. Several groups reuse the same numbers, so a code only has meaning together with the
 * field or message it comes from.
 */
namespace GameConfig
{
	/// <summary>
	/// Every member is a public const int, so each value is compiled into the code that reads it.
	/// After changing a number, every assembly that uses it must be rebuilt, or it keeps the old
	/// value. The class is not marked static, so it can be instantiated, but an instance holds no
	/// data. Group headers in the comments name each set of codes. Within a set, values are unique;
	/// across sets they are not, as the notes below point out.
	/// </summary>
	public class GameConfigMacros
	{
		////////////////////////////////////  common
		// 集群的最大世界个数
		public const int MAX_WORLD_PER_CLUSTER = 400;

		// 所有logic通用的一个最大BUSADDR长度
		public const int MAX_SERVER_BUS_ADDR_LEN = 64;

		// 所有logic通用的一个最大BUS数量
		public const int MAX_SERVER_BUS_NUMBER = 100;

		// 所有logic通用的一个最大HANDLER数量
		public const int MAX_HANDLER_NUMBER = 16384;

		// 普通服务器最大区服开服时间数量的总长度
		public const int MAX_ZONE_PER_WORLD = 8;

		// zone sessionkey长度
		public const int MAX_SESSIONKEY_LENGTH = 64;

		/// <summary>
		/// All seven table-family constants currently hold the same value, 8, but they are separate
		/// constants. Changing one, for example ROLE_TABLE_SPLIT_FACTOR to 16, leaves the other six
		/// at 8. Any code that relies on two families matching must then be checked by hand.
		/// </summary>
		public const int ROLE_TABLE_SPLIT_FACTOR = 8;
		public const int ACCOUNT_TABLE_SPLIT_FACTOR = 8;
		public const int NAME_TABLE_SPLIT_FACTOR = 8;
		public const int GLOBAL_TABLE_SPLIT_FACTOR = 8;
		public const int MAIL_TABLE_SPLIT_FACTOR = 8;
		public const int RANK_TABLE_SPLIT_FACTOR = 8;
		public const int PAY_TABLE_SPLIT_FACTOR = 8;

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		default config				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		// 英雄等级个数
		public const int MAX_QM_HERO_LEVEL_NUMBER = 100;

		// 英雄等级的个数
		public const int MAX_QM_HERO_NUMBER = 100;

		// 已出场英雄个数
		public const int MAX_QM_TOTAL_HERO_NUMBER = 5000;

		// 关底英雄个数
		public const int MAX_QM_FIGHTHERO_NUMBER = 10;

		// 攻击位数量
		public const int MAX_QM_ATTACK_NUMBER = 9;

		// 防守位数量
		public const int MAX_QM_DEFENSE_NUMBER = 9;

		// 每个玩家的最大英雄个数
		public const int MAX_ROLE_GAMEHERO_NUMBER = 1000;

		// 英雄技能个数
		public const int MAX_QM_HERO_SKILL_NUMBER = 2000;

		// 英雄职业(兵种)个数
		public const int MAX_QM_HERO_PROF_NUM = 100;

		// 副本个数
		public const int MAX_QM_PINSTANCE_NUM = 100;

		// 副本内跨服战个数
		public const int MAX_QM_PVE_CROSS_NUM = 2000;

		// 装备个数
		public const int MAX_QM_EQUIPMENT_NUM = 30000;

		// 宝物个数
		public const int MAX_QM_TREASURE_NUM = 500;

		// 怪物奖励种类个数
		public const int MAX_QM_MONSTER_REWARD_NUM = 2000;

		// 团队等级数量个数
		public const int MAX_QM_TEAM_LEVEL_NUM = 200;

		// 抽卡场次的个数
		public const int MAX_QM_LOTTERY_TYPE_NUM = 5;

		// 抽卡物品库的个数
		public const int MAX_QM_LOTTERY_DROPLIB_NUM = 40;

		// 大背包格子个数
		public const int MAX_QM_BUY_BLOCK_NUM = 150;

		// 洗练金手指的价格
		public const int MAX_QM_REFINEGOLD_COSTLEVEL = 20;

		// vip等级
		public const int MAX_QM_VIP = 20;

		// 为vip购买特权买体次数
		public const int MAX_QM_BUY_TIMES = 20;

		// 玩家领取体力次数
		public const int MAX_QM_GET_ENERGY_NUM = 10;

		/// <summary>
		/// These are plain capacity limits with no code meaning. MAX_MINE_QUALITY_NUM and
		/// MAX_MINE_LEVEL_NUM are both 10 but independent, and MAX_MINE_NUM is 20. Arrays sized by
		/// one of them do not grow when another is raised.
		/// </summary>
		public const int MAX_PROP_NUM = 1000;      //最大补给品个数
		public const int MAX_MINE_QUALITY_NUM = 10; //最大矿产品质个数
		public const int MAX_MINE_LEVEL_NUM = 10;   //最大矿产（或矿工关）等级数
		public const int MAX_MINE_NUM = 20;        //最大矿产个数
		public const int MAX_MODULE_FUNC_NUM = 80;  //最大功能数
		public const int MAX_MODULE_NUM = 100;      //最大模块数
		public const int MAX_SERVER_COMMON_NUM = 50; //服务器分支数量

		////////////////////////////////////////////////////
		//////  日志相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_CHEST_NUM = 1000;      //最大宝箱数
		////////////////////////////////////////////////////
		//////  奖励相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_LOGIN_REWARD_NUM = 40; //最大登陆奖励数
		/// <summary>
		/// The three reward-list bounds here (10, 30 and 35) are counts, not codes, so they overlap
		/// freely with code values elsewhere in the class. They only limit how many entries a list
		/// may hold.
		/// </summary>
		public const int MAX_DALITY_REWARD_NUM = 10;  //最大每日奖励数
		public const int MAX_LEVEL_REWARD_NUM = 30;  //最大战斗奖励数
		public const int MAX_MODULE_REWARD_NUM = 35;  //最大战斗一级奖励模块个数

		////////////////////////////////////////////////////
		//////  装备强化相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_EQUIP_STRENGTHENLEVEL_NUM = 180; //英雄装备最大强化等级
		/// <summary>
		/// Equipment quality is capped at 5 here. The QUALITY_ code group further down has six
		/// colors, from 701 to 706, so this count and that code range are independent values.
		/// </summary>
		public const int MAX_EQUIP_QUALITY_MAX = 5;		//装备生成最大品阶

		////////////////////////////////////////////////////
		//////  装备洗炼相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_EQUIP_NEW_REFINE_CFG_MAX = 400; //洗炼最大品阶数量20*20
		/// <summary>
		/// The 400 bound on the line above is the product 20 × 20 that its comment gives. The
		/// refine limit of 2000 and the 15 attributes per refine config on the next line are
		/// separate caps and do not derive from it.
		/// </summary>
		public const int MAX_EQUIP_REFINELIMIT_MAX = 2000; //洗炼最大属性上限
		public const int MAX_EQUIP_REFINE_CONFIG_MAX = 15; //洗炼CFG最大属性数量


		/// <summary>
		/// This is a plain count bound on stored mall purchase records. It is not a code, so its
		/// value 50 may equal codes or limits elsewhere without conflict.
		/// </summary>
		public const int MAX_MALL_BUYITEM_RECORD_NUM = 50;//记录的数量上限

		////////////////////////////////////////////////////
		//////  跨服PVE相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_PVE_CROSS_GROUP_NUM = 60; //跨服战分支化数量相同
		/// <summary>
		/// 35 cross battles per instance is a per-instance cap. It is separate from
		/// MAX_PVE_CROSS_GROUP_NUM above and from the MAX_QM_PVE_CROSS_NUM total, so raising one
		/// does not raise the others.
		/// </summary>
		public const int MAX_CROSS_NUM_PER_PINSTANCE = 35; //副本中跨服战的数量

		////////////////////////////////////////////////////
		//////  招募相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_EXTRACT_HERO_NUM = 10;  //出卡池中英雄字段
		/// <summary>
		/// MAX_EXTRACT_POOL_NUM and MAX_EXTRACT_HERO_NUM are both 10, while the sub-pool cap is 300
		/// and MAX_CURRENT_HERO_NUM is 50. Each sizes its own list; none is derived from another.
		/// </summary>
		public const int MAX_EXTRACT_POOL_NUM = 10;  //抽卡池字段
		public const int MAX_SUB_EXTRACT_POOL_NUM = 300;  //抽卡袋字段
		public const int MAX_CURRENT_HERO_NUM = 50;  //抽卡袋字段


		////////////////////////////////////////////////////
		//////  资质培养相关常数定义  ////////////
		////////////////////////////////////////////////////
		public const int MAX_TALENT_CFG_NUM = 120;  //英雄品阶配置数


		////////////////////////////////////////////////////
		//////  跑马灯最大数量  ////////////
		////////////////////////////////////////////////////
		public const int MAX_PVPBULLETIN_CFG_NUM = 10;

		////////////////////////////////////////////////////
		//////  副本跨服PVE个数
		////////////////////////////////////////////////////
		public const int MAX_CROSSGRP_NUM = 200;

		////////////////////////////////////////////////////
		//////  副本个数
		////////////////////////////////////////////////////
		public const int MAX_PINSTANCE_PER_ROLE = 100;

		////////////////////////////////////////////////////
		//////  排位赛最大常数
		//////////////////////////////////////////////////////
		public const int  MAX_QUALIFYING_LEVEL_CONFIG = 50;
		/// <summary>
		/// The qualifying limits hold 50 level entries and 10 result entries. They are capacities,
		/// not codes, so they do not clash with SHOP_QUALIFYING or the EN_QUALIFY resource codes.
		/// </summary>
		public const int  MAX_QUALIFYING_RESULT_CONFIG = 10;

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////             编码定义                  ////////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////


		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		auth模块编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////
		// SERVER STATE
		////////////////////////////////////////////////////////////////////
		public const int SERVER_STATE_IDLE = 1;
		/// <summary>
		/// The server state codes start at 1 (idle, then busy, then full), so a zero-initialised
		/// field matches none of them. They share the values 1 to 3 with EN_COMBATRESULT_, SHOP_
		/// and other small-number groups.
		/// </summary>
		public const int SERVER_STATE_BUSY = 2;
		public const int SERVER_STATE_FULL = 3;

		////////////////////////////////////////////////////////////////////
		// LONGIN/LOGOUT
		////////////////////////////////////////////////////////////////////
		public const int EGUS_ONLINE = 1;
		/// <summary>
		/// With EGUS_ONLINE = 1, the values 1, 2, 4, 8 and 16 are distinct powers of two, so they
		/// can be OR-ed into one state word without clashing. For example, an online GM is 1 | 4 =
		/// 5. Each status is tested with (state &amp; EGUS_ISGM) != 0, not with ==.
		/// </summary>
		public const int EGUS_LOGOUT = 2;
		public const int EGUS_ISGM = 4;
		public const int EGUS_DELETE = 8;
		public const int EGUS_DIRTYDATA = 16;

		// LOGOUT ORIGIN
		public const int LOGOUT_REASON_REQUEST = 140;
		/// <summary>
		/// The logout reasons run from 140 to 143: one request reason followed by three kick-off
		/// sources. They sit apart from the EGUS_ flags, so a reason is kept in its own field, not
		/// OR-ed into the status word.
		/// </summary>
		public const int LOGOUT_REASON_KICKOFF_PLAYER = 141;
		public const int LOGOUT_REASON_KICKOFF_GM = 142;
		public const int LOGOUT_REASON_KICKOFF_SERVER = 143;


		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		英雄编码定义								///////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int EUT_ROLE = 100;
		/// <summary>
		/// The unit type codes are 100 for the role and 101 for the hero. They are plain values,
		/// not bits, so a unit is exactly one of them.
		/// </summary>
		public const int EUT_HERO = 101;

		//////////////////////////////////////////////////////////////////////////
		//			套装编码定义		
		//////////////////////////////////////////////////////////////////////////
		public const int HERO_PROF_UNKNOWN = 0;			// 无

		/// <summary>
		/// The professions run from 170 to 174, while HERO_PROF_UNKNOWN is 0. A zero-initialised
		/// profession field therefore reads as unknown, and a range check of 170 to 174 leaves
		/// unknown out.
		/// </summary>
		public const int HERO_PROF_TANK = 170;			// tank 重盾
		public const int HERO_PROF_HEAL = 171;			// heal 奶妈
		public const int HERO_PROF_ADC = 172;				// adc 远手
		public const int HERO_PROF_APC = 173;				// apc 法系
		public const int HERO_PROF_SPT = 174;				// spt 辅助


		//////////////////////////////////////////////////////////////////////////
		//			天赋武馆体系		
		//////////////////////////////////////////////////////////////////////////
		public const int PROF_TALENT_TYPE_WARRIOR_PROTECT = 181; //战士-守护
		/// <summary>
		/// The talent school codes run from 181 to 188 with no gaps, one value per class-and-branch
		/// pair. A table indexed by code - 181 has eight slots, from 0 to 7.
		/// </summary>
		public const int PROF_TALENT_TYPE_PALADIN_PROTECT = 182; //游侠-守护
		public const int PROF_TALENT_TYPE_PRIEST_HEAL     = 183;  //牧师-术士
		public const int PROF_TALENT_TYPE_WARRIOR_BERSERKER = 184; //战士-狂暴
		public const int PROF_TALENT_TYPE_ROBBER_BATTLE   = 185; //盗贼-战斗
		public const int PROF_TALENT_TYPE_HUNTER_SHOOT    = 186;  //猎人-射击
		public const int PROF_TALENT_TYPE_MAGE_FIRE       = 187; //法师-火焰
		public const int PROF_TALENT_TYPE_WARLOCK_SHADOW  = 188; //术士-暗影


		//////////////////////////////////////////////////////////////////////////
		//			伤害类型		
		//////////////////////////////////////////////////////////////////////////
		public const int ATK_TYPE_PHISICAL = 191;
		/// <summary>
		/// With ATK_TYPE_PHISICAL = 191, the damage types are 191 to 193. Heal counts as a damage
		/// type here, so code that splits physical from magic must handle 193 separately.
		/// </summary>
		public const int ATK_TYPE_MAGIC = 192;
		public const int ATK_TYPE_HEAL = 193;


		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		资源类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int EN_RESOURCE_INVALID = 205;
		/// <summary>
		/// The first resource block starts at EN_RESOURCE_INVALID = 205 and runs to 219. A
		/// zero-initialised resource field is therefore not INVALID; it matches no resource code at
		/// all.
		/// </summary>
		public const int EN_RESOURCE_DIAMOND = 206;
		public const int EN_RESOURCE_COINS = 207;
		public const int EN_RESOURCE_TALENT = 208;
		public const int EN_RESOURCE_ENERGY = 209;
		public const int EN_RESOURCE_PROPS = 210;
		public const int EN_RESOURCE_FINESOUL = 211;
		public const int EN_RESOURCE_EXCELLENTSOUL = 212;
		public const int EN_RESOURCE_EPICSOUL = 213;
		public const int EN_RESOURCE_LEGENDSOUL = 214;
		public const int EN_RESOURCE_EQUIPMENT = 215;
		public const int EN_RESOURCE_VIPLEVEL = 216;
		public const int EN_RESOURCE_TEAMEXP = 217;
		public const int EN_RESOURCE_HEROEXP = 218;
		public const int EN_RESOURCE_HERO = 219;

		/// <summary>
		/// A second resource block starts at 20001, far above the first block's 205 to 219. Range
		/// checks must test both blocks, since an id such as 20005 falls outside 205 to 219.
		/// </summary>
		public const int EN_RESOURCE_SINGLEHEROEXP = 20001; //英雄经验，只能对一个英雄使用
		public const int EN_RESOURCE_ALLHEROEXP = 20002;  //英雄经验，对所有英雄生效
		public const int EN_RESOURCE_SOULJADE = 20003;  //灵玉
		public const int EN_RESOURCE_TEAMLEVEL = 20004; //团队等级
		public const int EN_RESOURCE_HONOUR  = 20005; //声望
		public const int EN_RESOURCE_DAILYTASK_SCORE  = 20006; //每日活跃度
		public const int EN_RESOURCE_WREST_PROTECT   = 20007; //抢财保护时间
		public const int EN_RESOURCE_WREST_COUNT     = 20008; //抢财次数
		public const int EN_RESOURCE_RECHARGE_AMOUNT = 20009; //充值数量
		public const int EN_RESOURCE_VIP_PRIVILEGE   = 20010; //VIP特权
		public const int EN_RESOURCE_WORLDCHANNAL    = 20011;  //世界频道聊天字数
		public const int EN_RESOURCE_PRESTIGE        = 20012;  //威名
		public const int EN_RESOURCE_EQUIPJADE       = 20013;  //饰品碎片
		public const int EN_RESOURCE_TESTRECHARGE    = 20014;  //测试充值额
		public const int EN_RESOURCE_LOGINDAYS       = 20015;  //登录天数
		public const int EN_RESOURCE_PVPTIMES        = 20016;  //跳过收集好运符随机选择战斗对象
		public const int EN_RESOURCE_MASTER_REST_COUNT = 20017;// 大师赛剩余战斗次数
		public const int EN_RESOURCE_FREESWEEPTIMES    = 20018;  //免费扫荡次数
		public const int EN_RESOURCE_ADDSWEEPTIMES     = 20019;  //增加的扫荡次数
		public const int EN_RESOURCE_BUYSWEEPTIMES     = 20020;  //购买的扫荡次数
		public const int EN_JOURNEY_COIN               = 20021;  //英雄之旅货币
		public const int EN_LAST_RECOVER_TIME          = 20022;  //当前时间到上次恢复体力时长
		public const int EN_GUILD_BADGE                = 20023;  //军团勋章
		/// <summary>
		/// The run breaks here. EN_GUILD_BADGE is 20023 and EN_TAILOR_EXP is 20030, so 20024 to
		/// 20029 are unassigned. Code that walks resource ids from 20001 upward must skip that gap.
		/// </summary>
		public const int EN_TAILOR_EXP                 = 20030;  //奇门镇天
		public const int EN_CHEESE                     = 20031;  //奶酪
		public const int EN_GNOME_TREASURE_SEARCHED_COUNT  = 20032;  //已挖掘次数
		public const int EN_CHEESE_LAST_REVOVERYTIME      = 20033;  //上次恢复到满的时间
		public const int EN_RESOURCE_POSY = 20034;  //细胞
		public const int EN_QUALIFY_BADGE = 20035; //排位徽章
		public const int EN_QUALIFYING_TIMES = 20036;//排位赛挑战次数
		public const int EN_MAX_QUALIFYING_SCORE = 20037; //历史排位分数
		public const int EN_MAX_QUALIFYING_RANK = 20038; //历史排位名次
		public const int EN_QUALIFYING_TIMES_ADD = 20039;//排位赛额外次数

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		招募类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int EN_ORDINARY_ATRACT = 220;
		/// <summary>
		/// The recruit types are 220 for ordinary and 221 for advanced. They follow straight after
		/// the first resource block, which ends at 219.
		/// </summary>
		public const int EN_ADDVANCE_ATRACT = 221;

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		抽卡方式类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int EXTRACT_MEDAL = 230;//招募令
		/// <summary>
		/// With EXTRACT_MEDAL = 230, the draw methods run from 230 to 236. Each diamond or scroll
		/// draw comes as a single and a ten-draw pair, for example 231 and 232, or 235 and 236.
		/// </summary>
		public const int EXTRACT_DIAMOND = 231;//招募消耗单钻
		public const int EXTRACT_DIAMOND_TEN = 232; //招募消耗十钻
		public const int EXTRACT_ACT_DIAMOND = 233; //活动招募消耗单钻
		public const int EXTRACT_ACT_DIAMOND_TEN = 234;//活动招募消耗十钻
		public const int EXTRACT_SCROLL = 235;// 单次卷轴招募
		public const int EXTRACT_TEN_SCROLL = 236;// 十次卷轴招募

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		专属招募方式类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int EXTRACT_POOL_MEDAL = 240;//专属招募令
		/// <summary>
		/// With EXTRACT_POOL_MEDAL = 240, the exclusive-pool methods 240 to 244 mirror 230 to 234
		/// at an offset of 10. For example, EXTRACT_DIAMOND_TEN (232) + 10 =
		/// EXTRACT_POOL_DIAMOND_TEN (242). There is no exclusive counterpart for the scroll draws
		/// 235 and 236.
		/// </summary>
		public const int EXTRACT_POOL_DIAMOND = 241;//专属招募消耗单钻
		public const int EXTRACT_POOL_DIAMOND_TEN = 242; //专属招募消耗十钻
		public const int EXTRACT_POOL_ACT_DIAMOND = 243; //专属活动招募消耗单钻
		public const int EXTRACT_POOL_ACT_DIAMOND_TEN = 244;//专属活动招募消耗十钻

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		装备品阶武器							//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int WEAPON = 301;
		/// <summary>
		/// With WEAPON = 301, the equipment categories are 301 to 303. They are coarser than the
		/// seven SUB_ slots 401 to 407 below, so a category does not equal a slot code.
		/// </summary>
		public const int ARMOR = 302;
		public const int JEWELRY = 303;

		////////////////////////////////////////////////////////////////////
		//饰品格子
		////////////////////////////////////////////////////////////////////
		public const int	SUB_WEAPON=401;
		/// <summary>
		/// With SUB_WEAPON = 401, the seven slots run from 401 to 407 with no gaps. A per-slot
		/// array indexed by code - 401 therefore needs seven entries.
		/// </summary>
		public const int	SUB_HELMET=402;
		public const int	SUB_COAT=403;
		public const int	SUB_TROUSER=404;
		public const int	SUB_TRINKET=405;
		public const int	SUB_RING=406;
		public const int    SUB_JEWELRY=407;

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////		装备升级类型							//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int EQUIP_LEVELUP_TYPE_EXP = 501;
		/// <summary>
		/// The two equipment level-up modes are 501 for experience-based and 502 for rate-based. A
		/// config entry picks one of them.
		/// </summary>
		public const int EQUIP_LEVELUP_TYPE_RATE = 502;

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		怪物类型编码定义						//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int QM_MONSTER_TYPE_MONSTER = 601;
		/// <summary>
		/// With the plain monster at 601, the monster kinds run from 601 to 605. Boss and elite are
		/// separate codes, 602 and 603, not flags on the plain monster.
		/// </summary>
		public const int QM_MONSTER_TYPE_BOSS = 602;
		public const int QM_MONSTER_TYPE_ELITE = 603;
		public const int QM_MONSTER_TYPE_BUILD = 604;
		public const int QM_MONSTER_TYPE_ORNAMENT = 605;

		//////////////////////////装备,英雄的品阶/////////////////////////
		public const int QUALITY_WHITE = 701;		//白色
		/// <summary>
		/// With QUALITY_WHITE = 701, the quality steps rise by one per color up to red at 706.
		/// Comparing codes numerically orders them: 704 &gt; 703 means purple outranks blue. The
		/// COLOR_, MATRIAL_ and HERO_ color groups below keep the same order.
		/// </summary>
		public const int QUALITY_GREEN = 702;	//绿色
		public const int QUALITY_BLUE = 703;		//蓝色
		public const int QUALITY_PURPLE = 704;	//紫色
		public const int QUALITY_ORANGE = 705;	//橙色
		public const int QUALITY_RED = 706;		//红色

		////////////////////////////////////////////////////////////////////
		//抽卡场次
		////////////////////////////////////////////////////////////////////
		public const int                                            LOTTERY_TYPE_FINE=720;
		/// <summary>
		/// With LOTTERY_TYPE_FINE = 720, the three draw tiers run from 720 to 722. They follow the
		/// quality codes and do not share any of their values.
		/// </summary>
		public const int                                            LOTTERY_TYPE_EXCELLENT=721;
		public const int                                            LOTTERY_TYPE_EPIC=722;

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		战斗行为							//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int NORMAL	= 801;			// 普通攻击
		/// <summary>
		/// The 800s name how a unit acts: normal attack, active skill, passive skill and auto
		/// battle. The 900s below name what the action produced. A behavior entry can therefore
		/// hold one of each without the values colliding.
		/// </summary>
		public const int POSITIVE = 802;			// 主动技能
		public const int PASSIVE	= 803;		// 被动技能
		public const int AUTO = 804;				// 自动战斗
		/// <summary>
		/// The outcome codes run from 901 to 916 with no gaps. A table indexed by code - 901 has 16
		/// slots.
		/// </summary>
		public const int HURT = 901;				// 伤害
		public const int HEAL = 902;						// 治疗
		public const int BUFF = 903;						// buff触发
		public const int TRAP = 904;						// trap陷阱触发
		public const int NOP = 905;						// 空处理
		public const int PUPPET = 906;					// 傀儡
		public const int SUMMON = 907;					// 召唤战斗单元
		public const int BUFF_IN_TRAP = 908;			// 附在trap上的trap生效
		public const int HURT_HEAL = 909;					// 攻击的同时，加血
		public const int CLEAR_BUFF = 910;					// 移除buff，先放在这里
		public const int HURT_ACTION = 911;					// 伤害动作
		public const int REVIVE = 912;						// 战斗中战士移除buff
		public const int INHERIT_PUPPET = 913;				// 继承原来的傀儡的buff生效
		public const int INHERIT_SUMMON = 914;			// 继承原来的召唤的buff生效
		public const int SKILL = 915;			// 释放技能
		public const int HURT_NO_FLY = 916; //不会飞行的伤害

		/// <summary>
		/// The 920 to 931 codes are parameter keys, not outcomes. They sit after the 901 to 916
		/// outcome range, so a switch over outcomes never matches them.
		/// </summary>
		public const int BUFF_PARAM = 920;		// buff参数
		public const int BUFF_DURATION = 921;		// buff持续时间
		public const int BUFF_GAP = 922;		// buff间隔

		/// <summary>
		/// TRAP_PARAM_1 mirrors BUFF_PARAM three values higher: 923 to 925 follow the same order as
		/// 920 to 922 (parameter, duration, gap).
		/// </summary>
		public const int TRAP_PARAM_1 = 923;		// trap参数
		public const int TRAP_DURATION = 924;		// trap持续时间
		public const int TRAP_GAP = 925;		// trap间隔

		// 技能释放时，改变所有技能的cd
		public const int SKILL_CD_RATE = 926;//百分比
		public const int SKILL_CD_VALUE = 927;//数值

		//瞬发类型需要的参数
		public const int DIRECT_PARAM= 928;
		//当前目标的技能CD值
		public const int CURRENT_TARGET_SKILL_CD_VALUE=929;
		/// <summary>
		/// CHANGE_TRAP and CHANGE_OUPPUT, at 930 and 931, close the 920s parameter keys. Their
		/// names are kept exactly as spelled, since other code refers to them by these names.
		/// </summary>
		public const int CHANGE_TRAP=930;
		public const int CHANGE_OUPPUT=931;   //改变输出的buff类型

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		攻击目标类型					//////////////////////////////
		//ATTACK_PERSON_TYPE
		//////////////////////////////////////////////////////////////////////////
		public const int SELF       = 1001;
		/// <summary>
		/// With SELF = 1001, the attack-target selectors run from 1001 to 1020. They form a
		/// different number space from the TRAP_ selectors at 3301 and above, so SELF (1001) and
		/// TRAP_SELF (3301) never compare equal.
		/// </summary>
		public const int SELF_HP_LEAST = 1002;
		public const int TARGET       = 1003;
		public const int TARGET_OR_SELF = 1004;
		public const int ATTACKER       = 1005;
		public const int ALL_PARTNER    = 1006;
		public const int ALL_PARTNER_EXCEPT_SELF = 1007;
		public const int PARTNERS_AROUND_TARGET_EXCEPT_SELF  = 1008;
		public const int PARTNERS_AROUND_TARGET_INCLUDE_SELF = 1009;
		public const int PARTNERS_AROUND_SELF_EXCEPT_SELF    = 1010;
		public const int PARTNERS_AROUND_SELF_INCLUDE_SELF   = 1011;
		public const int ENEMY_ALL      = 1012;
		public const int ENEMYS_AROUND_TARGET_EXCEPT_TARGET  = 1013;
		public const int ENEMYS_AROUND_TARGET_INCLUDE_TARGET = 1014;
		public const int ENEMYS_AROUND_SELF                  = 1015;

		/// <summary>
		/// Codes 1016 to 1020 pick a dead or random unit instead of a fixed one. A result that
		/// depends on them is not repeatable without the random source.
		/// </summary>
		public const int FIRST_DEAD_PARTNER                  = 1016;
		public const int PARTNER_RANDOM_EXCEPT_SELF          = 1017;
		public const int PARTNER_RANDOM_INCLUDE_SELF          = 1018;
		public const int ENEMY_RANDOM          = 1019;

		public const int PARTNER_RANDOM_TANK = 1020;

		/// <summary>
		/// The buff and state effect types run from 1101 to 1174 with no gaps. Removing one from
		/// the middle would shift nothing, because each code is fixed, but reusing a freed number
		/// would let stored data read as the new effect.
		/// </summary>
		public const int FEAR					= 1101;
		public const int SCOFF				= 1102;
		public const int GIDDY				= 1103;
		public const int PAUSE				= 1104;
		public const int REPEL				= 1105;
		public const int WITCHCRAFT   = 1106;
		public const int POISON				= 1107;
		public const int BURN					= 1108;
		public const int INCREASE_ATTACK_SPEED  = 1109;
		public const int INCREASE_MOVE_SPEED = 1110;
		public const int CONTINUAL_HEAL = 1111;
		public const int INCREASE_ATTACK_RATE = 1112;
		public const int BLOOD_SUCK = 1113;
		public const int INCREASE_HURT_RATE = 1114;
		public const int CONVERT_HURT  = 1115;
		public const int SACRIFICE  = 1116;
		public const int LUCKY_HEAL  = 1117;
		public const int LUCKY_RESET_SKILL = 1118;
		public const int BLINK = 1119;
		public const int ANTI_REPEL  = 1120;
		public const int ANTI_ALL    = 1121;
		public const int INCREASE_ATTACK_VALUE = 1122;
		public const int INCREASE_HURT_VALUE = 1123;
		public const int ANTI_FEAR = 1124;
		public const int INCREASE_MAX_HP_RATE = 1125;
		public const int INCREASE_MAX_HP_VALUE = 1126;
		public const int INCREASE_HIT_RATE = 1127;
		public const int INCREASE_DODGE_RATE = 1128;
		public const int INCREASE_CRIT_RATE = 1129;
		public const int INCREASE_PHYSICAL_DEFENSE_VALUE = 1130;
		public const int INCREASE_PHYSICAL_DEFENSE_RATE = 1131;
		public const int INCREASE_MAGIC_DEFENSE_VALUE = 1132;
		public const int INCREASE_MAGIC_DEFENSE_RATE = 1133;
		public const int ATTACK_REBOUND  = 1134;
		public const int ANTI_PHYSICAL_HURT  = 1135;
		public const int ANTI_MAGICAL_HURT = 1136;
		public const int BEACON_OF_LIGHT = 1137;
		public const int BEACON_OF_LIGHT_ADJUNCT = 1138;
		public const int FIGHT_TIME_ADD = 1139;
		public const int ENEMY_MAGE_MOVE = 1140;
		public const int TRACTION_MOVE = 1141;
		public const int FLOTAGE = 1142;
		public const int INVINCIBLE = 1143;
		//用于状态组，表示与另外一个buff息息相关的buff类型，是NOP
		public const int NOP_BUFF = 1144;
		/// <summary>
		/// Several ANTI_ codes, such as 1120, 1121, 1124, 1145, 1148 and 1172, are separate
		/// effects, not flags. Immunity to two effects is two buffs, not one OR-ed value.
		/// </summary>
		public const int ANTI_DEBUFF =  1145;
		public const int MOVE_SKILL = 1146;
		public const int FETTER = 1147;
		public const int ANTI_SCOFF = 1148;
		public const int LIFE_AGAIN = 1149;
		public const int SACRIFICE_ADJUNCT = 1150;
		public const int INCREASE_CRIT_VALUE = 1151;
		public const int INCREASE_DODGE_VALUE = 1152;
		public const int HURT_RATE  = 1153;
		public const int NO_SKILL_SILENCE = 1154;
		public const int INCREASE_PHYSICAL_ATTACK_RATE = 1155;
		public const int INCREASE_PHYSICAL_ATTACK_VALUE = 1156;
		public const int INCREASE_MAGIC_ATTACK_RATE = 1157;
		public const int INCREASE_MAGIC_ATTACK_VALUE = 1158;
		public const int EXILE = 1159;
		public const int INCREASE_PHYSICAL_HURT_RATE = 1160;
		public const int INCREASE_PHYSICAL_HURT_VALUE = 1161;
		public const int INCREASE_MAGIC_HURT_RATE = 1162;
		public const int INCREASE_MAGIC_HURT_VALUE = 1163;
		/// <summary>
		/// Codes 1164 to 1167 have their meaning fixed only by the trailing notes. They still sit
		/// inside the same 1101 to 1174 buff range as the rest.
		/// </summary>
		public const int ALIVE = 1164;//免死
		public const int RESET_HP_RATE = 1165;//重置血量百分比
		public const int SEVERAL_TIMES_CRIT = 1166;//连续暴击
		public const int CHANGE_PARTY = 1167;//变为中立
		public const int INCREASE_HIT_VALUE = 1168;
		public const int INCREASE_CRIT_DEFENSE_RATE = 1169;
		public const int INCREASE_CRIT_DEFENSE_VALUE = 1170;
		/// <summary>
		/// HURT_BUFF (1171) is a buff type, distinct from HURT (901) in the outcome range. Similar
		/// names point to different number spaces.
		/// </summary>
		public const int HURT_BUFF = 1171;
		public const int ANTI_GIDDY = 1172;
		public const int SACRIFICE_PHY_ADJUNCT = 1173;
		public const int SACRIFICE_MAGIC_ADJUNCT = 1174;

		//永久生命buff  //钻石副本战斗结束会根据reserve的值，真正清除玩家身上的永久buff
		public const int FOREVER_BUFF = 1201;
		//技能目标死亡,出现一个新buff，该buff是一直存在的，只到战斗结束。会重新锁定目标，施放技能
		public const int LOCK_TARGET_BUFF =1202;

		//每次攻击前给玩家附加一个新技能，持续一段时间，时间过了清除
		public const int NEW_SKILL_BUFF=1203;
		//施加对应的技能属性
		public const int SKILL_ATTRIBUTE = 1204;
		//杀死一个目标后产生的buff,
		public const int KILL_ENEMY_BUFF = 1205;
		/// <summary>
		/// The 1200s buffs last beyond a single hit, as the notes above them say, and they are
		/// numbered apart from the 1100s effects. Code that handles both ranges must test 1101 to
		/// 1174 and 1201 to 1207.
		/// </summary>
		public const int HITTED_BUFF = 1206;		// 被击中时产生的buff
		public const int FOREVER_TRAP = 1207;		// 永久的trap

		//不会用来表现施放技能
		public const int GET_SYSTEM = 1301;//系统问候
		/// <summary>
		/// With GET_SYSTEM = 1301, the 1301 to 1304 codes sit between the buff codes and the skill
		/// effects and do not overlap either.
		/// </summary>
		public const int GET_TUTORIAL = 1302; //点击头像出现
		public const int GET_PAYFOR = 1303; //充值提示
		public const int GET_INVITE = 1304;		// 欢迎新主角进入游戏

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		技能表现形式					//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int NO_EFFECT    = 1401;
		/// <summary>
		/// With NO_EFFECT = 1401, the skill effect codes 1401 to 1419 form a run with no gaps.
		/// BULLET (1402) is declared out of order further down, and TWIST_HEAD follows at 1403.
		/// </summary>
		public const int TWIST_HEAD   = 1403;
		public const int TWIST_CENTER = 1404;
		public const int TWIST_BOTTOM = 1405;
		public const int FULL_SCREEN  = 1406;
		public const int ROCK_FALL    = 1407;
		public const int SWORD_LIGHT  = 1408;
		/// <summary>
		/// BULLET fills the 1402 slot that the lines above skip, so the numeric order differs from
		/// the declaration order. Code that lists effects should sort by value, not by position in
		/// this file.
		/// </summary>
		public const int BULLET       = 1402;
		public const int RAY_MOVE     = 1409;
		public const int FULL_SCREEN_UP = 1410;
		public const int FULL_SCREEN_DOWN = 1411;
		public const int CURVE       = 1412;
		public const int TWIST_HURT  = 1413;
		public const int FOLLOW_HURT = 1414;
		public const int RUSH_HURT   = 1415;
		public const int JUMP        = 1416;
		public const int MULTIPLE_BULLET        = 1417;
		public const int BLINK_SKILL = 1418;
		public const int RUN_MOVE_SKILL = 1419;

		////////////////////////////////////////////////////
		///// 副本类型//////
		////////////////////////////////////////////////////
		public const int BIGLEVEL_EASY=1502;	//普通副本
		/// <summary>
		/// With BIGLEVEL_EASY = 1502, the instance difficulties are 1502 and 1503. No 1501 exists,
		/// so an index of code - 1501 would leave slot 0 empty.
		/// </summary>
		public const int BIGLEVEL_HARD=1503;	//困难副本

		////////////////////////////////////////////////////
		///// 剧情节点动作类型//////
		////////////////////////////////////////////////////
		public const int HERO_APPEAR = 1601;
		/// <summary>
		/// With HERO_APPEAR = 1601, the story node actions run from 1601 to 1626 with no gaps. MVOE
		/// and DESTORY are kept exactly as spelled, because other code refers to them by name.
		/// </summary>
		public const int LEFT_SPEAK = 1602;
		public const int HERO_MOVE = 1603;
		public const int MONSTER_APPEAR = 1604;
		public const int RIGHT_SPEAK = 1605;
		public const int HERO_ATTACK = 1606;
		public const int MONSTER_ACTIVATING = 1607;
		public const int HEAL_FRIEND = 1608;
		public const int HEAL_SELF = 1609;
		public const int MONSTER_ATTACK = 1610;
		public const int HERO_SELECT = 1611;
		public const int RELEASE_SKILLS = 1612;
		public const int FIGHT_OVER = 1613;
		public const int AUTO_FIGHT = 1614;
		public const int DIALOGUE = 1615;
		public const int MVOE = 1616;
		public const int SCREEN_ACTION = 1617;
		public const int SHOW_EFFECT = 1618;
		public const int INTRO_OVER = 1619;
		public const int SCREEN_SHAKE = 1620;
		public const int START_SCENE = 1621;
		public const int APPEAR = 1622;
		public const int LOCK	= 1623;
		public const int WIN_SONG = 1624;
		public const int HERO_BACK = 1625;
		public const int DESTORY = 1626;

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		关卡类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int BIG_LEVEL_TUTORIAL = 1701;		//引导关
		/// <summary>
		/// With BIG_LEVEL_TUTORIAL = 1701, the chapter kinds run from 1701 to 1711 with no gaps,
		/// including COURAGE_TRIAL, whose name lacks the BIG_ prefix.
		/// </summary>
		public const int BIG_LEVEL_NORMAL= 1702;		//普通关
		public const int BIG_LEVEL_TRIAL = 1703;		//试炼关
		public const int BIG_LEVEL_ACTIVITY = 1704;		//限时活动关
		public const int BIG_LEVEL_GUIDE =  1705; 		// 演示关
		public const int BIG_WORLD_BOSS = 1706;         //boss关
		public const int BIG_CONQ_TOWER = 1707; // 爬塔关
		public const int BIG_SPECIAL_TOWER = 1708; // 爬塔特殊关子

		public const int COURAGE_TRIAL = 1709;	// 勇气试炼	

		public const int BIG_LEVEL_GUILD = 1710; // 军团副本
		public const int  BIG_LEVEL_PREPARE =  1711; // 预备关
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		目标类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int CAST_UNKNOWN 							= 1801;
		/// <summary>
		/// With CAST_UNKNOWN = 1801, the cast target codes are 1801 to 1804. The default is 1801,
		/// not 0, so a zero-initialised field matches none of them.
		/// </summary>
		public const int CAST_TARGET 						= 1802;
		public const int CAST_RANDOM_PAETNER 		= 1803;
		public const int CAST_RANDOM_ENEMY 			= 1804;
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		范围类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int CIRCLE								= 1901;
		/// <summary>
		/// With CIRCLE = 1901, the area shapes are 1901 and 1902 (fan), selecting how a range check
		/// is done.
		/// </summary>
		public const int FANNED								= 1902;
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		真假类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int TRUE									= 2000;
		/// <summary>
		/// With TRUE = 2000, both truth codes are non-zero, and FALSE is 2001. A field holding
		/// FALSE therefore passes a non-zero test. Such fields must be compared with == TRUE and
		/// cannot be cast to bool.
		/// </summary>
		public const int FALSE								= 2001;


		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		伤害触发类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int TIME									= 2101;
		/// <summary>
		/// With TIME = 2101, the damage triggers run from 2101 to 2106. HP_THAN and HP_LESS (2105
		/// and 2106) fire on a health comparison, while the rest fire on time, target side or
		/// bullet timing.
		/// </summary>
		public const int ENEMY								= 2102;
		public const int PARTNER							= 2103;
		public const int TIME_BULLET					= 2104;
		public const int HP_THAN                = 2105;
		public const int HP_LESS                = 2106;

		////////////////////////////////////////////////////////////////////////
		///////////////////////	buff触发时机			//////////////////////////
		////////////////////////////////////////////////////////////////////////
		public const int SKILL_OVER             = 2201;
		/// <summary>
		/// With SKILL_OVER = 2201, the buff timing codes are 2201 to 2203, declared as skill end,
		/// hit and skill start. Their numeric order therefore does not follow the order in which
		/// these moments happen.
		/// </summary>
		public const int HIT_TARGET             = 2202;
		public const int SKILL_START            = 2203;
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////model类型编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int HERO_MELEE						= 2301;
		/// <summary>
		/// With HERO_MELEE = 2301, the model kinds pair up hero and auto variants three apart. For
		/// example, HERO_RANGED (2302) + 3 = AUTO_RANGED (2305).
		/// </summary>
		public const int HERO_RANGED					= 2302;
		public const int HERO_HEAL						= 2303;
		public const int AUTO_MELEE					  = 2304;
		public const int AUTO_RANGED				  = 2305;
		public const int AUTO_HEAL						= 2306;
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////create model编码定义				//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int RANDOM               = 2401;
		/// <summary>
		/// With RANDOM = 2401, the spawn-position modes run from 2401 to 2407. Only IMPACT_POINT
		/// and PARTY_FIX_POS need data from outside the unit itself, namely the impact point and
		/// the formation.
		/// </summary>
		public const int FIX_POS							= 2402;
		public const int SELF_OFFSET					= 2403;
		public const int TARGET_OFFSET				= 2404;
		public const int SELF_RANDOM          = 2405;
		public const int IMPACT_POINT					= 2406; //弹道技能实际落点。
		public const int PARTY_FIX_POS					= 2407;//依赖阵型信息的坐标。


		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////	金手指编码定义				/////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int HERO_GREEN						= 2501;
		/// <summary>
		/// With HERO_GREEN = 2501, these color codes start at green, not white. A quality maps to
		/// them by offset from QUALITY_GREEN. For example, purple is 704 - 702 = 2, and 2501 + 2 =
		/// 2503, which is HERO_PURPLE.
		/// </summary>
		public const int HERO_BLUE					 = 2502;
		public const int HERO_PURPLE					= 2503;
		public const int HERO_ORANGE					= 2504;
		public const int HERO_RED					   = 2505;
		/// <summary>
		/// The 2600s codes (start, gold lock, diamond lock) and the 2700s display modes are
		/// separate groups declared in the same block. Each is read from its own field.
		/// </summary>
		public const int GET_START					  = 2601;
		public const int GOLD_LOCK					   = 2602;
		public const int DIAMOND_LOCK					= 2603;
		public const int STAY_COLOR					  = 2701;
		public const int FLASH_COLOR				  = 2702;
		public const int NONE_COLOR					  = 2703;
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////	功能类型编码定义			//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int UNKNOWN_TRIGGER_FUNC = 2800;
		/// <summary>
		/// With UNKNOWN_TRIGGER_FUNC = 2800 as the base, the reset and trigger codes run from 2801
		/// to 2859 with no gaps, so a table indexed by code - 2800 has 60 slots.
		/// </summary>
		public const int PINSTANCE_RESET_COST = 2801;              //单次重置消费该字段
		public const int PINSTANCE_RESET_TIMES = 2802;             //免费重置次数
		public const int RESET_ENERGY_BUYTIMES = 2803;             //购买体力
		public const int RESET_ENERGY_COST     = 2804;             //购买花销
		public const int RESET_ARCH_TIMES = 2805;                  //命石积热度
		public const int RESET_REFINEGOLD_TIMES = 2806;            //洗炼大师
		public const int RESET_ENERGY_GETENERGY = 2807;            //获取体力
		public const int RESET_LOGIN_REWARD = 2808;                //登录重置
		public const int RESET_SIGN_REWARD  = 2809;                //签到重置
		public const int RESET_MALL_UPDATE  = 2810;                //商城物品刷新
		public const int CALENDAR_ALTAR = 2811;                    //祭坛的通告
		public const int RESET_MYSTERY_SHOP = 2812;                //神秘商店物品的重置
		public const int MYSSHOP_ADDFREETIME = 2813;               //每三天刷新3次
		public const int PVP_FIGHTCOUNT = 2814;                    //pvp可刷新的次数
		public const int PVP_EVERYDAYAWARD = 2815;                 //pvp每天排名奖励领取
		public const int RESET_WREST = 2816;                       //剩余抢财次数重置
		public const int RESET_DAILYTASK = 2817;                   //放置活跃度清零
		public const int RESET_TAILOR    = 2818;                   //重置大力神的血量和挑战次数
		public const int CALENDAR_GNOMEMINE = 2819;                //矮人挖矿的通告开启，并发放奖励
		public const int RESET_WORLDBOSS_WA                     = 2820; //重置世界BOSS挖矿次数
		public const int RESET_WORLDBOSS_KAI                    = 2821; //重置世界BOSS战斗次数
		public const int RESET_CONQ_TOWER = 2822;                       //重置爬塔次数
		public const int RESET_WEEK_CARD  = 2823;                        //重置周卡
		public const int RESET_MONTH_CARD = 2824;                        //重置月卡
		public const int RESET_FRIEND_OPER = 2825;                       //重置好友操作上限
		/// <summary>
		/// The codes 2826 to 2833 mark gains or broadcasts, not resets, even though they share the
		/// reset range. A handler that resets counters must not treat every code in the range as a
		/// reset.
		/// </summary>
		public const int EXTRACT_PURPLE_HERO = 2826;                     //招募紫色品阶英雄流水ID
		public const int COMPOSE_PURPLE_HEOR = 2827;                     //合成紫色品阶的英雄流水ID
		public const int HERO_FOURSTEP       = 2828;                     //紫色英雄步级达到了四步
		public const int CHEST_PURPLE_HERO   = 2829;                        //有紫色以上品阶的英雄获得
		public const int CHEST_TRINKETCHIPS  = 2830;                        //获得饰品碎片
		public const int COMPOSE_TRINKET     = 2831;                        //饰品合成成功
		public const int PVP_LASTWIN=2832;//pvp胜利场次
		public const int CHEST_EQUIPMENT     = 2833;                        //获得装备，功能模块 Logout
		public const int GET_ENERGY          = 2834;                        //领取体力，功能模块 Logout
		public const int RESET_CHAT          = 2835;                        //同频聊天条数每日重置
		public const int RESET_WORLDBOSS_KILL= 2836;                        //重置专属击杀次数
		public const int RESET_MASTER_FIGHT = 2837;                        // 重置大师赛疲劳值
		public const int MASTER_FIGHT_REWARD = 2838;                        // 大师赛每日排名奖励
		public const int RESET_MASTER_RANK = 2839;                        // 重置大师赛每日排名
		public const int RESET_PVP_STORE_AUTO = 2840;			// 重置pvp商店物品数据(系统)
		public const int RESET_PVP_STORE_MANUAL = 2841;			// 重置pvp商店物品数据(玩家)
		public const int RESET_MASTER_SHOP = 2842;			// 重置pvp商店物品
		public const int  BESTHERO_EXTRACT_PURPLE_HERO = 2843;			// 最佳英雄抽过紫色英雄
		public const int  HERO_STAT_UP = 2844;			// 英雄属性提升
		public const int  RESET_FOREVER_CARD = 2845;			// 重置永久钻石卡行为
		public const int  RESET_ARCH_HERO_WEEK = 2846;			// 英雄命石研究熟练度周重置
		public const int  RESET_ARCH_HERO_DAILY = 2847;			// 英雄命石研究熟练度日重置
		public const int  RESET_ARCH_EQUIP_WEEK = 2848;			// 装备命石研究熟练度周重置
		public const int  RESET_ARCH_EQUIP_DAILY = 2849;			// 装备命石研究熟练度日重置
		public const int  ATTENDANCE_WEEK = 2850;			// 周签到
		public const int  ATTENDANCE_DAY = 2851;			// 日签到
		public const int  RESET_ANABASIS = 2852;			// 重置辉煌战技
		public const int  BREACH_HERO = 2853;			// 突破英雄
		public const int  RESET_ANABASISSHOP = 2854;			// 重置勇士战技商店
		public const int  RESET_GUILDSHOP_REFRESHCOUNT = 2855;			// 重置军团商店今日刷新次数
		public const int  RESET_MINETREASURE = 2856;			// 重置矿工挖矿
		public const int  ORANGE_RED_HERO = 2857;			// 橙红英雄广播标识
		public const int  RESET_DIAMONDGRAVE_COUNT = 2858;			// 重置钻石召唤写免费次数
		/// <summary>
		/// RESET_USESCROLLTENHERO_COUNT_DAILY is the last code in the 2800s run. A new code added
		/// here would take 2860.
		/// </summary>
		public const int  RESET_USESCROLLTENHERO_COUNT_DAILY = 2859;			// 重置一日使用十次卷轴招募的次数
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////	基础功能编码定义			//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int UNDEFINE = 2900;

		/// <summary>
		/// With UNDEFINE = 2900 as the base, the function-unlock codes start at 2901. A
		/// zero-initialised field is not UNDEFINE.
		/// </summary>
		public const int DAILY_REFINEGOLD = 2901;//洗炼大师
		public const int DAILY_MINECRAFT = 2902;//矿工的挖矿
		public const int DAILY_ARCH = 2903;//命石积热度
		public const int EQUIP_STRENGTHEN = 2904;//装备强化
		public const int EQUIP_REFINE = 2905;//装备洗炼
		public const int EQUIP_DECOMPOSE = 2906;//装备分解
		public const int DRUNKERY= 2907;//招募酒馆
		public const int SOUL_EXCHANGE = 2908;//灵玉兑换
		public const int ENERGY_PURCHASE = 2909;//体力贩卖
		public const int FORGE = 2910;//熔炉
		public const int PROFESSIONAL_SKILL = 2911;//职业技能
		public const int SMITHY= 2912;//铁匠铺
		public const int ENLIST_HERO = 2913;//入伍酒馆
		public const int CULTURE = 2914;//英雄培养
		public const int CULTURE_HERO = 2915;//英雄培养
		public const int HIERARCHY_HERO = 2916;//英雄突阶
		public const int INHERITANCE_HERO = 2917;//英雄进化
		public const int TRIALS = 2918;//历练
		public const int LOCATION = 2919;//阵容
		/// <summary>
		/// The formation positions are not one run. FOUR_POSITION is 2920, but five to ten are 2968
		/// to 2973, so position n for n from 5 to 10 is 2968 + (n - 5). For example, eight is 2971.
		/// The formula does not hold for four.
		/// </summary>
		public const int FOUR_POSITION=2920;//四号阵位
		public const int RAIDS = 2921;//扫荡碎片
		public const int SOUL_EXTRACT = 2922;//灵魂抽取
		public const int MYSTERY_SHOP = 2923;//神秘商店
		public const int SMELT = 2924;//灵魂熔炼
		/// <summary>
		/// With FRIENDSLOD_1 = 2925, friend slot n is 2925 + (n - 1) for n from 1 to 6. For
		/// example, slot 4 is 2928. Six slots matches MAX_BUDDYSLOT_NUM = 6 further down.
		/// </summary>
		public const int FRIENDSLOD_1 = 2925;//一级好友位开启
		public const int FRIENDSLOD_2 = 2926;//二级好友位开启
		public const int FRIENDSLOD_3 = 2927;//三级好友位开启
		public const int FRIENDSLOD_4 = 2928;//四级好友位开启
		public const int FRIENDSLOD_5 = 2929;//五级好友位开启
		public const int FRIENDSLOD_6 = 2930;//六级好友位开启
		public const int PVPFIGHTCOUNT = 2931;//英雄挑战的场次
		public const int WRESTOPEN = 2932;//截财开启
		public const int DAILY_TASK    = 2933;  //日常任务开启
		public const int JEWElRY_REFINE= 2934;  //饰品洗练开启
		public const int PVE_SPEED = 2935;  //二倍速开启
		public const int EXREA_AWARD = 2936; //额外奖励开启
		public const int PROMPT_FUNCTION = 2937; //提示功能
		public const int TALENT_OPEN = 2938; //天赋武馆开启
		public const int CONQTOWER_OPEN = 2939; //爬塔开启
		public const int TAILOR_OPEN = 2940; //奇门镇天开启
		public const int WORLD_BOSS_OPEN = 2941;//世界boss开启
		public const int GUILD_OPEN = 2942; //工会开启
		public const int BULLETIN_OPEN = 2943;//公告开启
		public const int BOARD_OPEN = 2944;//跨服活动开启
		public const int MASTER_OPEN = 2945;//大师赛开启
		public const int WREST_CLEARCD_OPEN = 2946;//截财清除cd开启
		public const int PVE_SPEED_THREE    = 2947;  //三倍速开启
		public const int PVE_AUTO_FIGHT = 2948; //自动战斗
		public const int DJJK_OPEN = 2949;//跨服PVE开启
		public const int SPBK_OPEN = 2950;//PVp商店开启
		public const int LHJT_OPEN = 2951;//炼魂晶体开启
		public const int CLEAR_SNATCH_COMPOSE_CD = 2952; //清除建财&合成碎片CD
		public const int BLACKMARKET_OPEN = 2953; //黑市商店开启
		public const int VIPGIFT_OPEN = 2954;//VIP礼包
		public const int MODULE_ACHIEVEMENT = 2955;//成就系统
		public const int COURAGE_TRIAL_OPEN = 2956;	// 勇气试炼 开启
		public const int BESTHERO_OPENLV = 2957;// 最佳英雄
		public const int PVP_RANK_OPEN = 2958; //  pvp排名
		public const int GUILD_RANK_OPEN = 2959;// 公会排名
		public const int MASTER_RANK_OPEN = 2960;	// 武道会排名
		public const int TAILOR_REFRESH_OPEN = 2961;// 奇门遁甲刷新
		public const int SNATCH_PRESTO_COMPOSE_OPEN = 2962;// 抢得一空并合成
		public const int ACT_TREASURE_OPEN = 2963; // 夺宝限时活动
		public const int ARCH_OPEN = 2964; // 命石试炼
		public const int ARCH_HERO_OPEN = 2965; // 英雄
		public const int ARCH_EQUIP_OPEN = 2966;// 装备
		public const int PVP_CLEARCD_OPEN = 2967;// 抢财清cd
		/// <summary>
		/// These continue the formation positions from FOUR_POSITION at 2920 after a gap of 47
		/// codes.
		/// </summary>
		public const int FIVE_POSITION=2968;// 五号位
		public const int SIX_POSITION=2969;// 六号位
		public const int SEVEN_POSITION=2970;// 七号位
		public const int EIGHT_POSITION=2971;// 八号位
		public const int NINE_POSITION=2972;// 九号位
		public const int TEN_POSITION=2973;// 十号位
		public const int WORLD_CHAT_OPEN = 2974;// 世界聊天
		/// <summary>
		/// LINE_UP_NUM_MIN and LINE_UP_NUM_MAX are two codes, 2975 and 2976, in the unlock range.
		/// They are not the minimum and maximum numeric values themselves.
		/// </summary>
		public const int LINE_UP_NUM_MIN = 2975;// 阵容排序
		public const int LINE_UP_NUM_MAX = 2976;// 阵容排序
		public const int WEEK_SIGN_IN = 2977;// 周签到
		public const int ANABASIS_OPEN=2978;
		public const int FRIEND_COMBAT_LV=2979;
		public const int TRIAL_MOPUP=2980;//历练扫荡
		public const int BATTLE_AGAIN=2981; //战斗再来一次次
		public const int GNOME_TREASURE=2982;//矮人挖掘
		public const int BOUNCED_OPEN=2983; //创建房间功能
		/// <summary>
		/// With POSY_SLOT_1 = 2984, slot n is 2984 + (n - 1) for n from 1 to 6. For example, slot 6
		/// is 2989. POSY_OPEN follows at 2990.
		/// </summary>
		public const int POSY_SLOT_1=2984;//细胞槽位1
		public const int POSY_SLOT_2=2985;//细胞槽位2
		public const int POSY_SLOT_3=2986;//细胞槽位3
		public const int POSY_SLOT_4=2987;//细胞槽位4
		public const int POSY_SLOT_5=2988;//细胞槽位5
		public const int POSY_SLOT_6=2989;//细胞槽位6
		public const int POSY_OPEN=2990;
		public const int GRAVE_DIAMOND=2991;
		public const int QUALIFYING_OPEN = 2992;
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////	奖励的参数					/////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int REWARD_MODULE_LEVEL = 3001;//关卡的奖励
		/// <summary>
		/// With REWARD_MODULE_LEVEL = 3001, the reward modules run from 3001 to 3010 with no gaps.
		/// </summary>
		public const int REWARD_MODULE_LOGIN = 3002;//登录的奖励
		public const int REWARD_MODULE_DAILY = 3003;//每周的奖励
		public const int REWARD_DAILYTASK_SCORE = 3004;//日常 活跃度奖励
		public const int REWARD_RECHARGE_DAILY = 3005;//每月的返利
		public const int REWARD_ARENA_WIN = 3006;//竞技场奖励系统发放奖励，这个buff是挂在战斗单元上，需要在战斗里面发奖
		public const int REWARD_ROBTREASURE_WIN = 3007; //截财胜利将会触发启动状态buff
		public const int REWARD_MODULE_LASTSIGN =  3008; //点击最后一次签到领取奖励
		public const int REWARD_MODULE_VIPLEVEL = 3009; //vip等级增加的奖励
		public const int REWARD_WEEK_SIGN_IN = 3010; //领取周签到奖励

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////	优先级编码定义				/////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int COMMON = 3101;
		/// <summary>
		/// With COMMON = 3101, the priority codes rise 3101, 3102, 3103. Comparing values only
		/// orders them if the reading code treats a higher number as a higher priority.
		/// </summary>
		public const int FINE = 3102;
		public const int DIAMOND = 3103;

		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	配置文件参数编码定义	///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int WREST_LIMIT= 3120;//每日截财的次数上限
		/// <summary>
		/// With WREST_LIMIT = 3120, the 3120 to 3123 codes are config parameter keys. The values
		/// they stand for are stored in config data, not in these constants.
		/// </summary>
		public const int FIRST_WREST_PIECE = 3121;//第一次进入截财活动赠送的英雄碎片
		public const int MYSSHOP_GUIDE = 3122;//第一次打開神秘商店強制刷新次數
		public const int GOLD_CHEST_PROP_ID = 3123;		// 金宝箱的道具id
		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	英雄属性编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int ATTACK = 3201;
		/// <summary>
		/// With ATTACK = 3201, the hero stat codes run from 3201 to 3217 with no gaps, so a stats
		/// array indexed by code - 3201 has 17 slots.
		/// </summary>
		public const int HP = 3202;
		public const int PHYSICAL_DEFENSE = 3203;
		public const int MAGIC_DEFENSE = 3204;
		public const int ATTACK_SPEED_RATE = 3205;
		public const int MOVE_SPEED_RATE = 3206;
		public const int BLOOD_SUCK_RATE = 3207;
		public const int BLOOD_RECOVER = 3208;
		public const int CD_REDUCE = 3209;
		public const int CD_CLEAR_RATE = 3210;
		public const int LUCKY_HEAL_RATE = 3211;
		public const int CRIT_RATE = 3212;
		public const int HIT_RATE = 3213;
		public const int DODGE_RATE = 3214;
		public const int FINAL_DEMAGE_ADD = 3215;
		public const int FINAL_DEFENSE_ADD = 3216;
		public const int CRITDEF_RATE = 3217;
		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	陷阱类型编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int TRAP_SELF = 3301;    //施法者自己，一定是自己
		/// <summary>
		/// With TRAP_SELF = 3301, the trap target codes run from 3301 to 3312 with no gaps. They
		/// are a separate number space from the 1001 to 1020 attack selectors.
		/// </summary>
		public const int TRAP_TARGET = 3302;   //施法者的目标
		public const int TRAP_ALL_PARTNER = 3303; //施法者的同盟，包括施法者自己
		public const int TRAP_ALL_PARTNER_EXCEPT_CASTER = 3304;  //施法者的同盟，不包括自己
		public const int TRAP_PARTNERS_AROUND_SELF_EXCEPT_CASTER = 3305;  //施法者附近的同盟，不包括施法者
		public const int TRAP_PARTNERS_AROUND_SELF_INCLUDE_CASTER = 3306; //施法者附近的同盟，包括施法者
		public const int TRAP_ENEMY_ALL = 3307;   //射程内所有的敌人
		public const int TRAP_ENEMYS_AROUND_SELF = 3308;  //施法者附近的敌人。
		public const int TRAP_PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER = 3309; //某条线的同盟，不包含施法者自己
		public const int TRAP_ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET = 3310; //某条线上的覆盖目标的敌人。
		public const int TRAP_CASTER = 3311; //施法者自己
		public const int TRAP_PARTNERS_LIFE_LEAST = 3312;//施法者自己

		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	背包类型编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int EN_BAG_TYPE_EQUIP       = 3401; //装备背包
		/// <summary>
		/// With EN_BAG_TYPE_EQUIP = 3401, the bag types run from 3401 to 3410, so bag index = type
		/// - 3401 gives 0 to 9.
		/// </summary>
		public const int EN_BAG_TYPE_PROP        = 3402; //员工背包
		public const int EN_BAG_TYPE_HEROCHIPS   = 3403; //英雄碎片背包
		public const int EN_BAG_TYPE_TRINKET     = 3404; //饰品背包
		public const int EN_BAG_TYPE_EQUIPCHIPS  = 3405; //装备碎片背包
		public const int EN_BAG_TYPE_TRINKETCHIPS= 3406; //饰品碎片背包
		public const int EN_BAG_TYPE_HEROS       = 3407; //英雄背包
        public const int EN_BAG_TYPE_MATRIAL     = 3408; //材料背包
        public const int EN_BAG_TYPE_MATRIALCHIPS= 3409; //材料碎片背包
		public const int EN_BAG_TYPE_POSY        = 3410;  //细胞背包
		/// <summary>
		/// EN_BAG_TYPE_MAX is one past the last bag, and 3411 - 3401 = 10 matches MAX_BAG_TYPE_NUM.
		/// UNKNOWN (3412) lies above MAX, so a check of type &lt; EN_BAG_TYPE_MAX rejects it.
		/// </summary>
		public const int EN_BAG_TYPE_MAX         = 3411;  //背包最大类型
		public const int UNKNOWN      = 3412;  // 未知


		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	获取体力定时列表		///////////////////
		////////////////////////////////////////////////////////////////////////

		public const int LUNCH_GETENERGY = 3501;        //中午获取体力
		/// <summary>
		/// With LUNCH_GETENERGY = 3501, the energy grant times run from 3501 to 3504.
		/// WREST_TREASURE is a source, not a time of day, but it shares the run.
		/// </summary>
		public const int DINNER_GETENERGY = 3502;       //晚上获取体力
		public const int WREST_TREASURE = 3503;         //截财宝箱添加体力
		public const int NIGHT_GETENERGY = 3504;         //深夜添加体力

		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	冲突检测方向编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int TOP = 3601;
		/// <summary>
		/// With TOP = 3601, the nine collision directions run from 3601 to 3609: five base
		/// directions followed by four corners.
		/// </summary>
		public const int CENTER = 3602;
		public const int BOTTOM = 3603;
		public const int LEFT = 3604;
		public const int RIGHT = 3605;
		public const int BOTTOM_RIGHT = 3606;
		public const int BOTTOM_LEFT = 3607;
		public const int TOP_RIGHT = 3608;
		public const int TOP_LEFT = 3609;

		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	功能类型编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int FUNCTYPE_NONE = 3701;
		/// <summary>
		/// With FUNCTYPE_NONE = 3701, the item function types run from 3701 to 3727. The
		/// EN_UNLOCK_TYPE_ codes further down reuse 3701 to 3703.
		/// </summary>
		public const int FUNCTYPE_LUCKYCHEST = 3702;
		public const int FUNCTYPE_CDKCHEST = 3703;
		public const int FUNCTYPE_NORMALCHEST = 3704;
		public const int FUNCTYPE_RESETCROSS = 3705;
		public const int FUNCTYPE_ADDENERGY = 3706;
		public const int FUNCTYPE_EXCHANGE_EQUIP = 3707;
		public const int FUNCTYPE_EXCHANGE_HERO = 3708;
		public const int FUNCTYPE_ADD_PVPFIGHT = 3709;
		public const int FUNCTYPE_ADD_WRESTCOUNT = 3710;
		public const int FUNCTYPE_WREST_PROTECTTIME = 3711;
		public const int FUNCTYPE_EXCHANGE_PROPS = 3712;
		public const int FUNCTYPE_REFRESH_TAILOR_STUFFS = 3713; //大力神刷新素材
		public const int FUNCTYPE_ADD_MASTERFIGHT = 3714; //大师赛增加挑战次数
		public const int FUNCTYPE_ADD_DJJK = 3715;//跨服战增加挑战次数
		public const int FUNCTYPE_ADD_LHJT = 3716;//炼魂晶体次数
		public const int FUNCTYPE_ADD_SPBK = 3717;//商品补考次数
		public const int FUNCTYPE_ADD_TOWER = 3718;//爬塔的次数
		/// <summary>
		/// The four courage-trial bonuses are 3719 to 3722. Their meanings rest only on the
		/// trailing notes.
		/// </summary>
		public const int FUNCTYPE_ADD_COURAGE_TRIAL_WAR = 3719;// 勇气试炼增加50%攻击步数
		public const int FUNCTYPE_ADD_COURAGE_TRIAL_TIME = 3720;// 勇气试炼增加50%回合数
		public const int FUNCTYPE_ADD_COURAGE_TRIAL_MAGIC = 3721;// 勇气试炼增加50%法术抗性
		public const int FUNCTYPE_ADD_COURAGE_TRIAL_LIFE = 3722;// 勇气试炼增加50%计划
		public const int FUNCTYPE_ADD_ANABASIS = 3723;				// 勇士战技冷却
		public const int FUNCTYPE_SELL_FOR_GOLD = 3724;				// 出售英雄获得金币
		public const int FUNCTYPE_ADD_CHEESE = 3725;               //增加体力
		public const int FUNCTYPE_SCROLLS				= 3726;	// 获得卷轴

		/// <summary>
		/// FUNCTYPE_ADD_QUALIFYING (3727) is the last item function type. A new one would take
		/// 3728.
		/// </summary>
		public const int FUNCTYPE_ADD_QUALIFYING = 3727; // 排位赛增加挑战次数

		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	关卡类型编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////

		public const int LEVEL_NORMAL = 3801;  //普通关卡
		/// <summary>
		/// With LEVEL_NORMAL = 3801, the level kinds are 3801 to 3806. The EN_TASK_TYPE_ codes
		/// further down reuse 3801 and above, so both sets match the same numbers.
		/// </summary>
		public const int LEVEL_ELITE = 3802;   //精英关卡
		public const int LEVEL_HERO = 3803;    //英雄关卡
		public const int LEVEL_TRIAL = 3804;    //试炼
		public const int EARTH = 3805;			//大地
		public const int UNIVERSE = 3806;			//宇宙
		////////////////////////////////////////////////////////////////////////
		////////////////////////////////	关卡事件编码定义		///////////////////
		////////////////////////////////////////////////////////////////////////
		public const int NORMAL_HERO_ENTER = 3901; //普通关卡英雄进入
		/// <summary>
		/// With NORMAL_HERO_ENTER = 3901, the level events run from 3901 to 3913. IRON, SILVER and
		/// GOLD further down reuse 3901 to 3903.
		/// </summary>
		public const int BOSS_HERO_ENTER = 3902;    //Boss关英雄进入
		public const int WAVE_IN = 3903;           //波次里面发生的事件
		public const int BOSS_BLOOD_RATE = 3904;    //Boss血量百分比
		public const int PVE_WIN = 3905;            //PVE战斗胜利
		public const int TEAM_CONFIG_SUCCESS = 3906;      //阵容配置成功
		public const int OPEN_TARGET_BIG_LEVEL_SCREEN = 3907;      //阵容配置成功
		public const int WIN_PVP = 3908; //pvp胜利

		public const int LEVEL_REWARD = 3909;       //关卡触发产生的奖励
		public const int PVE_ENEMY_ENTER = 3910;    //副本目标进入
		public const int BOSS_SKILL_START = 3911;	//boss开始释放技能
		public const int NEW_REWARD = 3912; // 触发关卡的新通用奖励
		public const int TAILOR_REWARD = 3913; // 奇门镇天阶段奖励

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		剧情编码定义			//////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int STORY_LEFT = 4001;
		/// <summary>
		/// With STORY_LEFT = 4001, the story sides are 4001 and 4002. They are unrelated to the
		/// LEFT and RIGHT directions at 3604 and 3605.
		/// </summary>
		public const int STORY_RIGHT = 4002;
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////
		////////////////////////////	音频类型编码定义		///////////////////////
		////////////////////////////////////////////////////////////////////////
		////////////////////////////////////////////////////////////////////////
		public const int UI = 4101;
		/// <summary>
		/// With UI = 4101, the audio categories run from 4101 to 4104, with BGM as one of them.
		/// </summary>
		public const int FIGHT = 4102;
		public const int BGM = 4103;
		public const int HERO_VOICE = 4104;

		////////////////////////////////////////////////////
		//// 语音播放类型//////
		////////////////////////////////////////////////////
		public const int CLOSE=4201;
		/// <summary>
		/// With CLOSE = 4201, the voice playback modes are 4201 and 4202.
		/// </summary>
		public const int OPEN_FUNCTION = 4202;

		//////////////////////////////////////////////////////////////////////////
		////////////////////////////	返回码参数编码定义	//////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int PROPS = 4301;           //道具不足
		/// <summary>
		/// With PROPS = 4301, the return-code parameters are 4301 and 4302. They are kept apart
		/// from EN_RESOURCE_PROPS, which is 210.
		/// </summary>
		public const int PACKS = 4302;           //背包不足

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////	外部界面类型编码定义	//////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int MAIN_UI_SCREEN = 4401;	// 主界面
		/// <summary>
		/// With MAIN_UI_SCREEN = 4401, the screen ids run from 4401 to 4466.
		/// </summary>
		public const int BIG_LEVEL_SCREEN = 4402;	// 大关卡界面(世界地图)
		public const int SMALL_LEVEL_SCREEN = 4403;	// 小关卡界面
		public const int SMALL_LEVEL_DETAIL = 4404;	// 小关卡详情界面
		public const int NEW_SYSTEM_GET = 4405; //新系统的获得；
		public const int DRUNKERY_SCREEN = 4406;
		public const int NEW_HERO_SCREEN = 4407;
		public const int TEAM_CONFIG_SCREEN = 4408;
		public const int GET_REWARD_SCREEN = 4409;
		public const int HERO_LIST_SCREEN = 4410;
		public const int HERO_DETAIL_SCREEN = 4411;
		public const int LEVEL_REWARD_SCREEN = 4412;
		public const int EQUIP_BAG_SCREEN = 4413;
		public const int FORGE_SCREEN = 4414;
		public const int GET_ITEM_SCREEN = 4415;
		public const int HERO_JOIN_SCREEN = 4416;
		public const int TRIAL_SCREEN = 4417;
		public const int SMLTHY_SCREEN = 4418;
		public const int DEGREE_SUCCESS_SCREEN = 4419;
		public const int ACTIVITY_BIGLEVEL_SCREEN = 4420;
		public const int ALCHEMY_SCREEN = 4421;
		public const int ARENA_SCREEN = 4422;
		public const int PLAYER_BUDDY_SCREEN = 4423;
		public const int ATHLETICS_SCREEN = 4424;
		public const int CHIP_SELECT_SCREEN = 4425;
		public const int READY_TO_SNATCH_SCREEN = 4426;
		public const int SNATCH_PLAYER_SELECTION_SCREEN = 4427;
		public const int HERO_EQUIP_LIST_SCREEN = 4428;
		public const int HERO_TRAIN_SCREEN = 4429;
		public const int HERO_DEGREEN_SCREEN = 4430;
		public const int EQUIP_STRENGTHEN_SCREEN = 4431;
		public const int CHILD_ATHLETICS_LIST = 4432;
		public const int HERO_TEAM_SCREEN = 4433;
		public const int HERO_FIGHT_SELECT_SCREEN = 4434;
		public const int EQUIP_DETAIL_SCREEN = 4435;
		public const int BIG_LEVEL_REWARD = 4436;
		public const int SMITHY_SCREEN = 4437;
		public const int TAILOR_SCREEN = 4438;
		public const int CONQUEST_TOWER_SCREEN = 4439;
		public const int BIGLEVEL_PASS_SCREEN = 4440;
		public const int HEROUNLOCK_SKILL_SCREEN = 4441;
		public const int JEWELRY_BAG_SCREEN = 4442;
		public const int MASTER_SCREEN = 4443;
		/// <summary>
		/// The screen ids skip 4444. MASTER_SCREEN is 4443 and DAILY_TASK_SCREEN is 4445, so a
		/// table indexed by id - 4401 has an empty slot at 43.
		/// </summary>
		public const int DAILY_TASK_SCREEN = 4445;
		public const int DAILY_CHALLENGE_SCREEN = 4446;
		public const int DAILY_CHALLENGE_ONESCREEN = 4447;
		public const int ACT_DIFFICULTYSELECT_SCREEN = 4448;
		public const int TAILOR_REWARD_SCREEN = 4449;
		public const int COMMON_TIP_SCREEN = 4450;
		public const int MYSTERIOUS_SCREEN = 4451;
		public const int GUILD_HALL_SCREEN = 4452;
		public const int CREATE_GUILD_SCREEN = 4453;
		public const int ARENA_BEST_ORDER_SCREEN = 4454;
		public const int MY_STERIOUS_ITEM_DETAIL_SCREEN = 4455;
		public const int COURAGE_TRIAL_SCREEN = 4456;
		public const int CHAT_SCREEN = 4457;
		public const int TEAM_TALENT_SCREEN = 4458;
		public const int TAILOR_OF_SCREEN = 4459;
		public const int SET_FIGHT_PVE_LIST_SCREEN = 4460;
		public const int SET_FIGHT_PVP_LIST_SCREEN = 4461;
		public const int HEROS_JOURNEY_MAIN_SCREEN = 4462;
		public const int POP_GNOME_TREASURE_SCREEN = 4463;
		public const int POP_GNOME_TREASURE_SELECT_RESOURCE_SCREEN = 4464;
		public const int POP_GNOME_TREASURE_SELECT_TIME_SCREEN = 4465;
		public const int POP_POSY_GET_SCREEN = 4466;
		////////////////////////////////////////////////////////////////////////
		////////////////////////////	循环类型编码定义	///////////////////////
		////////////////////////////////////////////////////////////////////////
		public const int DAILY_LOOP = 4501;		//每日循环
		/// <summary>
		/// With DAILY_LOOP = 4501, the loop kinds run from 4501 to 4504. The mail codes further
		/// down reuse 4501.
		/// </summary>
		public const int WEEK_LOOP = 4502;		//每周循环
		public const int MONTH_LOOP = 4503;		//每月循环
		public const int FIX_LOOP = 4504;		//固定时间循环
		////////////////////////////////////////////////////////////////////////
		//////////////////	开启或者关闭状态编码定义	////////////////////////////
		////////////////////////////////////////////////////////////////////////
		public const int STATE_OPEN = 4601;
		/// <summary>
		/// With STATE_OPEN = 4601, the open and closed states are 4601 and 4602. COLOR_WHITE and
		/// COLOR_GREEN further down share these values.
		/// </summary>
		public const int STATE_CLOSE = 4602;

		////////////////////////////////////////////////////
		//// 解锁类型//////
		////////////////////////////////////////////////////
		public const int EN_UNLOCK_TYPE_TEAMLV = 3701;  //团队等级解锁
		/// <summary>
		/// These take the same numbers as FUNCTYPE_NONE, FUNCTYPE_LUCKYCHEST and FUNCTYPE_CDKCHEST
		/// (3701 to 3703). Only the field they are read from tells them apart.
		/// </summary>
		public const int EN_UNLOCK_TYPE_VIPLV = 3702;   //VIP等级解锁
		public const int EN_UNLOCK_TYPE_HEROSTEP = 3703;//英雄步级解锁

		////////////////////////////////////////////////////
		//// 任务类型///////
		/////////////////////////////////////////////////
		public const int EN_TASK_TYPE_PVE_NORMAL = 3801; // 完成关卡
		/// <summary>
		/// These share 3801 to 3806 with the LEVEL_ codes above, and EN_TASK_TYPE_PVE_NORMAL equals
		/// LEVEL_NORMAL. A switch mixing both groups cannot hold both labels.
		/// </summary>
		public const int EN_TASK_TYPE_PVE_TRIAL = 3802; 	// 完成试炼
		public const int EN_TASK_TYPE_PVE_ACTIVITY = 3803; 	// 完成活动;
		public const int EN_TASK_TYPE_REFINE_GOLD = 3804; // tap金手指
		public const int EN_TASK_TYPE_PVP_RANK = 3805;		// pvp排行榜
		public const int EN_TASK_TYPE_PVP_ROB = 3806;			// 完成抢财
		public const int EN_TASK_TYPE_SEND_ENERGY = 3807;	// 赠送体力
		public const int EN_TASK_TYPE_EQUIP_STRENGTH = 3808;	// 装备强化
		public const int EN_TASK_TYPE_EQUIP_REFINE = 3809;	// 装备洗炼
		public const int EN_TASK_TYPE_EXTRACT_MEDAL = 3810;	// 完成招募
		public const int EN_TASK_TYPE_CONQUER_TOWER = 3811;	// 进行一次爬塔
		public const int EN_TASK_TYPE_TAILOR_GET 	= 3812;  // 奇门镇天获取一次材料
		public const int EN_TASK_TYPE_STRENGTH_TRINKET = 3813; //强化饰品
		public const int EN_TASK_TYPE_FIGHT_MASTER = 3814;	// 大师赛胜利
		public const int EN_TASK_TYPE_COURAGE_TRIAL = 3815;	// 勇气试炼胜利
		public const int EN_TASK_TYPE_RESET_COQTOWER = 3816;// 重置爬塔
		public const int EN_TASK_TYPE_CHAT_WORLD    = 3817;// 世界频道聊天
		public const int EN_TASK_TYPE_DRANKERY_RECRUIT = 3818; //酒馆招募
		public const int EN_TASK_TYPE_FRIEND_COMBAT = 3819;//周边好友战
		public const int EN_TASK_TYPE_ANABASIS = 3820;// 辉煌战技
		public const int EN_TASK_TYPE_MINETREASURE = 3821;//矿工挖矿
		//////////////////////////////////////////////////////////////////////////
		////////////////////////////	战斗结果编码定义	///////////////////////
		//////////////////////////////////////////////////////////////////////////

		public const int EN_COMBATRESULT_WIN = 1;//胜利
		/// <summary>
		/// With EN_COMBATRESULT_WIN = 1, the combat results are 1 and 2. A zero-initialised result
		/// therefore means neither win nor loss.
		/// </summary>
		public const int EN_COMBATRESULT_LOSE = 2;//失败

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////		矿产品阶编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int IRON = 3901;//铁
		/// <summary>
		/// These equal NORMAL_HERO_ENTER, BOSS_HERO_ENTER and WAVE_IN (3901 to 3903), so a mine
		/// grade and a level event cannot share one switch.
		/// </summary>
		public const int SILVER = 3902;//银子
		public const int GOLD = 3903;//金子


		////////////////////////////////////////////////////
		//// 联系错误码//////
		////////////////////////////////////////////////////
		public const int MAIL_EMPTY = 4500;         //无奖励，但是可以收到的邮件
		/// <summary>
		/// MAIL_EMPTY is 4500, and the mail codes run from 4500 to 4531. That range covers the 4501
		/// to 4504 loop codes, so MAIL_TEST equals DAILY_LOOP.
		/// </summary>
		public const int MAIL_TEST = 4501;          //某些情况下临时测试的邮件（如邮件的种类太多，之前没有使用的，临时需要用到的）
		public const int MAIL_PVP_RANK_REWARD = 4502;  //pvp每次结算，根据排名发送奖励
		public const int MAIL_GMTEST_REWARD     = 4503;			//GM命令补偿
		public const int MAIL_TOWER_SWEEP_REWARD      = 4504;			//扫荡钥匙奖励
		public const int MAIL_WORLDBOSS_REWARD      = 4505;			//世界boss发送的奖励
		public const int MAIL_OVERDUE_ACTIVITY_RECHARGE = 4506;			// 过期的充值类型的活动
		public const int MAIL_OVERDUE_ACTIVITY_COST = 4507;			// 过期的花销类型的活动
		public const int MAIL_ACTIVITY_BESTHERO_RANK = 4508;			// 最佳英雄排名
		public const int MAIL_ACTIVITY_BESTHERO_SCORE = 4509;			// 最佳英雄评分
		public const int MAIL_FIRSTRECHARGE_REWARD = 4510; //首冲活动发奖邮件
		public const int MAIL_MASTERRANK_REWARD = 4511; //大师赛排名发送的奖励
		public const int MAIL_WORLDBOSS_KILLREWARD = 4512; //专属BOSS每日击杀奖励
		public const int DEL_CHARGE_REWARD = 4513; //因为版本变化，删除充值活动相关的领取东西
		public const int DEL_REWARD_LEVEL = 4514; //因为事件变化，删除及领取相关奖励邮件
		public const int MAIL_REFINE_CHANGE = 4515; //装备属性变化邮件
		public const int MAIL_WREST = 4516; //截财比武
		public const int MAIL_CHIP_COMPOSE = 4517; //碎片合成
		public const int MAIL_DAILY_RECHARGE = 4518; //每日充值排名
		public const int MAIL_LAST_RECHARGE = 4519; //最后一日充值活动
		public const int MAIL_OPEN_CHEST = 4520;   //开启宝箱邮件
		public const int MAIL_TYPE_GUILD_KICK = 4521;   //军团踢人
		public const int MAIL_ACTCROSSPVE = 4522;       //日常跨服战奖励
		public const int MAIL_LASTLOGINDAY =4523;       //最后一日登录
		public const int MAIL_GUILD_CROSS_RANK = 4524;  // 军团跨服赛排名
		public const int MAIL_GUILD_AUCTION_FAIL = 4525;  // 军团宝物拍卖竞拍比别人低
		public const int MAIL_GUILD_AUCTION_SUCC = 4526;  // 军团宝物拍卖竞拍最高
		public const int MAIL_GUILD_AUCTION_MISS_SUCC = 4527;  // 军团宝物拍卖竞拍没所竞拍的宝物
		public const int MAIL_MAIL_LEVEL1_10 = 4528;    // 钻石碎片兑换
		public const int MAIL_MAIL_LEVEL2_20 = 4529;   //召唤卷轴兑换
		public const int MAIL_EVERYDAY_RECHARGE     = 4530;			//每日重置大充值活动领取奖励
		public const int MAIL_QUALIFYING_REWARD = 4531; // 排位赛奖励
		/////////////////////////////////////////////////////////////////////////
		////////////////////	装备，防具，饰品品阶对应颜色	////////////////////		
		////////////////////////////////////////////////////////////////////////
		public const int COLOR_WHITE = 4601;
		/// <summary>
		/// With COLOR_WHITE = 4601, the colors follow the QUALITY_ order at an offset of 3900. For
		/// example, QUALITY_ORANGE (705) + 3900 = COLOR_ORANGE (4605). The first two values also
		/// equal STATE_OPEN and STATE_CLOSE.
		/// </summary>
		public const int COLOR_GREEN = 4602;
		public const int COLOR_BLUE = 4603;
		public const int COLOR_PURPLE = 4604;
		public const int COLOR_ORANGE = 4605;
		public const int COLOR_RED = 4606;
		///////////////////////////////获得经验的来源/////////////////////////
		public const int GETEXP_PVECROSS_WIN = 4701; // 副本胜利
		/// <summary>
		/// With GETEXP_PVECROSS_WIN = 4701, the experience sources run from 4701 to 4707. After the
		/// first, they come in win and lose pairs for arena, rob and master.
		/// </summary>
		public const int GETEXP_ARENA_WIN = 4702; // 竞技场胜利
		public const int GETEXP_ARENA_LOSE = 4703; // 竞技场失败
		public const int GETEXP_ROB_WIN = 4704; // 截财比武胜利
		public const int GETEXP_ROB_LOSE = 4705; // 截财比武失败
		public const int GETEXP_MASTER_WIN = 4706; // 大师赛胜利
		public const int GETEXP_MASTER_LOSE = 4707; // 大师赛失败

		//活动的编码
		public const int ACT_RECHARGE = 4801;//累计充值活动
		/// <summary>
		/// With ACT_RECHARGE = 4801, the activity kinds run from 4801 to 4817.
		/// ACT_RECHARGE_EVERYDAY (4804) and ACT_RECHARGE_DAILY (4814) are distinct codes.
		/// </summary>
		public const int ACT_COST = 4802; //累计消耗活动
		public const int ACT_BEST_HERO        = 4803;//最佳英雄评分活动
		public const int ACT_RECHARGE_EVERYDAY= 4804;//每日充值
		public const int ACT_RECHARGE_LASTDAY = 4805;//最后一天充值
		public const int ACT_GOLD_CHESH = 4806;//夺取英雄
		public const int ACT_TREASURE = 4807;//夺取英雄回音
		public const int ACT_EXCHANGE = 4808;//兑换商城
		public const int ACT_DOUBLE         = 4809; // 充值翻倍
		public const int ACT_CROSS_PVE = 4810; //日常跨服战活动
		public const int ACT_LOGIN = 4811; // 连续登录
		public const int ACT_DOUBLE_DROP = 4812; // 掉落翻倍
		public const int ACT_LIMIT_BUY = 4813; // 限购
		public const int ACT_RECHARGE_DAILY = 4814; // 每日充值
		public const int ACT_RECRUIT_DIAMOND_DISCOUNT = 4815; // 钻石招募优惠
        public const int ACT_RECRUIT_TENDIAMOND_DISCOUNT = 4816; // 十钻抽优惠
        public const int ACT_RECRUIT_DISCOUNT = 4817; // 优惠活动


		//////////////////////////////////////////////////////////////////////////
		////////////////////////////	SQM反馈类型	///////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int SQMBoardType_Normal = 4901;
		/// <summary>
		/// With SQMBoardType_Normal = 4901, the feedback board kinds are 4901 to 4904.
		/// </summary>
		public const int SQMBoardType_PlyEvt = 4902;
		public const int SQMBoardType_Activity = 4903;
		public const int SQMBoardType_Function = 4904;

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////		聊天频道编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int WORLD = 5001;//世界频道
		/// <summary>
		/// With WORLD = 5001, the chat channels are 5001 to 5003.
		/// </summary>
		public const int PRIVATE = 5002;//私聊频道
		public const int SOCIETY = 5003;//公会频道


		//////////////////////////////////////////////////////////////////////////
		//////////////////////////		聊天组件数据来源编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int SOURCE_PVE=5101;//PVE
		/// <summary>
		/// With SOURCE_PVE = 5101, the chat attachment sources are 5101 to 5103.
		/// </summary>
		public const int SOURCE_TEXT=5102;//文本
		public const int SOURCE_PVE_TEAM=5103;//队伍信息

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////	军团的相关编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int GUILD_EVT_CHANGE_D = 5201;//正副会长转换
		/// <summary>
		/// With GUILD_EVT_CHANGE_D = 5201, the guild events run from 5201 to 5210. The story codes
		/// below reuse 5201 to 5207.
		/// </summary>
		public const int GUILD_EVT_CHANGE_A = 5202;//精英转换
		public const int GUILD_EVT_APPROVE  = 5203;//批准
		public const int GUILD_EVT_APPOINT  = 5204;//任命
		public const int GUILD_EVT_TRANSFER = 5205;//转让
		public const int GUILD_EVT_DISCHARGE = 5206;//罢免
		public const int GUILD_EVT_PVECROSS = 5207;//副本跨服激活
		public const int GUILD_EVT_QUIT     = 5208;//退出
		public const int GUILD_EVT_WORSHIP  = 5209;//膜拜
		public const int GUILD_EVT_IMPEACH  = 5210;//弹劾

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////		剧情的相关编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int DIALOG          = 5201; //聊天，直接聊天
		/// <summary>
		/// DIALOG and the other story codes here equal GUILD_EVT_CHANGE_D through GUILD_EVT_QUIT.
		/// For example, FINGER_TOUCH and GUILD_EVT_CHANGE_A are both 5202.
		/// </summary>
		public const int FINGER_TOUCH    = 5202; //金手指的点击
		public const int FRONT_OVER      = 5203;
		public const int STORY_MONSTER_APPEAR =5204;
		public const int STORY_MONSTER_DISAPPEAR =5205;
		public const int STORY_MONSTER_ACTION =5206;
		public const int STORY_MONSTER_MOVE =5207;
		//军团的职位列表
		public const int GUILD_POS_PRESIDENT = 1;       //会长
		/// <summary>
		/// With GUILD_POS_PRESIDENT = 1, the guild ranks are 1, 10, 100 and 1000. These are powers
		/// of ten, not of two, so they overlap in bits and cannot be OR-ed together and separated
		/// again. Compare them with ==.
		/// </summary>
		public const int GUILD_POS_VICEPRESIDENT = 10; //副会长
		public const int GUILD_POS_ELITE = 100;         //精英
		public const int GUILD_POS_MEMBER = 1000;        //成员


		//军团审批红点
		public const int RED_GUILD_APPLY = 1;           //有玩家请求入团
		/// <summary>
		/// With RED_GUILD_APPLY = 1, the red-point marks 1, 2 and 4 are distinct bits, so they can
		/// be OR-ed together. For example, a pending apply plus a new join is 1 | 4 = 5.
		/// </summary>
		public const int RED_GUILD_WORSHIP = 2;         //军团膜拜
		public const int RED_GUILD_JOIN = 4;            //成功加入了一家军团
		/// <summary>
		/// 255 sets all eight low bits. It covers 1 | 2 | 4 = 7 and also five bits that no mark
		/// defines yet.
		/// </summary>
		public const int RED_ALL_REDPOINT = 255;

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////		成就的相关编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int ACHIEVE_TEAM_LEVEL          = 5301;//团队达到等级
		/// <summary>
		/// With ACHIEVE_TEAM_LEVEL = 5301, the achievement kinds run from 5301 to 5327 with no
		/// gaps, so a table indexed by code - 5301 has 27 slots.
		/// </summary>
		public const int ACHIEVE_HERO_LV             = 5302;//英雄等级
		public const int ACHIEVE_HERO_STEP_LV        = 5303;//英雄步数
		public const int ACHIEVE_HERO_STAR_LV        = 5304;//英雄星级
		public const int ACHIEVE_FIGHTHERO_TRAIT     = 5305;//上阵英雄资质总和
		public const int ACHIEVE_CROSS_PVE           = 5306;//副本进度
		public const int ACHIEVE_CONQUER_TOWER       = 5307;//至尊之塔
		public const int ACHIEVE_EQUIP_STRENGTHLV    = 5308;//装备强化等级
		public const int ACHIEVE_TRINKET_STRENGTHLV  = 5309;//饰品强化等级
		public const int ACHIEVE_TRINKET_REFINELV    = 5310;//饰品洗练等级
		public const int ACHIEVE_ALLEQUIP_TRAIT      = 5311;//装备资质总和
		public const int ACHIEVE_ALLTRINKET_TRAIT    = 5312;//饰品技能的总和
		public const int ACHIEVE_SIGNUP_TIMES        = 5313;//签到次数
		public const int ACHIEVE_GETENERGY_TIMES     = 5314;//领取体力次数
		public const int ACHIEVE_PVP_WIN_TIMES       = 5315;//争霸赛胜利次数
		public const int ACHIEVE_WORLDBOSS_TIMES     = 5316;//世界boss狙杀次数
		public const int ACHIEVE_TALENT              = 5317;//资质培养造成资质的次数
		public const int ACHIEVE_MINECROSS_SUMHURT   = 5318;//挖矿关伤害
		public const int ACHIEVE_WREST_TREASURE_ITEMS= 5319;//截财获得宝箱数量
		public const int ACHIEVE_WIN_PVE             = 5320;//副本胜利次数
		public const int ACHIEVE_PVE                 = 5321;//副本次数
		public const int ACHIEVE_TAILORALLSTAR      = 5322;//大力神全部三星
		public const int ACHIEVE_MASTERFIGHT       = 5323;//大师赛积分
		public const int ACHIEVE_CROSS_PVE_NORMAL    = 5324;//跨服战日常副本
		public const int ACHIEVE_CROSS_PVE_ELITE     = 5325;//跨服战精英副本
		public const int ACHIEVE_CROSS_PVE_HERO      = 5326;//跨服战英雄副本
		public const int ACHIEVE_FRIEND_COMBAT       = 5327;   //遭遇战胜利次数


		//////////////////////////////////////////////////////////////////////////
		//////////////////////////		材料品质编码定义	////////////////////////
		//////////////////////////////////////////////////////////////////////////

		public const int MATRIAL_WHITE=5801;// matrial白色
		/// <summary>
		/// With MATRIAL_WHITE = 5801, the material qualities follow the QUALITY_ order at an offset
		/// of 5100. For example, QUALITY_BLUE (703) + 5100 = MATRIAL_BLUE (5803).
		/// </summary>
		public const int MATRIAL_GREEN=5802;// matrial绿色
		public const int MATRIAL_BLUE=5803;// matrial蓝色
		public const int MATRIAL_PURPLE=5804;// matrial 紫色
		public const int MATRIAL_ORANGE=5805;// matrial橙色
		public const int MATRIAL_RED=5806;// matrial红色

		//商店的种类
		public const int     SHOP_MYS_HERO             = 1;//英雄
		/// <summary>
		/// With SHOP_MYS_HERO = 1, the shop kinds run from 1 to 5 and start at 1, not 0.
		/// </summary>
		public const int     SHOP_MYS_EQUIP            = 2   ;//装备
		public const int     SHOP_QUALIFYING           = 3;//排位赛商店
		public const int     SHOP_GUILD= 4;//军团
		public const int     SHOP_BLACK_MARKET=5;//黑市商店
		/// <summary>
		/// 6 is one past the last shop kind. An array of this length indexed directly by shop kind
		/// leaves slot 0 unused and fits 1 to 5.
		/// </summary>
		public const int     SHOP_TYPE_MAX             = 6   ;//商店数目

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////		数据库字段长度限制		////////////////////
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		public const int SERVER_BUSID_LEN = 64;
		/// <summary>
		/// SERVER_BUSID_LEN equals MAX_SERVER_BUS_ADDR_LEN at 64, but the two are separate
		/// constants and do not change together.
		/// </summary>
		public const int DATE_TIME_LEN = 64;
		public const int QM_HERO_NAME_LENGTH = 64;
		/// <summary>
		/// QM_HERO_SKILL_NUMBER and MAX_ONE_HERO_SKILL_NUM further down both hold 14. They must be
		/// changed together if the two limits are meant to stay equal.
		/// </summary>
		public const int QM_HERO_SKILL_NUMBER = 14;
		public const int QM_BIRTH_HERO_NUMBER = 3;
		public const int QM_TALENT_SKILL_NUMBER = 3;
		public const int MAX_QM_CROSS_REWARD_NUM = 5;
		/// <summary>
		/// MAX_BIRTH_HERO_NUM is 2, while QM_BIRTH_HERO_NUMBER above is 3. These are different
		/// limits with similar names.
		/// </summary>
		public const int MAX_BIRTH_HERO_NUM = 2;
		public const int MAX_QM_DROP_REWARD_NUM = 10;
		public const int MAX_QM_BOSS_REWARD_NUM = 6;
		public const int MAX_ONE_HERO_SKILL_NUM = 14;
		public const int MAX_BOSS_TALK_NUM = 5;
		public const int MAX_NORMAL_LOTTERY_LIB_NUM = 3;
		public const int MAX_FIRST_LOTTERY_LIB_NUM = 2;
		public const int MAX_LOTTERY_DROP_NUM = 100;
		public const int MAX_EQUIP_UNIT_NUM = 5;
		public const int MAX_BEHAVIOR_PARAM_NUM = 5;
		public const int MAX_QUALITY_LEVEUP_COST_NUM = 5;
		public const int MAX_COST_TYPE_NUM = 6;
		public const int MAX_UPGRADE_COST_NUM = 2;
		public const int MAX_EQUIP_WEAR_STRING_NUM = 2000;
		public const int MAX_HERO_PRICE_NUM = 10;
		public const int MAX_SOUL_POOL_NUM = 2;
		public const int MAX_NUM_POOL_NUM = 10;

		/// <summary>
		/// The hotel hero pool is capped at 200, and the unlock list here at 5.
		/// </summary>
		public const int MAX_HOTEL_HERO_NUM	= 200;
		public const int MAX_HOTEL_UNLOCK_HERO_NUM	= 5;


		public const int MAX_EXTRACT_SOUL_NUM = 10;
		public const int MAX_EXCHANGE_SOUL_NUM = 20;
		public const int MAX_FOSTER_HERO_NUM = 200;
		public const int MAX_FOSTER_EXP_NUM = 80;
		public const int MAX_STEPUP_HERO_NUM = 100;
		public const int MAX_HEROSTAR_HERO_NUM = 50;
		public const int MAX_SMRITI_HERO_NUM = 10;
		public const int MAX_PINSTANCE_STARREWARD_NUM		= 6;
		public const int MAX_CHESTITEM_NUM		= 20;
		public const int MAX_DROPITEM_NUM_BIG		= 20;
		public const int MAX_CROSS_RESET_NUM		= 50;
		public const int MAX_EQUIP_STRENGTHENLEVEL_CRIT_MAX = 5;
		/// <summary>
		/// Sweeps per run and sweep resets are both capped at 30, but as separate constants.
		/// </summary>
		public const int MAX_CROSS_SWEEP_NUM = 30;			//最大扫单次的数量
		public const int MAX_CROSS_SWEEPCLEAR_NUM = 30;		//最大扫荡重置次数
		/// <summary>
		/// Each function may have up to 4 states and 4 parameters.
		/// </summary>
		public const int MAX_MODULE_FUNC_STATE_NUM = 4;		//最大功能开启状态数
		public const int MAX_MODULE_FUNC_PARAM_NUM = 4;		//最大功能开启参数数
		public const int MAX_PVE_CALENDAR_NUM = 60;
		public const int MAX_GNOMEMINE_REWARD_NUM = 40;
		public const int MAX_EXTRA_AWARD_NUM = 10;
		public const int MAX_ROBOT_NUM = 500;
		public const int MAX_PVP_STORE_NUM = 200;
		public const int MAX_PVP_STORE_TYPE_NUM = 50;
		/// <summary>
		/// MAX_PVP_AWARD_NUM is 50, while MAX_PVPAWARD_NUM further down is 5. Likewise,
		/// MAX_PVP_SINGLEAWARD_NUM is 10, while MAX_PVPSINGLEAWARD_NUM is 5. The underscore alone
		/// separates these different limits.
		/// </summary>
		public const int MAX_PVP_AWARD_NUM = 50;
		public const int MAX_PVP_SINGLEAWARD_NUM = 10;
		public const int MAX_ROBOT_NAME_NUM = 100;
		public const int MAX_WREST_PROB_NUM = 20; // 截财概率数量
		public const int MAX_PVP_HISTORY_REWARD_NUM = 50; // 最大历史宝箱数量
		public const int MAX_TRINKET_QUALITY_CFG_NUM = 50; // 最大饰品品阶配置数
		public const int MAX_TRINKET_EXP_CFG_NUM = 50; // 最大饰品经验精炼配置数
		public const int MAX_TRINKET_REFINE_CFG_NUM = 50; // 最大饰品洗练配置数
		public const int MAX_HEADIMG_CFG_NUM = 70; 	// 最大头像配置数
		public const int MAX_CHANGENAMECOST_CFG_NUM = 5; // 最大改名消耗配置数
		public const int MAX_GUIDE_CFG_NUM = 20; // 最大引导配置数
		public const int MAX_DAILY_TASK_CFG_NUM = 20; // 最大日常任务配置数
		public const int MAX_DAILY_TASK_REWARD_CFG_NUM = 5; // 最大日常任务奖励配置数
		public const int MAX_LONGCHEST_ITEM_CFG_NUM = 2500;	// 最大天天宝箱物品配置数
		public const int MAX_LONGCHEST_CFG_NUM = 300;		// 最大天天宝箱配置数
		public const int MAX_RECHARGE_CFG_NUM = 20;			// 最大充值配置配置数
		public const int MAX_MODULE_REWARD_CFG_NUM = 20;	// 最大模块奖励配置配置数
		/// <summary>
		/// 10 equals EN_BAG_TYPE_MAX - EN_BAG_TYPE_EQUIP (3411 - 3401), which is the number of bag
		/// type codes.
		/// </summary>
		public const int MAX_BAG_TYPE_NUM = 10;	// 最大背包类型配置配置数
		public const int MAX_CDK_TYPE_NUM = 200;
		/// <summary>
		/// A 64-length nickname is half of MAX_SOLDIER_NICK_LENGTH (128) further down. A name that
		/// fits the 128 limit may not fit this one.
		/// </summary>
		public const int MAX_NICK_NAME_LENGTH = 64;	// 最大昵称个数
		/// <summary>
		/// An array of 24 schedule states gives one entry per hour. The opening-date bound of 31 on
		/// the next line allows one entry per day of the longest month.
		/// </summary>
		public const int MAX_SCHEDULE_STATE_AMOUNT = 24; // 每天有24个小时
		public const int MAX_SCHEDULE_OPENDATE_AMOUNT = 31; // 开放日期最多31个
		public const int MAX_HERO_POOL_NUM = 20;   //最大的英雄池的个数
		public const int MAX_MYS_SHOPITEM_NUM   = 1500; //神秘商店中最大的商品
		public const int MAX_FIRST_MYS_SHOPITEM_NUM = 20; //首次刷新时刷出的商品数目
		/// <summary>
		/// 6 matches the six FRIENDSLOD_ codes, 2925 to 2930.
		/// </summary>
		public const int MAX_BUDDYSLOT_NUM = 6; //最大的好友槽位
		public const int MAX_ROBOTHEROS_NUM = 10; // 机器人布阵英雄数
		/// <summary>
		/// These are the smaller PVP award limits, at 5 each. They are distinct from
		/// MAX_PVP_AWARD_NUM (50) and MAX_PVP_SINGLEAWARD_NUM (10) above.
		/// </summary>
		public const int MAX_PVPAWARD_NUM = 5;  //pvp的奖励上限
		public const int MAX_PVPSINGLEAWARD_NUM = 5; //每场比赛的奖励次数
		public const int MAX_COUNT_OF_VIP_LIMITED_ITEM = 99;//购买物品次数限制物品的最大数量
		public const int MAX_COUNT_OF_VIP_TEXT_SHOW = 20;//vip中可以加注释的数量
		public const int MAX_BUFF_TYPE_NUM = 80;   //最大buff类型
		public const int MAX_COUNT_OF_ARENA_REWARD_KINDS =4;//竞技场奖励种类数
		public const int MAX_GAMEINTRO_MAX_NEXT_STEP = 8; // 在gameintro表中最大下一节点数
		public const int MAX_COUNT_OF_VIP_LIMITE_FUNC = 20;//外部系统中修改数值的函数的上限
		public const int MAX_MAIL_CONFIG_NUM = 50;//邮件配置的上限
		public const int MAX_FRIEND_NUM = 100;//最大好友数量
		public const int MAX_FRIEND_EVT_NUM = 50;//好友事件数量
		public const int MAX_BULLETIN_NUM = 50;//公告数量
		public const int MAX_CHARGEREWAD_NUM = 20;//最大首充奖励充值数目
		public const int MAX_SOURCE_NUM = 5;//来源的最大数目
		public const int MAX_BESTHERO_ROBET_NUM = 20;// 最大最佳英雄机器人数目
		public const int MAX_BESTHERO_REWARD_NUM = 20;// 最大最佳英雄奖励种类数目
		public const int MAX_ACTIVITY_NUM = 2000;// 最大活动数目 包括进行中、开服活动、非周期活动
		public const int MAX_ACTIVITY_CFG_NUM = 30;// 最大活动配置数目 包括进行中、开服活动、非周期活动
		public const int MAX_RECHARGE_ACT_NUM = 40;// 最大充值回馈活动种类
		public const int MAX_COST_ACT_NUM = 20;// 最大花费回馈活动种类
		public const int MAX_BESTHERO_CFG_NUM = 6; // 最佳英雄配置数
		public const int MAX_BESTHERO_DROP_NUM = 140; // 最佳英雄掉落库最多英雄数
		public const int MAX_MALL_PRICE_LEVEL = 6;	//节日活动的最大数量
		public const int MAX_GUILD_POSITION_NUM = 8; // 军团职位个数
		public const int MAX_GUILD_WORSHIPCFG_NUM = 8; // 军团膜拜中最大的数量
		public const int MAX_GUILD_FLAGCFG_NUM = 20; // 军团表情图片最大数
		public const int MAX_ACHIEVEMENT_NUM = 25; // 最大成就数
		public const int MAX_ACT_EXCHANGE_CFG_NUM = 20; // 兑换活动配置数量最大数
		public const int MAX_MATRIALSTORAGE_NUM = 6; //材料背包的数量上限
		public const int MAX_GUILD_CROSSPARAM_CFG_NUM = 10;// 军团跨服参数配置
		public const int MAX_GUILD_CROSSRANK_CFG_NUM = 80;// 军团跨服排名
		public const int MAX_GUILD_AUCTION_CFG_NUM = 100;// 军团拍卖
		public const int MAX_GUILD_SHOP_CFG_NUM = 1000;// 军团商店
		public const int MAX_GUILD_SHOP_TYPE_NUM = 10;	// 军团商店分类数量

		public const int MAX_POSY_NUM = 100;//细胞的最大数量
		public const int MAX_GRAVER_NUM = 10;//钻石召唤槽数量
		public const int MAX_POSYTYPE_NUM = 20;//核心伤口数量
		public const int MAX_POSYLEVEL_NUM = 10;//核心伤口星级数量
		public const int MAX_QM_HERO_BREACH_NUMBER = 200;//英雄突破数量
		public const int MAX_SERVER_COMMON_LENGTH = 100;  //公共字符串的长度
		public const int MAX_VIPLEVEL_REWARD_NUM = 50; // vip等级奖励最大个数
		public const int MAX_WEEK_REWARD_NUM = 10; // 周表文件中最大数目
		public const int MAX_FIRST_RECHARGE_NUM = 10; // 首冲中档次
		public const int MAX_DOUBLE_RECHARGE_NUM = 10; // 双倍充值中档次

		/// <summary>
		/// The family and given name are 16 each, so a combined name of up to 32 fits within
		/// MAX_NICK_NAME_LENGTH (64).
		/// </summary>
		public const int MAX_FIRST_NAME_LENGTH = 16;	// 角色姓长度
		public const int MAX_SECOND_NAME_LENGTH = 16; // 角色名长度

		public const int MAX_PVPPRICE_NUM       = 20;//pvp物品最大个数
		public const int MAX_PVPFRESH_NUM       = 5;//pvp刷新次数最大个数
		public const int MAX_PVP_PARAM_NUM      = 40;//pvp参数最大个数
		public const int MAX_WREST_PARAM_NUM    = 5;// 截财参数数量

		public const int MAX_PLATFORM_LENGTH = 16; // 评台的长度

		public const int MAX_WORLDBOSS_ATTR_NUM = 5; // 专属boss属性数量
		public const int MAX_WORLDBOSS_RANKAWARD_NUM = 50;// 专属boss排名奖励数量
		public const int MAX_WORLDBOSSAWARD_NUM = 50;// 专属boss奖励数量
		public const int MAX_WORLDBOSS_KILLAWARD_NUM = 5;// 专属boss个人击杀奖励数量
		public const int MAX_WORLDBOSS_PARAM_NUM = 5;// 专属boss参数数量
		public const int MAX_WORLDBOSS_CLEARCD_NUM=10;// 专属boss清除冷却数量

		public const int MAX_TOWER_PARAM_NUM    = 5;//爬塔参数数量
		public const int MAX_TOWER_CROSS_NUM    = 200;//爬塔关卡数量
		public const int MAX_SPECIALPRO_NUM     = 10;//某条线上的补给数量
		public const int MAX_TOWER_SPECIAL_NUM  = 100;//塔内位置
		public const int MAX_TOWER_BUYCOUNT_NUM     = 100;//购买可攻打次数
		public const int MAX_TALK_NUM = 10; // 最大闲聊数
		public const int MAX_MASTERFIGHT_RANK_NUM = 100; // 大师赛最大排行数量
		public const int MAX_MASTERFIGHT_STORE_NUM = 100; // 大师赛兑换数量
		public const int MAX_ANABASIS_CONFIG_NUM = 50;		// 辉煌战技等级cfg最大配置数
		public const int MAX_ANABASIS_MONEY_CONFIG_NUM = 100;		// 辉煌战技荣耀cfg最大配置数
		public const int MAX_ANABASIS_STORE_CONFIG_NUM = 300;		// 辉煌战技商店cfg最大配置数
		public const int MAX_ANABASIS_STORE_RULE_CONFIG_NUM = 20;		// 辉煌战技商店规则cfg最大配置数
		public const int MAX_MINETREASURE_CONFIG_NUM=10;		// 矿工挖矿最大配置数

		public const int MAX_QM_ARCH_PARAM_NUM = 5;		// 命石参数数量
		public const int MAX_QM_ARCH_RULE_NUM = 50;		// 命石规则数量

		public const int MAX_SOLDIER_ICON_LENGTH = 64;		// 玩家头像名称长度
		/// <summary>
		/// 128 is twice the 64 of MAX_SOLDIER_ICON_LENGTH on the line above.
		/// </summary>
		public const int MAX_SOLDIER_NICK_LENGTH = 128;		// 玩家昵称长度64*2
		public const int MAX_EQUIPMENT_ICON_LENGTH = 128;		// 装备icon名称长度

		public const int MAX_TEXT_MAIN_LENGTH = 1024;        // 文本的长度
		/// <summary>
		/// The asset path limit of 128 is separate from MAX_TEXT_MAIN_LENGTH (1024) above and from
		/// MAX_IP_ADDRESS_LENGTH (64) on the next line.
		/// </summary>
		public const int MAX_ASSETS_NAME_LENGTH = 128;		// 路径长度 64*2
		public const int MAX_IP_ADDRESS_LENGTH = 64;		// IP地址长度 看zone公告
		public const int MAX_PID_LIST_LENGTH = 64;			// pid的长度
		/// <summary>
		/// MAX_SKILL_DIRECT_OUTPUT, MAX_SKILL_BUFF, MAX_SKILL_TRAP, MAX_TRAP_WORK_EFFECT and
		/// MAX_RELATED_SKILL all hold 5, but each is its own constant and sizes its own list.
		/// </summary>
		public const int MAX_SKILL_DIRECT_OUTPUT = 5;		// 技能直接效果最大个数
		public const int MAX_SKILL_BUFF = 5;		// 技能Buff最大个数
		public const int MAX_SKILL_TRAP = 5;		// 技能陷阱最大个数
		public const int MAX_TRAP_WORK_EFFECT = 5;		// 陷阱发生作用的效果最大数量
		public const int MAX_RELATED_SKILL = 5;		// 主动技能最大相关技能
		public const int MAX_NORMAL_ATTACK = 5;		// 普通攻击最大数量
		public const int MAX_MONSTER_SKILL = 10;	// 怪物最大技能数
		public const int MAX_RANDOM_DROP = 10;		// 随机掉落表最大数目
		public const int MAX_BOSS_DROP = 10;		// Boss掉落表最大数目
		/// <summary>
		/// The bond limits hold up to 6 heroes per bond, with 5 related options and 5 added
		/// attributes. MAX_Bond_Relate and MAX_Bond_Add_Attribute keep their mixed-case names
		/// exactly as written.
		/// </summary>
		public const int MAX_HERO_BOND = 6;		// 羁绊最大英雄数
		public const int MAX_Bond_Relate = 5;		// 羁绊关联的选项最大数目
		public const int MAX_Bond_Add_Attribute = 5;		// 羁绊增加的的属性最大数目
		public const int MAX_Trinket_Init_Attribute = 8;		// 饰品初始化属性最大数目
		public const int MAX_Trinket_Refine_Consume = 5;		// 饰品洗练消耗种类最大数目
		public const int MAX_Trinket_Refine_Attribute = 5;		// 饰品洗练
		public const int MAX_EQUIP_REFINE_CONSUME = 5;		// 装备洗练消耗种类最大数目
		///活动界面最大有4个
		public const int MAX_ACTIVITY_VIEW_COUNT = 4;
	}
}
