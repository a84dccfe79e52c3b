/// <summary>
/// Declares a flat table of public int constants, grouped under feature headings, each giving a
/// readable name to a numeric key; trailing comments give a line of text for many of them. Nothing
/// here changes at run time and there are no methods: a const member is implicitly static and is
/// read as TextDefineID.NAME without an instance. C# copies each const value into every place that
/// uses it when that code is compiled, so editing a number here reaches another assembly only after
/// that assembly is rebuilt. Values are neither sorted nor unique across the list, and several
/// names share one number.
/// </summary>
public class TextDefineID
{
    /// <summary>
    /// The compiler accepts any int value for a const and never checks this class for repeats.
    /// Before a key is added or renumbered, search the whole list for that number: a reused value
    /// does not create a new key, it gives an existing one a second name.
    /// </summary>
    public const int OFFICIAL_SHOW = 15617;//官方QQ

    /// <summary>
    /// Shares 13273 with NO_SERVER on the next line. Code that holds only the int cannot tell which
    /// name produced it, and the two names can't both be case labels in one switch, because C#
    /// rejects duplicate case values.
    /// </summary>
    public const int SERVER_IN_REPARE = 13273;// 服务器正在维护中,请稍后再试。
    /// <summary>
    /// Linked to SERVER_IN_REPARE only by having the same value. Each const keeps its own literal,
    /// so renumbering one of the two splits the pair rather than moving both.
    /// </summary>
    public const int NO_SERVER = 13273;// 无可用服务器
    public const int CONNECT_SERVER_TIMEOUT = 13274;// 连接服务器超时
    public const int NO_SERVER_LIST = 13275;// 服务器列表为空
    public const int ACCOUNT_IN_CHECK = 13276;// 账户正在查询中
    public const int ACCOUNT_LOGIN_BY_OTHER = 13277;// 账户在其他地方登录
    public const int OLD_VERSION_TIP = 13278;// 服务器最低版本需要在此
    /// <summary>
    /// The time units are not one range. HOUR, MINUTE and SECOND are 15230, 15231 and 15232, but
    /// DAY is 15234, and the 15233 between them is SPEED_UP. Adding an offset to HOUR to reach DAY
    /// would land on SPEED_UP instead.
    /// </summary>
    public const int DAY = 15234;//天
    public const int HOUR = 15230;// 小时
    public const int MINUTE = 15231;// 分钟
    public const int SECOND = 15232;// 秒
    public const int GOLD = 15293;// 金币
    public const int DIAMOND = 15294;// 钻石
    public const int ENERGY = 15010;// 活力
    /// <summary>
    /// WHITE to PURPLE step by one from 15065 to 15068 in line order. An offset of 4 or more from
    /// WHITE leaves the run, since 15069 is DIAMOND_NOT_ENOUGH. The quality keys at 220080 to
    /// 220085 further down are separate values and list the colours in a different order.
    /// </summary>
    public const int WHITE = 15065;// 白色
    public const int GREEN = 15066;// 绿色
    public const int BLUE = 15067;// 蓝色
    public const int PURPLE = 15068;// 紫色

    //属性相关
    public const int HP = 11001;//生命
    /// <summary>
    /// The stat keys from HP to HEAL_VALUE cover 11001 to 11016, but line order differs from value
    /// order. The two defences, 11004 and 11005, are declared before PHY_ATTACK and MAGIC_ATTACK at
    /// 11002 and 11003. A stat index turned into a key by adding it to 11001 follows the values, so
    /// index 1 gives PHY_ATTACK, not PHY_DEFFENCE.
    /// </summary>
    public const int PHY_DEFFENCE = 11004;//物防
    public const int MAGIC_DEFFENCE = 11005;//魔防
    public const int PHY_ATTACK = 11002;//物攻
    public const int MAGIC_ATTACK = 11003;//魔攻
    public const int CRIT = 11006;//暴击
    public const int HIT = 11007;//命中
    public const int DODGE = 11008;//闪避
    public const int ATTACK_SPEED = 11009;//攻击速度
    public const int MOVE_SPEED = 11010;//移动速度
    public const int HP_STEAL = 11011;//吸血
    public const int HP_RESTORE = 11012;//生命回复
    public const int CD_REDUCE = 11013;//CD缩减
    public const int CD_CLEAR = 11014;//CD清除
    public const int HEAL_ADDITION = 11015;//治疗增加
    public const int HEAL_VALUE = 11016;//治疗回复
    /// <summary>
    /// This value has six digits, 110081, so a range test over 11001 to 11016 for the stat keys
    /// above does not include it.
    /// </summary>
    public const int CRIT_DEFENSE = 110081; //暴击减少

    // 新属性
    public const int PHY_ATT = 15342;// 物攻
    /// <summary>
    /// PHY_ATT to MAGIC_DEFF hold 15342 to 15345. They form a second set of attack and defence keys
    /// with no value in common with PHY_ATTACK, MAGIC_ATTACK and the defence keys at 11002 to
    /// 11005, so choosing a set means choosing which numbers are stored or compared.
    /// </summary>
    public const int MAGIC_ATT = 15343;// 术攻
    public const int PHY_DEFF = 15344;// 物防
    public const int MAGIC_DEFF = 15345;// 术防
    //怪物级别相关
    public const int LEVEL_GENERAL = 15003;//普通
    /// <summary>
    /// The monster grades do not form one range. LEVEL_GENERAL is 15003 and LEVEL_ELITE is 15004,
    /// ATTACK at 15002 sits just below them, and LEVEL_EXCELLENT to LEVEL_EPIC jump to 15057, 15058
    /// and 15059.
    /// </summary>
    public const int LEVEL_ELITE = 15004;//精英
    public const int ATTACK = 15002;//攻击
    public const int LEVEL_EXCELLENT = 15057;//优秀
    public const int LEVEL_SUPERIOR = 15058;//卓越
    public const int LEVEL_EPIC = 15059;  //史诗

    public const int OKAY = 15001;//确定
    public const int LEVEL_UP = 15034;//升级成功
    public const int LEVEL_UP_FIVE = 135801;//升级达到5级现活力满格状态
    /// <summary>
    /// Shares 15007 with BIG_LEVEL_UNLOCK_PROMPT1 further down. The recorded text has one %s slot
    /// for the chapter, so one value goes with it.
    /// </summary>
    public const int PASS_NORMAL_LEVEL = 15007;//成功通过第%s章
    public const int PASS_LAST_LEVEL = 15006;//恭喜通过!30级困难难度
    public const int GOLD_NOT_ENOUGH = 15031;//金币不足!
    public const int TEAM_LEVEL_NOT_ENOUGH = 15036;//主角等级未达要求~
    public const int DIAMOND_NOT_ENOUGH = 15069;//钻石不足

    public const int HUD_YOU_GOT = 15012;//恭喜获得:
    public const int HUD_FIGHT_STAR = 15101;//星

    public const int TEAM_FIGHT_POWER = 15013;//战斗力

    public const int FIGHT_POWER = 15014;// 当前战力
    public const int REST = 15015;// 休息
    /// <summary>
    /// This name is lowercase, unlike its neighbours. C# names are case-sensitive, so a FIGHT
    /// member, if one were added, would be a separate constant, and code written against fight
    /// would not pick it up.
    /// </summary>
    public const int fight = 15016;// 出 战
    public const int TEAM_IS_FULL = 15017;// 阵容已满
    public const int TEAM_CAN_NOT_EMPTY = 15018;// 战斗的英雄不能少于1个
    /// <summary>
    /// The two parts of this prompt, 15302 and 13272, are far apart in value, so neither can be
    /// computed from the other. The values on either side of 15302, 15301 and 15303, are the
    /// strengthen and refine prompts declared under the forging heading.
    /// </summary>
    public const int TEAM_FIGHT_PROMPT_1 = 15302;
    public const int TEAM_FIGHT_PROMPT_2 = 13272;
    public const int NEXT_LEVEL_DETAIL = 15023;// 下一等级
    public const int NEED_TALENT_POINT = 15024;// 需要天赋点
    public const int SOLDIER_LEVEL_NOT_ENOUGH = 15025;// 该兵种等级未满10级
    /// <summary>
    /// The values run backwards here. NEXT_LEVEL_DETAIL to SOLDIER_LEVEL_NOT_ENOUGH are 15023 to
    /// 15025, then UNLOCK_LEVEL, TALENT_POINT and the two skill keys drop to 15022, 15021, 15019
    /// and 15020.
    /// </summary>
    public const int UNLOCK_LEVEL = 15022;// 可解锁
    public const int TALENT_POINT = 15021;// 天赋点
    public const int ZHUDONG_SKILL = 15019;// 主动技能是英雄的绝技，可消耗一定能量发动。
    public const int BEIDONG_SKILL = 15020;// 被动技能是针对于特定情景下，技能会自动释放。
    public const int LEARN_NEED_LEVEL = 15032;// 解锁本技能需要英雄等级为
    public const int LEVEL_REACH_MAX = 15033;// 已达到最高等级
    public const int ENHANCE = 15035;// 升 级
    public const int DONE_HAVE_MAT = 15037;// 已拥有材料
    public const int CURRENT_MAXLEVEL_NEED_EXP = 15038;// 当前等级上限需要经验
    public const int COST_GOLD = 15039;// 消耗金币
    public const int CURRENT_MAXLEVEL = 15040;// 当前最大等级
    public const int LEVEL = 15041;// 级
    public const int MAT_POS_FALL = 15042;// 材料位不足
    public const int MATERIAL = 15043;// 放入强化材料
    public const int NO_MAIN_EQUIP = 15049;// 无可強化的主装备 
    public const int NO_CAN_ENHANCE_EQUIP = 15052;// 没有可强化装备
    public const int HERO_INSTRO = 15026;//英雄介绍
    public const int HERO_PASS = 15027;//英雄天赋
    public const int HERO_LATER_RECRUIT = 15028;//后期可以在此合成更高品阶的兵种哦。
    public const int HERO_RECRUIT = 15029;//招募
    public const int HERO_CONDITION = 15030;//通关战区第十七层可招募
    public const int HERO_RECRUITED = 15047;//已经招募
    public const int HERO_NOT_RECRUIT = 15048;//不可招募
    public const int HERO_RECRUIT_CONDITION = 15051;//条件未达到
    public const int EQUIP_TYPE = 15053;// 装备部件
    public const int EQUIP_QUALITY = 15054;// 装备品质
    public const int EQUIP_ENCHANTING = 15055;// 装备附魔
    public const int EQUIP_SUIT = 15056;// 套装

    public const int NOT_UNLOCK =15011;

    public const int EQUIP_OCCUPATION = 18001;// 身份解放
    public const int EQUIP_INTENSIFY = 18003;// 强化
    public const int EQUIP_BASIS_PROPERTY = 18004;// 基础属性

    /// <summary>
    /// The colon-ended labels 15072, 15074, 15075 and 15076 are keys of their own, not derived from
    /// EQUIP_OCCUPATION, EQUIP_INTENSIFY and EQUIP_BASIS_PROPERTY at 18001, 18003 and 18004.
    /// Switching a label to the colon form therefore means switching the constant.
    /// </summary>
    public const int EQUIP_OCCUPATTON_COLON = 15072;//身份解放：
    public const int EQUIP_INIENSIFY_COLON = 15074;//强化：
    public const int EQUIP_BASIS_PROPERTY_COLON = 15075;//基础属性：
    public const int SUIT_ACTIVE_COLON = 15076;//套装激活

    public const int EQUIP_WEAPON = 15060;// 武器
    public const int EQUIP_ARMOR = 15061;// 防具
    public const int EQUIP_JEWELRY = 10012;// 饰品
    /// <summary>
    /// HEAD, COAT, CAPE and EQUIP_JEWELRY hold 10009 to 10012 in that order. This range is far from
    /// EQUIP_WEAPON and EQUIP_ARMOR at 15060 and 15061.
    /// </summary>
    public const int HEAD = 10009; //头盔
    public const int COAT = 10010;//铠甲
    public const int CAPE = 10011;//斗篷
    public const int TIME_AFTER_LOTTERY_FREE = 15071;//次数
    public const int NPC_MSG = 15070;// 当前人数

    public const int MAY_GET = 15064;// 有可领取任务
    public const int TODAY_FREE_COUNT = 15063;// 今日剩余免费次数

    // 合成
    public const int SKILL_INTRO = 15081;
    /// <summary>
    /// SKILL_INTRO through USE step by one from 15081 to 15100 in line order. None of them has a
    /// recorded text, so the name is the only hint to each key's use kept in this class.
    /// </summary>
    public const int SKILL_LEVEL_OVER = 15082;
    public const int NEXT_LEVEL = 15083;
    public const int HERO_UPTO = 15084;
    public const int OVER_UNLOAD = 15085;
    public const int HERO = 15086;
    public const int EQUIP = 15087;
    public const int SKILL = 15088;
    public const int DEMAND_LEVEL = 15089;
    public const int HERO_MOVE_FORWARD = 15090;
    /// <summary>
    /// 15091 is also declared as HERO_STAR_UP under the diamond activity heading, so the two names
    /// are interchangeable wherever only the value matters.
    /// </summary>
    public const int HERO_UP_STAR = 15091;
    public const int HERO_INTRO = 15092;
    public const int RETURN_BTN = 15093;
    public const int FIT_OCCUPATION = 15094;
    public const int ADDTION_PROPERTY = 15095;
    public const int UNLOAD = 15096;
    public const int WORLD_MAP = 15097;
    public const int SELL = 15098;
    public const int AFFIRM_SELL = 15099;
    public const int USE = 15100;

    // 背包
    public const int ALL = 15062;
    /// <summary>
    /// ALL is 15062, apart from the rest of the bag keys. PROP to BAG_POS and the PROMPT_n keys use
    /// 15102 to 15118, but not in name order: PROMPT_4 is 15112 and PROMPT_5 jumps to 15116,
    /// because IS_USE, BUY and BAG_POS take 15113 to 15115.
    /// </summary>
    public const int PROP = 15102;
    public const int SELL_PRIST = 15103;
    public const int SELECT_SELL_COUNT = 15104;
    public const int GET_MONEY = 15105;
    public const int MAX = 15106;
    public const int CURRENT_HAVE = 15107;
    public const int PIECE = 15108;
    public const int IS_USE = 15113;
    public const int BUY = 15114;
    public const int BAG_POS = 15115;
    public const int PROMPT_1 = 15109;
    public const int PROMPT_2 = 15110;
    public const int PROMPT_3 = 15111;
    public const int PROMPT_4 = 15112;
    /// <summary>
    /// Shares 15116 with GLOD_NOT_ENOUGH, declared under the quality heading, so the two cannot be
    /// case labels in the same switch.
    /// </summary>
    public const int PROMPT_5 = 15116;
    public const int PROMPT_6 = 15117;
    public const int PROMPT_7 = 15118;
    /// <summary>
    /// PROMPT_12 and PROMPT_13 are 13467 and 13721, outside the bag range above. PROMPT_8 to
    /// PROMPT_11 are declared in the hero training part, so the PROMPT_n names are spread over two
    /// places with unrelated numbers.
    /// </summary>
    public const int PROMPT_12 = 13467;
    public const int PROMPT_13 = 13721;

    // 模块开启条件
    public const int MODULE_LOCKED = 15284;

    // 酒馆
    public const int Drunkery = 15140; // 招募
    /// <summary>
    /// Drunkery keeps its mixed case. The recruit keys step by one from 15140 to 15147. The two
    /// ten-pull confirmations at 15152 and 15153 skip over 15148 to 15151, which are the soul stone
    /// colour keys under the tip heading.
    /// </summary>
    public const int HERO_CRUIT = 15141; // 英雄抽取
    public const int SOUL_EXTRACT = 15142; //灵魂石抽取
    public const int EXCHANGE = 15143; //兑换
    public const int HIGH_EXTRACT = 15144; // 高级抽取
    public const int NORMAL_EXTRACT = 15145; // 普通抽取
    public const int CONTINUTY_TEN = 15146; // 连续十次
    public const int NORMAL_EXTRACT_FREE_COUNT = 15147;// 普通抽取剩余次数
    /// <summary>
    /// The recorded text has one %s slot, the gold amount, ahead of the ten-pull question.
    /// </summary>
    public const int IS_NORMAL_CONTINUETY_EXTRACT = 15152; // %s金币，是否连续10次
    /// <summary>
    /// This has the same form as the line above, with a diamond amount in its single %s slot. The
    /// two keys are one apart, 15152 and 15153.
    /// </summary>
    public const int IS_HIGH_CONTINUETY_EXTRACT = 15153; // %s钻石，是否连续10次

    //模块开启
    public const int LEVEL_OPEN = 15154;//关卡开启
    /// <summary>
    /// By their recorded texts, TO_LEVEL, LEVEL_CAN_GET and AND hold pieces of a sentence rather
    /// than whole messages. The class stores only the keys and has no rule for the order in which
    /// the pieces are joined.
    /// </summary>
    public const int TO_LEVEL = 15155;// 升至
    public const int LEVEL_CAN_GET = 15156;// 级可领取
    public const int AND = 15157;// 和
    /// <summary>
    /// CURRENT_LEVEL_COUNT_GET, TEAM_LEVEL and GET_MORE_SOUL are 15298, 15296 and 15297, so line
    /// order and value order differ here too.
    /// </summary>
    public const int CURRENT_LEVEL_COUNT_GET = 15298;// 本级可获得
    /// <summary>
    /// The recorded text has one %s slot, for the level to reach.
    /// </summary>
    public const int TEAM_LEVEL = 15296;//升至%s级，可领取奖励
    /// <summary>
    /// The recorded text has one %s slot, for the zone.
    /// </summary>
    public const int GET_MORE_SOUL = 15297;// 战区%s通关,可获得更多的X灵魂石

    // 灵魂抽取
    public const int TEN_MUST_GET = 13614; // 十连必得
    /// <summary>
    /// Shares 13617 with MAX_BUY_N_AMOUNT under the selling heading, so code holding 13617 cannot
    /// tell which of the two names it came from.
    /// </summary>
    public const int DIAMOND_RECRUIT = 13617; // 钻石招募
    /// <summary>
    /// Shares 13235 with MUST_GET_EPIC_HERO, declared under the hero handbook heading.
    /// </summary>
    public const int MUST_GET = 13235;//必得X个史诗招募
    public const int STAR_HERO = 13616;//二星以上英雄
    public const int MIN_PROBABILITY = 13613;//招募最低
    /// <summary>
    /// WILLNEWHEROS and WILL_TEN_NEW_HEROS have six-digit values, 136161 and 136162, while the keys
    /// beside them are the five-digit 13613 to 13617. Each recorded text has one %s slot.
    /// </summary>
    public const int WILLNEWHEROS = 136161;//本轮将会强化%s提升概率，招募到新英雄
    public const int WILL_TEN_NEW_HEROS = 136162;// 2轮后%s将会强化，多次招募，可获得更多灵魂召唤师

    // 提示
    public const int GREEN_SOUL = 15148; // 绿色灵魂石
    /// <summary>
    /// GREEN_SOUL to ORANGE_SOUL hold 15148 to 15151 in colour order. Stepping +1 from GREEN_SOUL
    /// walks through the colours, but only within these four, since 15152 is
    /// IS_NORMAL_CONTINUETY_EXTRACT.
    /// </summary>
    public const int BLUE_SOUL = 15149;  // 蓝色灵魂石
    public const int PURPLE_SOUL = 15150;  // 紫色灵魂石
    public const int ORANGE_SOUL = 15151;  // 橙色灵魂石

    // 新手指引
    public const int OUTPUT = 15123;  //输出
    /// <summary>
    /// OUTPUT to CONGRATULATION_HELP hold 15123 to 15126. OUTPUT is a separate key from
    /// HERO_ROLE_DPS at 15162, even though their recorded texts match.
    /// </summary>
    public const int HERO_SKILL = 15124;  //英雄技能
    public const int HERO_PROPERTY = 15125;  //英雄属性
    public const int CONGRATULATION_HELP = 15126;  //恭喜你，激活了新的功能
    
    // 炼金术士
    public const int ALCHEMY = 15128; //炼金
    public const int ALCHEMY_FRASH_PROMTP = 15129; // 刷新魔石，将消耗%12721s
    public const int ALCHEMY_GET = 15130; //炼金可得%12722s钻石
    public const int TODAY_ALCHEMY_FREE_COUNT = 15131; // 今日剩余免费炼金次数
    public const int ALCHEMY_SUCCESS = 15132; // 恭喜炼金成功！
    public const int ALCHEMY_PAY = 15133; //支付
    public const int RECHARGE = 15134; // 充值
    /// <summary>
    /// CANCLE is the spelling that code must reference. Renaming a public const breaks every use of
    /// it at compile time, while changing its value does not.
    /// </summary>
    public const int CANCLE = 15135; // 取消
    public const int ALCHEMY_NEED_PAY = 15136; //  魔石已经点铁成金，请支付%12723s钻石领取。
    public const int NOT_PROMPT = 15137; // 不再提示
    public const int YOU_IS = 15138; // 您是
    public const int NOT_ENOUGH = 15139; // 钻石不足，
    public const int TODAY_USED = 15317; // 今日可用
    /// <summary>
    /// The recorded text has two %s slots: the first for the diamond amount, the second for what it
    /// is exchanged into.
    /// </summary>
    public const int DIAMOND_EXCHARGE_GOIN = 15318;// 用%s钻石兑换%s？

    /// <summary>
    /// The class keys WARRIOR to WARLOCK step by one from 15163 to 15171. They come right after the
    /// role keys HERO_ROLE_TANK, HERO_ROLE_HEAL and HERO_ROLE_DPS at 15160 to 15162. HERO_ROLE_SPT,
    /// at 151221, lies outside both runs.
    /// </summary>
    public const int WARRIOR = 15163; // 战士
    public const int PRIEST = 15164; // 祭祀
    public const int HUNTER = 15165; // 猎人
    public const int ROGUE = 15166; // 刺客
    public const int DRUID = 15167; // 德鲁伊
    public const int SHAMAN = 15168; // 萨满
    public const int PALADIN = 15169; // 圣骑士
    public const int MAGE = 15170; // 魔法师
    public const int WARLOCK = 15171; // 术士

    // 英雄培养
    public const int TRAIN = 15172; // 培养
    /// <summary>
    /// TRAIN to DEGREE_TOP_STAGE_PROMPT step by one from 15172 to 15191. THIS_STEP and THIS_STAGE
    /// are separate keys with matching texts, 15175 and 15184, and so are NEXT_STEP and NEXT_STAGE,
    /// 15176 and 15185. DEGREE_ELEVATION's 15173 is reused by DEGREE among the hero detail keys.
    /// </summary>
    public const int DEGREE_ELEVATION = 15173; // 进阶
    /// <summary>
    /// 15174 is shared by three names: this one, NO_KILLER under the world boss heading, and
    /// PLAYER_LEVEL_REWAED_TIPS under the quality heading. No two of the three can sit together as
    /// case labels.
    /// </summary>
    public const int INHERIT = 15174; // 传承
    public const int THIS_STEP = 15175; // 该阶段
    public const int NEXT_STEP = 15176; // 下一阶段
    public const int TOP_STEP = 15177; // 顶级
    /// <summary>
    /// The recorded text has one %s slot, for the experience still needed.
    /// </summary>
    public const int TRAIN_EXPERIENCE_VALUE = 15178; // 目前再获得%s经验值即可成功提升  
    public const int A_KEY_TRAIN = 15179; // 一键培养
    public const int TRAIN_EXPLICATION = 15180; // 通过教导和训导英雄来提升英雄等级和技能等级，使英雄更加强大。
    public const int THIS_TRAIN_CONSUME = 15181; // 该阶段消耗
    public const int TRAIN_TOP_LEVEL_PROMPT = 15182; // 您的英雄已经达到培养上限，需要通过进阶突破英雄的培养等级上限。
    public const int ALREADY_HAVE = 15183; // 已拥有
    public const int THIS_STAGE = 15184; // 该阶段
    public const int NEXT_STAGE = 15185; // 下一阶段
    public const int TOP_STAGE = 15186; // 顶阶段
    /// <summary>
    /// The recorded text has one %s slot, for the blessing value still needed.
    /// </summary>
    public const int WISH_VALUE = 15187; // 目前再获得%s祭祀的祝福值即可成功进阶
    public const int A_KEY_DEGREE = 15188; // 一键进阶
    public const int DEGREE_EXPLICATION = 15189; // 通过祭祀祝福，可进阶成为更加强大的职业英雄。
    public const int THIS_DEGREE_CONSUME = 15190; // 该阶段消耗
    public const int DEGREE_TOP_STAGE_PROMPT = 15191; // 您的英雄已经达到进阶上限，需要通过传承，使英雄获得更强大的天赋和能力。

    /// <summary>
    /// The recorded text has one %s slot, for the stars to add. DEGREE_PROMPT_1 and DEGREE_PROMPT_2
    /// are 15428 and 15429, next to TRAIN_PROMPT at 15427 and far from the 15172 to 15191 training
    /// run.
    /// </summary>
    public const int DEGREE_PROMPT_1 = 15428;//当前英雄进阶需要提升%s星
    public const int DEGREE_PROMPT_2 = 15429;//当前英雄已经达到进阶需要的最高星级，请提升英雄星级
    /// <summary>
    /// Shares 15197 with THIS_INHERIT_CONSUME a few lines down. The other star prompts are spread
    /// out, with STAR_TOP_PROMPT at 15469 and STAR_TPS_1 at 152050.
    /// </summary>
    public const int STAR_PROMPT3 = 15197;//点击后激活该星级天赋
    public const int STAR_TOP_PROMPT = 15469;//当前英雄达到五星，可提升自己的星级

    /// <summary>
    /// INHERIT_HERO to IS_AFFIRM_INHERIT step by one from 15192 to 15199. Two of these values also
    /// have second names elsewhere: 15197 is STAR_PROMPT3 and 15199 is PLAYER_LEVEL_REWAED_ITEM2.
    /// </summary>
    public const int INHERIT_HERO = 15192; // 继承英雄
    public const int BE_INHERIT_HERO = 15193; // 被继承英雄
    public const int GRADE = 15194; // 等级
    public const int INHERIT_EXPLICATION = 15195; // 继承后 将会继承英雄之前的全部经验值 （技能等级等级）
    public const int LOWEST_LEVEL = 15196; // 继承后被继承的英雄等级降至1级
    /// <summary>
    /// Has the same value, 15197, as STAR_PROMPT3 above.
    /// </summary>
    public const int THIS_INHERIT_CONSUME = 15197; // 该阶段消耗
    public const int HERO_SELECT = 15198; // 点击选择英雄
    /// <summary>
    /// 15199 is also PLAYER_LEVEL_REWAED_ITEM2, under the quality heading.
    /// </summary>
    public const int IS_AFFIRM_INHERIT = 15199; // 确认要继承英雄
    
    public const int TRAIN_PROMPT = 15427; //提升英雄等级，尽全力发挥英雄能力！
    /// <summary>
    /// PROMPT_8 to PROMPT_11 take 15200 to 15203. Three of them reappear under the hero handbook
    /// heading with the name order reversed: PROMPT_8 and HERO_DEGREE_PROMPT5 are both 15200,
    /// PROMPT_10 and HERO_DEGREE_PROMPT4 are both 15202, and PROMPT_11 and HERO_DEGREE_PROMPT3 are
    /// both 15203. PROMPT_9, at 15201, has no second name.
    /// </summary>
    public const int PROMPT_8 = 15200; // 您的英雄已经达到进阶上限，需要通过传承，使英雄获得更强大的天赋和能力
    public const int PROMPT_9 = 15201; // 您的英雄已经达到传承上限，无法再继续传承
    public const int PROMPT_10 = 15202; // 选择继承英雄能够继承英雄的大量经验值及技能等级。
    public const int PROMPT_11 = 15203; // 选择被继承英雄能够被继承的大量经验值及技能等级。
    /// <summary>
    /// The four tips are TRAIN_TPS_1 at 15204, DEGREE_TPS_1 at 15205, STAR_TPS_1 at 152050 and
    /// INHERIT_TPS_1 at 15209, so no tip can be reached from another by a fixed step.
    /// </summary>
    public const int TRAIN_TPS_1 = 15204; // 提高英雄培养等级，尽全力发挥英雄能力
    public const int DEGREE_TPS_1 = 15205; // 继续培养英雄达到进阶提升要求，通过进阶变成更强大的职业英雄
    public const int STAR_TPS_1 = 152050;//通过招募或其它方式获得该英雄碎片，可升星
    public const int INHERIT_TPS_1 = 15209; // 通过传承将一个英雄的全部经验值及技能等级转移到另一
   
    public const int ENERGY_CONSUME = 15214; // 消耗活力
    public const int TODAY_DARE_COUNT = 15215; // 今日剩余挑战次数
    public const int DUPLICATE_REWARD = 15216; // 挑战该层将获得以下随机奖励:
    public const int SUCCESS_FLOP = 15217; // 翻牌成功
    public const int CONSUME = 15218; // 消耗
    /// <summary>
    /// The recorded text has one %d slot, for the resets left on this floor.
    /// </summary>
    public const int DUPLICATE_RESET_COUNT = 15219; // 该层剩余%d次重置机会
    /// <summary>
    /// The recorded text has one %d slot, for the zone resets left today.
    /// </summary>
    public const int TODAY_RESET_LEVEL = 15220; // 今日剩余%d次战区重置次数
    public const int TIMES_COUNT = 15221; // 次数
    public const int RESET_PROMPT = 15222; // 提示：重置将会重新刷新本章，并且所有英雄会完全恢复。
    /// <summary>
    /// 15223 is also READ_PRIVILEGE, under the recharge heading.
    /// </summary>
    public const int LOOKUP_PRIVILEGE = 15223; //查看该VIP特权
    public const int UNLOCK_10_LEVEL = 15280; // 将会解锁10级魔灵窟
    /// <summary>
    /// The recorded text has one %s slot, for the share of hourly output that receives the bonus.
    /// </summary>
    public const int CUR_PRODUCT_ADDITION = 15224;//魔灵窟达到当前等级后，每小时产量的%s将会受到加成。
    /// <summary>
    /// Shares 15225 with MOP_UP_FIGHT_PROMPT2, under the quality heading.
    /// </summary>
    public const int CUR_PRODUCT_SPEED = 15225;//魔灵窟达到当前等级后，产能速度为:
    /// <summary>
    /// By its recorded text this begins with a comma, so it follows another string. It has one %s
    /// slot, for the cost. IS_SPEED_UP at 15290 carries the same question as a full sentence.
    /// </summary>
    public const int IS_EXPEND = 15226;//，是否消耗%s加速20小时
    public const int MAX_VOLUME = 15227;//最大容量
    public const int MINE_GAIN_LARGE_AS_LEVEL = 15228;//魔灵窟等级越大，每小时获得资源越多
    /// <summary>
    /// Shares 15229 with BUY_SPECIFIC_COUNT_FIGHT_COUNT, under the recharge activity heading.
    /// </summary>
    public const int PRODUCT_RANGE = 15229;//产量

    /// <summary>
    /// 15233 lies between SECOND at 15232 and DAY at 15234. It falls inside the span of the time
    /// unit keys, though it is not one of them.
    /// </summary>
    public const int SPEED_UP = 15233; // 加速
    public const int SPEED_UP_LEFT_TIME = 15235;//该矿点尚未开启，剩余解锁时间
    public const int MINE_LOCKED_OR_SPEEDING = 15236;//该矿点尚未开启或未加速
    public const int MINE_PRODUCT_NOT_ENOUGH = 15237;//矿点产量不足%12725s，请升级玩家等级
    /// <summary>
    /// Shares 15238 with FUNC_BUY_PROMPT10, under the feature purchase heading.
    /// </summary>
    public const int MINE_LOCKED = 15238;//等级不足，未开启
    public const int UNLOCK_MINE_NEED_CONDITION = 15239;//解锁技能点需要满足
    /// <summary>
    /// By their recorded texts, UNLOCK_CONDITION opens a parenthesis and UNLOCK_REQUEST closes it,
    /// so the two are used on either side of a VIP level.
    /// </summary>
    public const int UNLOCK_CONDITION = 15241;//(解锁条件：VIP
    public const int UNLOCK_REQUEST = 15242;//方可加速)
    public const int IS_OPEN_MINE = 15243;//是否消耗12726s将该等级魔灵窟强制开启?
    /// <summary>
    /// VIP's value, 15240, falls between UNLOCK_MINE_NEED_CONDITION at 15239 and UNLOCK_CONDITION
    /// at 15241, though it is declared after them. Together the mine unlock keys fill 15239 to
    /// 15243 with no gap.
    /// </summary>
    public const int VIP = 15240;//VIP
    /// <summary>
    /// MINNING_EXP to NEED_VIP_LEVEL fall by one from 15292 to 15289. CURRENT_MINE_LEVEL and
    /// NEXT_MINE_LEVEL then take 15287 and 15288. GOLD and DIAMOND, at 15293 and 15294, sit just
    /// above this run.
    /// </summary>
    public const int MINNING_EXP = 15292;//灵魂体晶矿
    public const int EXPEND = 15291;//消耗
    /// <summary>
    /// The recorded text has one %s slot, for the cost of a twenty-hour speed-up.
    /// </summary>
    public const int IS_SPEED_UP = 15290;//是否消耗%s加速20小时
    public const int NEED_VIP_LEVEL = 15289;//开启该加速功能需要vip1级
    /// <summary>
    /// The recorded text has one %s slot, for the cave level. NEXT_MINE_LEVEL below has the same
    /// form under its own key, 15288.
    /// </summary>
    public const int CURRENT_MINE_LEVEL = 15287;//当前等级%s级魔灵窟灵魂体产量：
    public const int NEXT_MINE_LEVEL = 15288;//当前等级%s级魔灵窟 灵魂体产量：

    // 锻造
    public const int CAN_NOT_CLEAR_SNATCH_CD_TIP = 137207; //冷却时间未达到，不能清除掠夺cd
    /// <summary>
    /// The compose failure tip, 137210, is declared before its title, which has the lower value
    /// 137209. The two values just below, 137207 and 137208, are the snatch cooldown messages, and
    /// the second of them is declared among the snatch keys.
    /// </summary>
    public const int ACC_COMPOSE_FAILED_TIP = 137210; //武器未能合成成功 如果您要进行一键合成，请先卖出部分饰品或扩充饰品背包。
    public const int ACC_COMPOSE_FAILED_TITLE = 137209; //合成失败
    /// <summary>
    /// Shares 15252 with FUNC_BUY_PROMPT2, under the feature purchase heading. FUNC_BUY_PROMPT1, at
    /// 15251, is the value just below it.
    /// </summary>
    public const int FORGE = 15252;//锻造
    /// <summary>
    /// FORGE to DIAMOND_REFINE step by one from 15252 to 15268. Other keys carry the same
    /// strengthen text, EQUIP_INTENSIFY at 18003 and EQUIP_INTO at 13524, and each of them is a
    /// separate value.
    /// </summary>
    public const int STRENGTHEN = 15253;//强化
    public const int REFINE = 15254;//精炼
    public const int AUTO_STRENGTHEN = 15255;//自动强化
    public const int GIVE_UP = 15256;//放弃
    public const int REPLACE = 15257;//替换
    public const int EQUIP_MARKING = 15258;//装备评分
    public const int CURRENT_PROPERTY = 15259;//当前属性
    public const int STRENGTHEN_CRIT = 15260;//强化暴击
    public const int EACH_STRENGTHEN_ADDITION = 15261;//每次强化增加
    public const int STRENGTHEN_PREVIEW = 15262;//强化预览
    public const int CURRENT_STRENGTHEN_LIMIT = 15263;//本次强化上线
    public const int RETURN_CONSUME = 15264;//返还消耗
    public const int CURRENT_STRENGTHEN_CONSUME = 15265;//本次强化消耗
    public const int COMMON_REFINE = 15266;//普通精炼
    public const int FINE_REFINE = 15267;//精品精炼
    public const int DIAMOND_REFINE = 15268;//钻石精炼
    public const int EQUIP_REFINE_COST = 152681;//精炼113599/113599品质的饰品需要消耗[/color]

    public const int GIVE_UP_REFINE_PROMPT = 15269;//放弃精炼，消耗将全部返还，1秒之内没有精炼完成也将结束精炼
    /// <summary>
    /// STRENGTHEN_PROMPT_1 and REFINE_PROMPT_1 are 15301 and 15303. The 15302 between them is
    /// TEAM_FIGHT_PROMPT_1.
    /// </summary>
    public const int STRENGTHEN_PROMPT_1 = 15301; // 强化星级需达到2阶才可以进行强化分解
    public const int REFINE_PROMPT_1 = 15303; // 精炼星级需达到2阶才可以进行精炼分解
    public const int REFINE_PROMPT_2 = 15325; // 该品质的饰品无法精炼就可以强化分解
    /// <summary>
    /// FINAL_DEMAGE_ADD and FINAL_DEFENSE_ADD resume the forging run at 15270 and 15271. They come
    /// after the give-up prompt at 15269 and the three prompts at 15301, 15303 and 15325.
    /// </summary>
    public const int FINAL_DEMAGE_ADD = 15270; // 最终增伤
    public const int FINAL_DEFENSE_ADD = 15271; // 最终减伤

    //专业技能
    public const int PROFESSIONAL_SKILL = 15285;//专业技能
    public const int PROFESSIONAL_DETAIL = 15286; //详情

    // 设置
    public const int TYPE = 15272;//类型
    /// <summary>
    /// TYPE to SEND step by one from 15272 to 15278. The settings messages below continue at 15279,
    /// 15281, 15283 and 15299. The 15280 among them is UNLOCK_10_LEVEL.
    /// </summary>
    public const int CONSULT = 15273;//咨询
    public const int BUG = 15274;//BUG
    public const int COMPLAIN = 15275;//投诉
    public const int SUGGEST = 15276;//建议
    public const int CONTENT = 15277;//内容
    public const int SEND = 15278;//发送
 
    public const int PROMPTMESSAGE = 15281;//feedback设置的主题
    public const int THANKING_INFORMATION = 15279;//亲，服务器暂时无法接受您的信息，请稍后再试。
    public const int SERVER_THANKING_INFORMATION2 = 15283;//客户端获取终端类型和设备类型失败,请检查客户端设置!
    public const int PROMPT_PLAYER_INPUT = 15299;//请输入反馈模块!

    // 战斗翻牌
    public const int FIGHT_FLOP = 15311; // 挑战该战区Boss将获得以下随机奖励：
    public const int EASY = 15312; // 简单
    public const int HARD = 15313; // 困难

    // 复活
    public const int REVIVE_PROMPT_1 = 15307;//复活当次将不消耗重置次数， 如果等级成功通关，当前重置次数将恢复满贯
    /// <summary>
    /// REVIVE is 15326, while REVIVE_PROMPT_1 and ENERGY_PURCHASE_SUCCESS are 15307 and 15305, so
    /// the revive keys are not one range. POINT_ENERGY and TODAY_ALREADY_BUY follow at 15327 and
    /// 15328.
    /// </summary>
    public const int REVIVE = 15326;//复活
    /// <summary>
    /// The recorded text has one %s slot, for the energy amount to buy.
    /// </summary>
    public const int POINT_ENERGY = 15327;//点击可购买%s活力
    /// <summary>
    /// The recorded text has one %s slot, for today's purchase count.
    /// </summary>
    public const int TODAY_ALREADY_BUY = 15328;//今日已经购买%s次
    public const int UP_VIT_TO_BUY_ENERGY = 15329;//提升vip-lv至X级可一次性补充100活力
    public const int ENERGY_PURCHASE_SUCCESS = 15305;//活力补充成功，下次复活或取消都不会回退

    //招募
    public const int CHIP = 15330;//碎片 
    /// <summary>
    /// CHIP to SMITHY step by one from 15330 to 15335. SMITHY and FORGE carry the same forge text
    /// but are separate keys, 15335 and 15252.
    /// </summary>
    public const int NEEDED_LEVEL = 15331;//需求等级
    public const int ITEM_DESCRIBTION = 15332;//xx 描述
    public const int CONFIRM = 15333;//确  定 
    /// <summary>
    /// Shares 15334 with POSY_COMPOSE, under the inscription heading.
    /// </summary>
    public const int COMPOSE = 15334;//合  成 
    public const int SMITHY = 15335;//锻造

	// 熔炉分解
	public const int SMELT = 15336;// 熔炉
	/// <summary>
	/// SMELT and DECOMPOSE are 15336 and 15337, while the three intro parts below go back to 15314
	/// to 15316, just after EASY and HARD at 15312 and 15313.
	/// </summary>
	public const int DECOMPOSE = 15337;// 分解
	/// <summary>
	/// The values 15314 to 15316 are declared twice. These three SMELT_INTRO_PART names and
	/// SMITHY_TIP_DECOMPOSE_PART1 to PART3, under the smelting tip heading, hold the same values in
	/// the same order.
	/// </summary>
	public const int SMELT_INTRO_PART1 = 15314;// 挑选需要分解的英雄卡牌
	public const int SMELT_INTRO_PART2 = 15315;// 点击进入熔炉界面
	public const int SMELT_INTRO_PART3 = 15316;// 获得紫德英雄将自动用于分解产出灵魂石或饰品碎片

	// 酒馆试炼
	public const int HERO_TRIAL = 15338;// 试炼协助
	public const int TODAY_REST = 15339;// 今日剩余 
	public const int BATTLE_PROBABILITY_DROP = 15340;// 战斗胜利概率掉落。
	/// <summary>
	/// NEED_UNLOCK_FRONT_TRIAL_MISSION is 15441 and has no recorded text here. CONTINUE below
	/// returns to 15341, one above BATTLE_PROBABILITY_DROP.
	/// </summary>
	public const int NEED_UNLOCK_FRONT_TRIAL_MISSION = 15441;
	public const int CONTINUE = 15341;//继续前行

    // 玩家升级
    public const int HERO_EXPRIENCE = 15358; // 升级英雄获得%6的额外经验值
    public const int TEAM_EXPRIENCE = 15359; // 升级获得有所提升%6%
    public const int DIAMOND_NOT_ENOUTH_EXCHARGE = 15360; // 钻石不足， 可通过充值快速获得钻石
    public const int GET = 15361; // 领取

    // 玩家等级改变
    public const int TEAM_LEVEL_UP = 15346; // 玩家等级提升
    /// <summary>
    /// TEAM_LEVEL_UP to GO_AND_CHECK step by one from 15346 to 15357 in line order. This run comes
    /// just before the player upgrade keys at 15358 to 15361, which are declared above them.
    /// </summary>
    public const int YOUR_TEAM_LEVEL_UP_TO = 15347; // 您的玩家等级已经提升至
    public const int HERO_LEVEL_LIMIT = 15348; // 英雄等级上限
    public const int EQUIP_LEVEL_LIMIT = 15349; // 装备等级上限
    public const int CURRENT_LEVEL_UNLOCKS_MODULE = 15350; // 当前玩家等级解锁以下模块
    public const int NEW_COMPANION_JOIN = 15351; // 新队友加入
    public const int COMPANION = 15352; // 队友
    public const int JOIN_YOUR_TEAM = 15353; // 加入您的队伍
    public const int NEW_MODULE_OPEN = 15354; // 新模块开启
    public const int CONGRATUKATION_YOU_OPEN = 15355; // 恭喜您，玩家等级达到
    public const int SYSTEM = 15356; // 系统
    public const int GO_AND_CHECK = 15357; // 可前往该模块查看

    // 英雄职业 
    public const int HERO_ROLE_TANK = 15160; // 坦克
    /// <summary>
    /// HERO_ROLE_HEAL's 15161 is reused by HEAL among the hero detail keys. The three role keys for
    /// tank, heal and damage are 15160 to 15162, directly before WARRIOR at 15163.
    /// </summary>
    public const int HERO_ROLE_HEAL = 15161; // 治疗
    public const int HERO_ROLE_DPS = 15162; // 输出
    /// <summary>
    /// The support role is 151221, a six-digit value, so it does not continue the 15160 to 15162
    /// run. A loop over the roles that adds 1 to 15160 never reaches it.
    /// </summary>
    public const int HERO_ROLE_SPT = 151221; // 辅助

    //自动扫荡
    public const int NUMTH = 15395;//第%1s层
    /// <summary>
    /// NUMTH to RESET_FIGHT_COUNT step by one from 15395 to 15405. NUMTH's %1s slot takes the floor
    /// number.
    /// </summary>
    public const int MOP_UP_END = 15396;//扫荡结束
    public const int ABLE_CLEAR_CURRENT = 15397;//本战区尚未通过，当前可扫荡战区为
    public const int MOP_UP_PROMPT = 15398;//自动扫荡中，扫荡结束会为停止扫荡，不会退回消耗，如果扫荡结束请重置。
    public const int SELL_P = 15399;//自动扫荡中不能操作此界面主功能
    public const int ENERGY_NOT_ENOUGH = 15400;//活力不足无法进行扫荡
    /// <summary>
    /// By their recorded texts, ABLE_REVERT_ENERGY begins with a comma and WITHOUT is a single
    /// particle. These are pieces placed after other strings, not complete messages.
    /// </summary>
    public const int ABLE_REVERT_ENERGY = 15401;//，可恢复活力
    public const int WITHOUT = 15402;//了
    public const int GO_BUY = 15403;//点击前往购买
    public const int FIGHT_COUNT_NOT_ENOUGH = 15404;//战区挑战次数不足，购买挑战次数可通过VIP获得特权
    public const int RESET_FIGHT_COUNT = 15405;//本章重置次数已达上线，购买重置次数可通过VIP获得特权

    // 贩卖
    public const int STORE = 15408; // 商店
    /// <summary>
    /// BUY_PROP to CHECK step by one from 15409 to 15418, after STORE at 15408.
    /// CAN_NOT_BUY_AND_INCREASE_VIP_LEV drops to 15391 and has one %d slot, for the VIP level.
    /// </summary>
    public const int BUY_PROP = 15409; // 购买道具
    public const int TOTAL_PRICE = 15410; // 总价
    /// <summary>
    /// The recorded text has one %s slot, for the diamond increase per purchase.
    /// </summary>
    public const int DIAMOND_ADD_BY_BUY_COUNT = 15411; // 每买一次，钻石+%s
    public const int BUY_PACKAGE = 15412; // 购买礼包
    public const int PACKAGE_NEED_COST = 15413; // 合计总价
    public const int ORIGIN_PRICE = 15414; // 原价
    public const int CURRENT_PRICE = 15415; // 现价
    public const int TODAY_CAN_BUY = 15416; // 今日可购买
    public const int PACKAGE_DETAIL = 15417; // 礼包详情
    public const int CHECK = 15418; // 查看
    public const int CAN_NOT_BUY_AND_INCREASE_VIP_LEV = 15391; // VIP等级提升至%d后才可再次购买

    /// <summary>
    /// CAN_NOT_BUY is 15437, while MAX_BUY_N_AMOUNT and BAG_CAPCITY_ARRIVE_LIMIT drop to 13617 and
    /// 13618.
    /// </summary>
    public const int CAN_NOT_BUY = 15437;//提升vip等级获取购买次数
    /// <summary>
    /// Shares 13617 with DIAMOND_RECRUIT, under the soul recruit heading.
    /// </summary>
    public const int MAX_BUY_N_AMOUNT = 13617;//至多可购买%n次
    public const int BAG_CAPCITY_ARRIVE_LIMIT = 13618;//背包容量已达上限。

    // 魔幻商店
    public const int FREE_REFRESH_LIMIT = 13201; // 今日可免费刷新次数已用完，目前可消耗%s钻石进行刷新？
    /// <summary>
    /// FREE_REFRESH_LIMIT above and NEED_COST_DIAMOND here each have one %s slot, for a diamond
    /// cost. The shop keys run from 13201 to 13203 and then from 13208 to 13218.
    /// </summary>
    public const int NEED_COST_DIAMOND = 13202; // 需消耗%s个钻石
    public const int HAVE_REFRESH_CARD = 13203; // 已拥有：
    public const int UNIT_GE = 13208; // 个
    public const int REST_TIME_TO_GET_FREE_REFRESH = 13209; // 本次刷新距离下次免费刷新的剩余时间为：
    /// <summary>
    /// The recorded text has one %d slot, for the soul stone count.
    /// </summary>
    public const int SOUL_JADE_NOT_ENOUGH = 13210; // 灵魂石剩余不足%d个？
    public const int SELL_OUT = 13211; // 已售罄
    public const int MYSTERIOUS_BUSINESS_MAN = 13212; // 神秘商人
    public const int USE_REFRESH_CARD_OR = 13213; // 道具不足，使用刷新券
    /// <summary>
    /// The recorded text has one %d slot, for the diamond price. It pairs with USE_REFRESH_CARD_OR
    /// on the line above, whose text leads into this one.
    /// </summary>
    public const int DIAMOND_CAN_REFRESH = 13214; // 或%d钻石可免费刷新
    public const int REFRESH_SUCCESS = 13215; // 刷新成功！
    public const int DIAMOND_REFRESH_HAVE_USED_UP = 13216; // 钻石刷新次数已用完，请明日再来
    public const int CURRENT_FREE_REFRESH_COUNT = 13217; // 今日剩余刷新：
    public const int BAG_FILLED_CAN_NOT_BUY = 13218; // 背包已满
    /// <summary>
    /// The three rule parts and the two tab labels use six-digit values, 132601 to 132605, while
    /// the surrounding shop keys have five digits.
    /// </summary>
    public const int MYS_STORE_RULE_PART1 = 132601; // 1.购买成功的道具可在道具背包中查看。
    public const int MYS_STORE_RULE_PART2 = 132602; // 2.神秘商店会在特定时间连续免费刷新，也可通过消耗魔域刷新符或钻石进行刷新。
    public const int MYS_STORE_RULE_PART3 = 132603; // 3.已购买物品不会对刷新造成影响。
    public const int MYS_STORE_JADE_HERO = 132604; // 灵魂石
    public const int MYS_STORE_JADE_EQUIP = 132605; // 装备碎片
    /// <summary>
    /// 1000120 has seven digits, the only such value under the magic shop heading.
    /// </summary>
    public const int MYS_STORE_EQUIP_SHOW = 1000120; // 每天免费刷新次数：
    public const int COLLECT = 13220; // 去收集
    public const int CHIPS_CAN_COMPOSE_EQUIP = 13221; // 饰品碎片通过合并，可获得饰品。
    public const int COMPOSE_NEED_CHIPS = 13222; // 本次合成需%2碎片n个。

    /// <summary>
    /// The two hero chip prompts are 13226 and 13227. The equipment counterpart,
    /// EQUIP_COMPOSE_PROMPT1, is 13223 under the next heading.
    /// </summary>
    public const int HERO_CHIPS_COMPOSE_PROMPT1 = 13226;// X英雄所需碎片已经收集完毕，是否前往酒馆合成
    public const int HERO_CHIPS_COMPOSE_PROMPT2 = 13227;// 碎片不足，可前往神秘商店直接购买，神秘商店碎片概率刷新，碎片不足时，可使用刷新券刷新商店。

    // 英雄图鉴
    public const int EQUIP_COMPOSE_SUCCESS = 13219;// 合成成功！该装备自动替换到当前阵容。
    public const int EQUIP_COMPOSE_PROMPT1 = 13223;// 合成本次品阶饰品所需碎片已收集完毕，是否前往酒馆合成。
    /// <summary>
    /// HERO_DEGREE_PROMPT2 is 13225. The other HERO_DEGREE_PROMPTn keys either reuse the values of
    /// PROMPT_8, PROMPT_10 and PROMPT_11 or stand apart at 13468 and 135803, so the number in the
    /// suffix says nothing about the value.
    /// </summary>
    public const int HERO_DEGREE_PROMPT2 = 13225;// 需按升序进行升级。
    public const int RECRUIT_HERO_PROMPT1 = 13205;// 礼遇之券可用于钻石招募和活动性招募，不可用于普通招募和传统招募。
    /// <summary>
    /// Has the same value, 15203, as PROMPT_11.
    /// </summary>
    public const int HERO_DEGREE_PROMPT3 = 15203; // 选择继承英雄能继承被继承英雄大量经验及技能等级。
    /// <summary>
    /// Has the same value, 15202, as PROMPT_10.
    /// </summary>
    public const int HERO_DEGREE_PROMPT4 = 15202; // 选择被继承英雄能被继承英雄大量经验及技能。
    /// <summary>
    /// Has the same value, 15200, as PROMPT_8.
    /// </summary>
    public const int HERO_DEGREE_PROMPT5 = 15200; // 您的英雄已经达到进阶上限，需要通过继承，使英雄获得更强大的天赋和能力。
    public const int HERO_DEGREE_PROMPT6 = 13468; // 您的英雄已经达到继承上限，无法再继承。
    /// <summary>
    /// HERO_STAR_PROMPT1, HERO_DEGREE_PROMPT7 and HERO_STAR_PROMPT2 use 135802 to 135804 in line
    /// order, continuing from LEVEL_UP_FIVE's 135801.
    /// </summary>
    public const int HERO_STAR_PROMPT1 = 135802; // 您的英雄已经达到星级上限，需要通过继承，使英雄获得更强大的天赋和能力。
    public const int HERO_DEGREE_PROMPT7 = 135803; // 继续提升英雄等级，强力任何挑战
    public const int HERO_STAR_PROMPT2 = 135804; // 请目前的等级提升英雄等级后再升星
    /// <summary>
    /// HERO_HANDBOOK to BUY_AGAIN step by one from 13229 to 13234. By their texts, CONTINUE_BUY and
    /// BUY_AGAIN hold the two halves of one sentence, with a count placed between them.
    /// </summary>
    public const int HERO_HANDBOOK = 13229; // 英雄图鉴
    public const int CLOSE = 13230; // 关闭
    public const int LOOKUP_HERO = 13231; // 查看英雄
    public const int CONTINUE_BUY = 13232; // 该礼包每次最多购买
    public const int CURRENT_HAVED = 13233; // 已拥有
    public const int BUY_AGAIN = 13234; // 次，再次购买消耗
    /// <summary>
    /// Has the same value, 13235, as MUST_GET under the soul recruit heading.
    /// </summary>
    public const int MUST_GET_EPIC_HERO = 13235;//必得X个史诗招募
    public const int UNLOCK_TALENT = 13236;//解锁天赋
    /// <summary>
    /// NOTHING is 15377, set among 132xx keys. The 13237 between UNLOCK_TALENT and SIGN_REWARD is
    /// PLAYER_LEVEL_REWAED_ITEM1, declared under the quality heading.
    /// </summary>
    public const int NOTHING = 15377;//暂无
    public const int SIGN_REWARD = 13238;//签到奖励
    public const int SIGN = 13239;//签到
    public const int GRADE_GIFT_BAG = 13240;//累计充值礼包
    /// <summary>
    /// 13241 is also NEW_SERVER_REWARD_TITLE. OPEN_SERVICE on the next line is 13242 and has no
    /// recorded text.
    /// </summary>
    public const int OPEN_SERVICE_GIFT_BAG = 13241;//新服豪礼
    public const int OPEN_SERVICE = 13242;


    /// <summary>
    /// 13243 is also NEW_SERVER_REWARD_TIPS.
    /// </summary>
    public const int LOGIN_TO = 13243;//登录游戏
    /// <summary>
    /// 13244 is also NEW_SERVER_REWARD_ITEM1. NEW_SERVER_REWARD_ITEM2 is 132440.
    /// </summary>
    public const int SEND_EPIC_EQUIP = 13244;//累计登录赠送史诗装备

    public const int MOP_UP_COOL = 13245; // 扫荡cd中，请扫荡后重试
    /// <summary>
    /// Has the same value, 15007, as PASS_NORMAL_LEVEL. The recorded text has one %d slot, for the
    /// chapter.
    /// </summary>
    public const int BIG_LEVEL_UNLOCK_PROMPT1 = 15007;//通过第%d章，解锁下一章
    /// <summary>
    /// The recorded text has one %d slot, for the most challenges the current energy allows. 15607
    /// and CHANLLEGE_TIMES_NOT_ENOUGH's 15608 are adjacent values, though they are declared far
    /// apart.
    /// </summary>
    public const int BIG_LEVEL_UNLOCK_PROMPT2 = 15607;//活力不足，当前最多可挑战%d次
    /// <summary>
    /// The recorded text has one %s slot, for the time left before the next offer.
    /// </summary>
    public const int NEXT_BUY = 13615; // 下一个超值特惠于%s后出现

    // 熔炉分解提示
    public const int SMITHY_TIP_DECOMPOSE_PART1 = 15314; // 挑选需要分解的英雄卡牌
    /// <summary>
    /// Has the same value, 15315, as SMELT_INTRO_PART2.
    /// </summary>
    public const int SMITHY_TIP_DECOMPOSE_PART2 = 15315; // 点击进入熔炉功能界面
    /// <summary>
    /// Has the same value, 15316, as SMELT_INTRO_PART3.
    /// </summary>
    public const int SMITHY_TIP_DECOMPOSE_PART3 = 15316; // 获得英雄灵魂石根据稀有度、星级及碎片数量有所增加
    /// <summary>
    /// The tips from SMITHY_TIP_DECOMPOSE_PART4 to SMITHY_TIP_RELIVE_PART5 are 13248, 13249, 13263,
    /// 13257, 13258, 13259 and 13266. The PART suffixes do not follow the values, so each tip is
    /// reached only through its own name.
    /// </summary>
    public const int SMITHY_TIP_DECOMPOSE_PART4 = 13248; // ：装备重置将返还全部消耗:
    public const int SMITHY_TIP_DECOMPOSE_PART5 = 13249; // : 饰品重置将返还全部消耗:
    public const int SMITHY_TIP_RELIVE_PART1 = 13263; // ：装备重置将返还全部消耗:
    public const int SMITHY_TIP_RELIVE_PART2 = 13257; // : 装备重置仅可对一个饰品生效:
    public const int SMITHY_TIP_RELIVE_PART3 = 13258; // ：重置将返还全部消耗:
    public const int SMITHY_TIP_RELIVE_PART4 = 13259; // 饰品重置仅可对一个饰品生效
    public const int SMITHY_TIP_RELIVE_PART5 = 13266; // ：饰品重置将返还全部消耗:
    public const int NO_SELECTION_IN_DECOMPOSE = 13250; // 请选择分解对象
    public const int NO_SUITABLE_HERO = 13251; // 目前阵容已无英雄可进行分解
    public const int NO_SUITABLE_EQUIP = 13252; // 无适合的装备
    /// <summary>
    /// NO_SUITABLE_ACC is 13620, while the three NO_RELIVE keys use 136201 to 136203.
    /// NO_SELECTION_IN_RELIVE drops back to 13260.
    /// </summary>
    public const int NO_SUITABLE_ACC = 13620;//没有可分解的饰品
    public const int NO_RELIVE_HERO = 136201;//没有可重置的英雄
    public const int NO_RELIVE_EQUIP = 136202;//没有可重置的装备
    public const int NO_RELIVE_ACC = 136203;//没有可重置饰品
    public const int NO_SELECTION_IN_RELIVE = 13260; // 请选择重置英雄对象
    /// <summary>
    /// 17620 has no recorded text here and stands outside the 132xx and 136xxx ranges around it.
    /// </summary>
    public const int CAN_NOT_RELIVE_HERO_BLOOD_NOT_FULL = 17620;
    public const int YOU_WANT_DECOMPOSE_IS = 13253;// 您当前要分解的是
    /// <summary>
    /// AND_WITH is 132561 and has no recorded text. The six-digit run resumes below at 132562 and
    /// 132563, after SURE_TO_DECOMPOSE_PURPLE_HEROS and the two PURPLE_OR_ORANGE keys.
    /// </summary>
    public const int AND_WITH = 132561;
    public const int SURE_TO_DECOMPOSE_PURPLE_HEROS = 13256;// 您确定要分解以下紫色英雄
    /// <summary>
    /// PURPLE_OR_ORANGE_OR_RED_STUFF is 13269 and PURPLE_OR_ORANGE_HERO is 132691. The 1326xx keys
    /// that follow run from 132692 to 132699.
    /// </summary>
    public const int PURPLE_OR_ORANGE_OR_RED_STUFF = 13269;// 装备重置仅可对饰品生效
    public const int PURPLE_OR_ORANGE_HERO = 132691; // 装备重置仅可对紫色品阶及以上英雄生效
    public const int SURE_TO_DECOMPOSE = 132562; // 您确定要分解以下英雄
    public const int PURPLE_EQUIP = 132563; // 紫色装备
    public const int PLEASE_ADD_TEXTURES = 132692; // 请添加需重置的装备
    public const int PLEASE_ADD_RELIVE_TEXTURES = 132693; // 请添加需重置的饰品
    public const int ONLY_HERO_CHIP_CAN = 132694; // 仅英雄碎片背包有装备碎片
    public const int ONLY_EQUIP_CHIP_CAN = 132695; // 仅英雄背包有英雄碎片
    public const int DECOMPOSE_CAN = 132696; // 可分解
    public const int COME_TO_MIN = 132697; // 已达下限
    public const int COME_TO_MAX = 132698; // 已达上限
    public const int CURRENT_SELECTED = 132699; // 当前已选
    public const int DECOMPOSE_SUCCESS = 13267; // 分解成功
    public const int RELIVE_SUCCESS = 13268; // 重置成功，重置饰品等级将扣回对应金币
    public const int PROP_BAG_FILL_CAN_NOT_RELIVE = 13262; // 饰品背包没有空余位置，不能重生
    /// <summary>
    /// Shares 13271 with LEVEL_UNLOCK, among the jewelry keys.
    /// </summary>
    public const int BIG_LEVEL_LOCK = 13271; // 章节解锁

    /// <summary>
    /// UNLOAD_DOWN to FRIENDS step by one from 13417 to 13424. UNLOAD_DOWN is a separate key from
    /// UNLOAD at 15096.
    /// </summary>
    public const int UNLOAD_DOWN = 13417;//卸下
    public const int SKILL_DETAIL = 13418;//技能详情
    public const int DEGREE_DETAIL = 13419;//进阶详情
    public const int BOND = 13420;//羁绊
    public const int WITH = 13421;//与
    public const int COMMON_FIGHT = 13422;//的羁绊/%to/%tpl
    public const int FRIENDS_TPS1 = 13423;//页面有羁绊关系好友随机列表（最多3个）
    public const int FRIENDS = 13424;//助战好友

    // 技能描述
    public const int BUFF_ANTI = 200326;//免控%s持续1秒
    /// <summary>
    /// BUFF_PHYSICAL_ANTI and BUFF_MAGICAL_ANTI each have one %s slot, like BUFF_ANTI above at
    /// 200326. The four buff texts run from 200326 to 200329.
    /// </summary>
    public const int BUFF_PHYSICAL_ANTI = 200327;//物理免疫%s持续1秒
    public const int BUFF_MAGICAL_ANTI = 200328;//魔法免疫%s持续1秒
    /// <summary>
    /// The recorded text has two %s slots, filled in order.
    /// </summary>
    public const int BUFF_HURT_SUB = 200329;//%s%s伤害为零持续1秒

    // 送饭
    public const int HERO_COME_AND_EAT_LUNCH = 13300;//今天免费午餐领取时间是
    /// <summary>
    /// The lunch and dinner messages are 13300 and 13301. The late-snack ones are 133010 and
    /// 133040, six-digit values declared at the end of this group.
    /// </summary>
    public const int HERO_COME_AND_EAT_DINNER = 13301;//今天免费晚餐领取时间是
    public const int HERO_COME_TOMORROW = 13302;//明天再来吧，或者花钱也可以吃到
    public const int NOON = 13303;//中午
    public const int EVENING = 13304;//晚上
    public const int NOT_GET = 13305;//未领取
    public const int HAVE_GOTTON = 13306;//已领取
    public const int TIME_NOT_ARRIVE = 13307;//时间未到
    public const int HAVE_BEEN_OVER = 13308;//已经过时
    /// <summary>
    /// NIGHT_SNACK, 133040, pairs with NOON and EVENING at 13303 and 13304 but is not part of their
    /// run.
    /// </summary>
    public const int NIGHT_SNACK = 133040; // 夜宵
    public const int HERO_COME_AND_EAT_NIGHT_SNACK = 133010; // 今天免费夜宵领取时间是

    // 每周竞技场奖励领取
    public const int KEEP_ORDER_CAN_GET_REWARD = 13400;//连续三周保持排名才可领取以下奖励
    /// <summary>
    /// RULE_1 to RULE_7 step by one from 13402 to 13408, after ARENA_FIGHT_RULE at 13401. RULE_8
    /// breaks the run at 134080.
    /// </summary>
    public const int ARENA_FIGHT_RULE = 13401;//竞技规则
    public const int RULE_1 = 13402;//1.每天玩家可在竞技场挑战的次数。竞技场挑战次数为10次，所有玩家都享有此特权。
    public const int RULE_2 = 13403;//2.每天玩家可在竞技场挑战神秘对手时倒计时的缩短时间。玩家可通过元神试炼等提示，降低排位挑战的冷却时间。
    public const int RULE_3 = 13404;//3.挑战胜利玩家可获得与对战玩家排名名次差相关的荣誉点，且每日排位奖励将通过邮件发送。
    public const int RULE_4 = 13405;//4.挑战失败玩家将降低与对战玩家排名名次差相关的荣誉点。
    public const int RULE_5 = 13406;//5.排位赛一共有8个段位，玩家的荣誉点达到对应需求将提升玩家点。
    public const int RULE_6 = 13407;//6.离线玩家也可以获得奖励邮件。
    public const int RULE_7 = 13408;//7.每晚0点排名排重，以锤定音。
    public const int RULE_8 = 134080; //8.当荣誉值为0时，段位变为铜一段，再次连续挑战失败或提升荣誉要比之前多30点。
    public const int HONOUR_POINT_AMOUNT = 13410;//我的荣誉点
    /// <summary>
    /// The recorded text has one %d slot, for the challenges left today.
    /// </summary>
    public const int CHALLENGE_COUNT = 13411;//今日剩余挑战%d次
    public const int MY_ORDER = 13412;//我的名次
    /// <summary>
    /// The recorded text has one %d slot, for the honour needed.
    /// </summary>
    public const int HONOUR_NOT_ENOUGH = 13425;//可用荣誉不足，碎片兑换需消耗%d荣誉
    public const int GOODS_SELL_OUT = 13426;//商品已售完
    /// <summary>
    /// The recorded text has one %d slot, for the challenges to add. The text on the next line has
    /// the same single slot.
    /// </summary>
    public const int ADD_CHALLENGE_COUNT = 13431;//挑战次数加%d？
    public const int CHALLENGE_COUNT_ADD_FIVE = 13452;//挑战次数加%d次
    /// <summary>
    /// YOUR_BEST_HISTORY_ORDER and BILLBOARD_RULE are 13472 and 13473, declared before
    /// SELECT_AND_EXHANGE and OF_TIMES at 13470 and 13471.
    /// </summary>
    public const int YOUR_BEST_HISTORY_ORDER = 13472;//您的最佳历史排名:
    public const int BILLBOARD_RULE = 13473;//排行榜规则
    public const int SELECT_AND_EXHANGE = 13470;//可选择并兑换 
    public const int OF_TIMES = 13471;//个英雄碎片的情况下
    /// <summary>
    /// LIMIT_BUY's 13104 sits between the key shortage messages at 13101 to 13103 and
    /// EQUIP_REFINE_PROMPT1 to PROMPT4 at 13105 to 13108.
    /// </summary>
    public const int LIMIT_BUY = 13104;//次商品                            
			
    /// <summary>
    /// The arena store keys take 136250 to 136254, but TIP_1 is 136252 and TIP_2 is 136251, so
    /// suffix order differs from value order.
    /// </summary>
    public const int ARENA_STORE_REFRESH_TITLE = 136250;// 竞技刷新			
    public const int ARENA_STORE_REFRESH_TIP_1 = 136252;// 今日消耗"+iCurrentCost+"钻石刷新本商店?			
    /// <summary>
    /// The recorded text has one %d slot, for the refreshes already used today.
    /// </summary>
    public const int ARENA_STORE_REFRESH_TIP_2 = 136251;// 您今天已经刷新了%d次商店，请明天再试			
    public const int ARENA_STORE_REFRESH_AUTO_TIP_1 = 136253;// 消耗"+%d+"钻石自动刷新到?""是否继续刷新？			
    public const int ARENA_STORE_REFRESH_AUTO_TIP_2 = 136254;// 商店已经刷新至"+%d+"，无法继续刷新。您可以停止刷新进行购买或者重置商店。			
    /// <summary>
    /// REFRESH_GOODS_ONE_TIME and TODAY_REFRESH_TIME are 15249 and 15250, outside the 13625x arena
    /// keys around them.
    /// </summary>
    public const int REFRESH_GOODS_ONE_TIME = 15249;  //"一次刷新"			
    public const int TODAY_REFRESH_TIME = 15250;  //"今日将刷新"			
			
    /// <summary>
    /// ARENA_CD_TIP to TO_RESET_ARENA_CS_TIME continue the arena store run at 136255 to 136257.
    /// </summary>
    public const int ARENA_CD_TIP = 136255;//"竞技场冷却还剩余"			
    public const int ARENA_CD_RESET_SUCCESS = 136256;//"竞技场CD刷新成功!现在就去竞技场挑战吧!"			
    public const int TO_RESET_ARENA_CS_TIME = 136257;//"是否消耗"+%s+"钻石刷新竞技场CD?"			
		
    // 排行榜
    public const int GAME_HAVED_RANKING = 13427;//未上榜
    /// <summary>
    /// The ranking keys mix three ranges: 13427 to 13429, 143290 to 143297 for the board names, and
    /// 17411 for DONT_HAVE_GUILD.
    /// </summary>
    public const int BIG_LEVEL_PROGRESS = 13428;//章节进度
    public const int NOT_IN_RANKDING = 13429;//当前未上榜
    public const int SCORE_FIGHTRANK = 143290;//评分排行榜
    public const int BIG_TEACHER_RANK = 143291;//大师等级排行榜
    public const int POWER_RANK = 143292;//战力排行榜
    public const int COMPLETE_RANK = 143293;//完成度排行榜
    public const int COPY_RANKS = 143294;//层数排行榜
    public const int LEVEL_RANKS = 143295;//等级排行榜
    public const int MY_GUILD_ONLY = 143296;//本公会
    public const int GUILD_POWER_ONLY = 143297;//公会战力榜
    public const int DONT_HAVE_GUILD =17411;//当前无公会信息!

    // 社交
    public const int BUDDY = 13448;//好友
    /// <summary>
    /// The social keys are not declared in value order. BUDDY to ADD_BUDDY are 13448 to 13451,
    /// BUDDY_COUNT drops to 13444, and ASK to DELETE_BUDDY jump to 13456 to 13460.
    /// </summary>
    public const int BUDDY_LIST = 13449;//好友列表
    public const int MESSAGE_LIST = 13450;//消息列表
    public const int ADD_BUDDY = 13451;//添加好友
    public const int BUDDY_COUNT = 13444;//好友个数
    public const int ASK = 13456;//求
    public const int PRESENT = 13457;//赠
    public const int AGREE = 13458;//同意
    public const int REJECT = 13459;//拒绝
    public const int DELETE_BUDDY = 13460;//删除
    public const int LOGIN = 13445;//上线
    public const int FIGHT_TEAM = 13447;//阵容
    /// <summary>
    /// The three message keys are 13441 to 13443. The limit prompts follow at 13454 and at 13432 to
    /// 13435.
    /// </summary>
    public const int APPLY_ADD_BUDDY_MESSAGE = 13441;//请求添加你为好友
    public const int ASK_ENERGY_MESSAGE = 13442;//赠送能量
    public const int GET_ENERGU_MESSAGE = 13443;//索要能量
    public const int BUDDY_COUNT_LIMIT_PROMPT = 13454; // 好友数量已经达到上限
    public const int PRESENT_LIMIT_PROMPT = 13432; // 您已达当日赠送活力上限
    public const int GET_ENERGY_LIMIT_PROMPT = 13433; // 您已达当日获取赠送活力上限
    public const int GET_ENERGY_COUNT_LIMIT_PROMPT = 13434; // 您当日赠送活力次数已经达到上限
    public const int PRESENT_COUNT_LIMIT_PROMPT = 13435; // 您当日赠送饥饿次数已经达到上限
    public const int ADD_BUDDU_SUCCESS = 13455; // 添加成功
    public const int SEND_BUDDY_APPLY = 13436;//成功发送好友请求
    public const int SEARCH_DEFEAT = 13437;//查找玩家失败
    public const int INPUT_PLAYER = 13461;//请输入完整的唯一ID
    public const int SERACH = 13462;//搜索
    public const int PULL_DOWN = 13463;//上拉加载更多好友
    public const int ADDN = 13464;//add()n!
    /// <summary>
    /// SENT_ENERGY_SUCCESS_PROMPT2 and SENT_ENERGY_SUCCESS_PROMPT3 take 134510 and 134511, and each
    /// has one %1s slot.
    /// </summary>
    public const int SENT_ENERGY_SUCCESS_PROMPT2 = 134510;//可获得%1s活力
    public const int SENT_ENERGY_SUCCESS_PROMPT3 = 134511;//目前您已拥有%1s次赠送活力的机会
    /// <summary>
    /// BUDDY_FIGHT_PROMPT1 to BUDDY_FIGHT_PROMPT3 step by one from 134512 to 134514.
    /// </summary>
    public const int BUDDY_FIGHT_PROMPT1 = 134512;//查看该好友全部英雄属性，能够觉醒英雄，提升英雄战斗力
    public const int BUDDY_FIGHT_PROMPT2 = 134513;//好友出战英雄必须激活并拥有兵种
    public const int BUDDY_FIGHT_PROMPT3 = 134514;//由于您没有该英雄，将使用最初的系统英雄进行助阵觉醒
    /// <summary>
    /// The recorded text has one %1s slot, for the player's name. Its value, 134507, lies below the
    /// 13451x keys above it.
    /// </summary>
    public const int ALREADY_BUDDY = 134507;//%1s已经是好友了

    /// <summary>
    /// The equipment sale keys run from 13494 to 13500. SUCCESS_SELL to PROGRESS then jump to 13520
    /// to 13523.
    /// </summary>
    public const int SORTORD = 13494;//点击可将装备按照职业类型排序。
    public const int A_KEY_SELL = 13495;//一键出售
    /// <summary>
    /// The recorded text has one %d slot, for the number of items worn out of six.
    /// </summary>
    public const int CARRY_COUNT = 13496;//身上已佩戴%d/6
    public const int NOT_HAVE_JEWELRY_PROMPT = 13497;//没有多余的饰品水晶可以出售
    public const int NOT_HAVE_EQUIP_CHIPS_PROMPT = 13498;//没有多余的饰品碎片可以出售
    public const int NOT_HAVE_EQUIP_PROMPT = 13499;//没有多余装备可以出售
    public const int EQUIP_EQUIP_NOT_SELL = 13500;//将保留对应的紫色、橙色一件装备、橙色三件装备
    public const int SUCCESS_SELL = 13520;//成功出售
    public const int EQUIP_GET = 13521;//装备获取
    public const int SOURCE = 13522;//同来源
    public const int PROGRESS = 13523;//进度
    /// <summary>
    /// The recorded text has one %d slot, for the level the jewelry can reach.
    /// </summary>
    public const int STRENGTHEN2 = 13488;//已达饰品强化上线等级，目前饰品可强化到lv.%d
    public const int QUALITY_LEVEL = 13486;//品质等级
    public const int EQUIP_INTO = 13524; //强化
    /// <summary>
    /// GET_EXPERIENCE at 13531 carries the same label as a separate key.
    /// </summary>
    public const int EXPERIENCE = 13481;//获得经验值:324

    /// <summary>
    /// The recorded text has one %d slot, for the experience gained. Its value, 134810, has six
    /// digits, unlike EXPERIENCE at 13481.
    /// </summary>
    public const int SING_EXPERIENCE = 134810;//当前饰品获得%d经验
    public const int SPECIAL_JEWELRY_NOT_STRENGTHEN = 13525; // 本饰品为特殊饰品：不能强化！
    public const int SPECIAL_JEWELRY_NOT_REFINE = 13526; // 本饰品为特殊饰品：不能精炼！
    public const int EQUIP_ATTRIBUTE = 13482; // 装备属性
    public const int EACH_LEVEL_STRENGTHEN_ADD = 13483; // 每级强化增加
    public const int STRENGTHEN_UNLOCK_ATTRIBUTE = 13484; // 强化解锁属性
    /// <summary>
    /// Shares 13271 with BIG_LEVEL_LOCK. Although it is declared among the jewelry keys, its value
    /// is the chapter unlock entry.
    /// </summary>
    public const int LEVEL_UNLOCK = 13271; // 章节解锁
    public const int REFINE_ATTRIBUTE = 13487; // 精炼属性
    /// <summary>
    /// The recorded text has one %d slot, for the required star level.
    /// </summary>
    public const int JEWELRY_BOND = 13527; // 饰品进行羁绊，必须拥有羁绊%d及以上星级的饰品。
    public const int AUTO_ADD = 13528; // 放入
    public const int CURRENT_ATTRIBUTE = 13529; // 当前属性
    public const int UNLOCK_ATTRIBUTE = 13530; // 解锁属性
    public const int GET_EXPERIENCE = 13531; // 获得经验值:
    public const int STRENGTHEN_MATERIAL_NULL = 13533; //无可用于进行强化的饰品碎片。
    public const int NO_STRENGTHEN_MATERIAL = 13534; //没有任何可用于强化的饰品碎片
    public const int SELECT_MATERIAL = 13535; //选择用于强化的饰品碎片
    public const int SELECT_COUNT = 13532; //已选择
    public const int HAVE_REACH_MATERIAL_LIMIT = 13536;// 本次强化已达上线，更高的强化将在解锁相应属性后开启。
    /// <summary>
    /// The recorded text has one %d slot, for the experience contributed.
    /// </summary>
    public const int OFFER_EXPERIENCE = 13541; // 贡献经验: %d
    public const int START_REFINE = 13537; // 开始精炼
    public const int REFINE_REACH_MAX = 13538; // 当前精炼等级已达上限，需进行升阶
    public const int JEWELRY_LEVEL_MAX_PROMPT = 13489; // 当前饰品强化等级已达上限，需进行升阶
    /// <summary>
    /// JEWELRY_STRENGTEN_TIPS and JEWELRY_REFINE_TIPS are declared in that order but hold 13491 and
    /// 13490. Each recorded text has a %4d slot for the level.
    /// </summary>
    public const int JEWELRY_STRENGTEN_TIPS = 13491; // 已达饰品强化上限，目前饰品可强化到lv.%4d
    public const int JEWELRY_REFINE_TIPS = 13490; // 已达饰品精炼上限，目前饰品可精炼到lv.%4d
    /// <summary>
    /// Shares 13539 with JEWELRY_REFINE_PROMPT_1, declared later.
    /// </summary>
    public const int PURPLE_REFNIE_PROMPT = 13539; // 该品质饰品不可再进行精炼，请进行升阶
    public const int JEWELRY_REFINE_PROMPT = 13540; // 请重新选择本次强化的饰品
    public const int EXPANSION_MAX = 13718; // 已达最大值，不能继续扩充。
    /// <summary>
    /// The snatch protection keys step by one from 13545 to 13548. The protection prop quick-buy
    /// tips follow at 13550 and 13551.
    /// </summary>
    public const int USE_TO_GET_SNATCH_PROTECT = 13545; //使用后可进入免掠夺状态，持续到第二天0点。（免掠夺状态持续时间可叠加）
    public const int SNATCH_WILL_BREAK_SNATCH_PROTECT = 13546; //您已处于免掠夺保护状态：进行掠夺会解除免掠夺保护状态。
    public const int SURE_TO_USE_PROP_AT_SNATCH_PROTECT = 13547; //您已处于免掠夺保护状态，使用该道具会增加免掠夺保护状态的持续时间。
    public const int SNATCH_OPEN_TIME = 13548; //掠夺挑战次数&每天**点~**点恢复时间&活力恢复一次。
    public const int AVOID_SNATCH_PROP_QUICK_BUY_TIP1 = 13550; //免掠夺道具只剩<color=red>%u1d</color>个，不能满足挑战需求，可以选择购买<color=red>%d钻石</color>进行补足
    public const int AVOID_SNATCH_PROP_QUICK_BUY_TIP2 = 13551; //免掠夺道具只剩%1$d个，不能满足挑战需求，请添加免掠夺道具或前往商城进行购买
    /// <summary>
    /// STAY_POWER_MED_QUICK_BUY_TIP1 is 13554 and TIP2 is 13553, the reverse of their suffixes.
    /// </summary>
    public const int STAY_POWER_MED_QUICK_BUY_TIP1 = 13554; //掠夺挑战次数不足，无法进入战斗，可选择消耗<color=#be3e32>%d钻石</color>为您补足。（补足道具保留30分钟，30分钟后清除）
    public const int STAY_POWER_MED_QUICK_BUY_TIP2 = 13553; //掠夺挑战次数不足，无法进入战斗，请等待恢复或使用掠夺挑战次数增加药进行补足。
    /// <summary>
    /// The recorded text has two %d slots: first the chips held, then the chips needed.
    /// </summary>
    public const int ACC_CHIP_NOT_ENOUGH = 13559; //现在饰品碎片数量为：%d,合成饰品需要碎片数量：%d~
    public const int COMPOSE_SUCCESS = 137200;//合成成功
    /// <summary>
    /// The recorded text has one %s slot, for the time the protection lasts until.
    /// </summary>
    public const int USE_AVOID_SNATCH_SUCCESS = 13560; //免掠夺状态持续到%s
    public const int HAVE_NO_SNATCH_COUNT = 13561; //掠夺挑战次数不足m
    public const int RIVAL_HAVE_NO_CHIP = 13562; //您的对手已经没有碎片可以掠夺了哦~
    public const int RIVAL_IS_PROTECTED = 13720; //您的对手已经被复仇者保护，去碎片掠夺排行榜去查看被复仇列表
    /// <summary>
    /// The recorded text has one %d slot, for the number of snatches gained.
    /// </summary>
    public const int ADD_SNATCH_COUNT_SUCCESS = 13563; //您已获得了%d次掠夺次数
    /// <summary>
    /// SNATCH_RULE_PART1 to PART6 step by one from 13631 to 13636. PART6's 13636 is shared with
    /// JEWELRY_REFINE_PROMPT_2.
    /// </summary>
    public const int SNATCH_RULE_PART1 = 13631; //1、玩家每日可掠夺次数均为40次，当挑战次数用完后可选择消耗钻石为您补足。
    public const int SNATCH_RULE_PART2 = 13632; //2、每日4点至23点恢复玩家初始掠夺次数，免掠夺时间可以累加，并在第二天凌晨三点失效。
    public const int SNATCH_RULE_PART3 = 13633; //3、成功掠夺将获得他人碎片，挑战失败将损失自身碎片，若选择逃跑则不会损失或获得碎片 。
    public const int SNATCH_RULE_PART4 = 13634; //4、被掠夺过的碎片可获得7小时的保护时间，保护时间内无法被掠夺。
    public const int SNATCH_RULE_PART5 = 13635; //5、玩家可选择消耗钻石为自己的好友补足掠夺次数，需好友申请通过。
    /// <summary>
    /// Has the same value, 13636, as JEWELRY_REFINE_PROMPT_2.
    /// </summary>
    public const int SNATCH_RULE_PART6 = 13636; //6、若没有挑战次数则无法挑战，每小时会恢复1点挑战次数，好友赠送的挑战次数将增加在挑战次数中，上限不可超过原有挑战次数。

    /// <summary>
    /// The snatch keys from SNATCH to LACK_ACC_CHIPS_AMOUNT use 137201 to 137213. Within that span,
    /// 137207, 137209 and 137210 are declared under the forging heading. COMPOSE_SUCCESS, at
    /// 137200, is declared a few lines above.
    /// </summary>
    public const int SNATCH = 137201;//掠夺
    public const int SNATCH_CONSUME_POINT_TIP = 137202;//掠夺挑战次数不足，无法进入战斗，可选择消耗"+iCurrentCost+"钻石为您补足。补足道具保留30分钟，30分钟后清除。
    public const int SNATCH_NEXT_RECOVER_TIME = 137203;//下次恢复时间：
    public const int SNATCH_POINT = 137204;//掠夺次数
    public const int SNATCH_REST_POINT = 137205;//剩余次数
    public const int CURRENT_SNATCH = 137206;//目前有
    public const int CONFIRM_TO_CLEAR_CD_TIP = 137208;//需要消耗"+%d+"钻石清除剩余冷却时间，请选择确认还是取消
    public const int SURE_TO_PRESTO_COMPOSE = 137211;//一键合成将会优先合成高级饰品，请选择需要的饰品进行合成。
    public const int PRESTO_COMPOSE_TIP = 137212;//您确定要使用一键合成吗？
    public const int LACK_ACC_CHIPS_AMOUNT = 137213;//现有饰品碎片 % d 合成需要饰品碎片 % d ~

    public const int HERO_DETAIL = 13573;//英雄详情
    public const int APTITUDE = 13485;//资质
    /// <summary>
    /// Shares 15173 with DEGREE_ELEVATION, under the hero training heading.
    /// </summary>
    public const int DEGREE = 15173;//进阶
    /// <summary>
    /// Shares 15161 with HERO_ROLE_HEAL.
    /// </summary>
    public const int HEAL = 15161;//治疗
    /// <summary>
    /// The recorded text has one %d slot, for the level cost of each training.
    /// </summary>
    public const int EACH_TRAIN_CONSUME = 13574; // 每次培养消耗：%dLv
    public const int RANK = 13575; // 排行
    /// <summary>
    /// The recorded text has three %d slots, filled in order: lucky stars, then the two soul stone
    /// counts.
    /// </summary>
    public const int EACH_DEGREE_CONSUME = 13576; // 每次启动消耗：幸运星%d颗，灵魂石数量 %d/%d
    public const int UNLOCK_SKILL = 13577; // 解锁技能
    public const int EQUIP_SELECT = 13578; // 选择装备
    public const int NO_THIS_POS_EQUIP = 13579; // 暂无可选择的器械
    public const int DRESS = 13580; // 更换装备
    public const int INPUT_USEFUL_CONTENT = 13593; // 请输入有效内容!
    public const int MODIFY_SUCCESS = 13594; // 修改成功！
    /// <summary>
    /// REPEATED_NAME is 13595 and ILLEGAL_CHARACTER is 135950, a six-digit value. The profile icon
    /// keys below use 13644 to 13651 in an order of their own.
    /// </summary>
    public const int REPEATED_NAME = 13595; // 名称重复！
    public const int ILLEGAL_CHARACTER = 135950; // 名字含非法字符
    public const int PROFILE_ICON_UNLOCK_TIP = 13651;
    public const int BASIC_PROFILE_ICON = 13647; // 基础头像库
    public const int HERO_PROFILE_ICON = 13646; // 英雄头像
    public const int HAVE_UNLOCKED = 13650; // 该头像已解锁！
    /// <summary>
    /// The recorded text has one %d slot, for the level that unlocks the icon.
    /// </summary>
    public const int ARRIVE_TEAM_LEVEL_CAN_UNLOCK = 13644; // 主角等级达到%d即可解锁
    /// <summary>
    /// The recorded text has one %s slot, for the hero.
    /// </summary>
    public const int OWN_HERO_CAN_UNLOCK = 13645; // 拥有%s或获得星际英雄碎片即可解锁

    // cdk礼品箱
    public const int CDK_LIMIT = 152101; // 请输入包含10个字符的CDK!
    /// <summary>
    /// CDK_ERROR to CDK_OVERDUE step by one from 152102 to 152104, after CDK_LIMIT at 152101.
    /// </summary>
    public const int CDK_ERROR = 152102; // CDK不存在,请重新输入
    public const int CDK_HAVE_BEEN_USED = 152103; // CDK已被使用
    public const int CDK_OVERDUE = 152104; // 对不起，您的CDK已过期

    // 充值
    public const int RECHARGE_MONTH_CARD = 13597; // 充值月卡
    /// <summary>
    /// RECHARGE_WEEK_CARD is 13596, below the month card's 13597, which is declared first.
    /// RECHARGE_FOREVER_CARD takes 135594, and the 1355xx card keys continue further down at 135585
    /// to 135593.
    /// </summary>
    public const int RECHARGE_WEEK_CARD = 13596; // 购买周卡
    public const int RECHARGE_FOREVER_CARD = 135594; // 购买永久卡
    /// <summary>
    /// The recorded text has one %d slot, for the VIP level. The next line has the same single
    /// slot.
    /// </summary>
    public const int NEW_VIP_USER = 13598; // 充值！成为新的VIP%d
    public const int VIP_NEW_PRIVILEGE = 13599; // 获得新的VIP%d特权
    public const int Now_RECHARGE = 13600; // 本次充值进度
    /// <summary>
    /// The recorded text has one %d slot, for the VIP level still to reach.
    /// </summary>
    public const int RECHARGE_AGAIN = 13601; // 升至VIP%d还需充值：
    public const int RECHARGE_COME_NEXT = 13602; // 距离下个VIP等级
    /// <summary>
    /// Shares 15223 with LOOKUP_PRIVILEGE.
    /// </summary>
    public const int READ_PRIVILEGE = 15223; // 该VIP特权
    public const int CHINA_MONEY = 13603; // 钱，您可以获得
    /// <summary>
    /// The recorded text has one %d slot, for the privilege count.
    /// </summary>
    public const int CAN_EARLY_PRIVILEGE = 13604; // 将提前领取%d个"你愿意看见其又再次可以微笑"特权
    public const int FOREVER_CARD_GOODS_DESCRIPTION = 136040;
    /// <summary>
    /// The recorded text has one %d slot, for the diamonds given on the first purchase.
    /// </summary>
    public const int FIRST_TIME_BUY = 13605; // 首次购买赠送%d钻石
    public const int CAN_AGAIN_HAVE_DIAMOND = 13606; // 每次再购买还可获赠钻石
    /// <summary>
    /// MONTH_CARD_OPEN_DAYS and WEEK_CARD_OPEN_DAYS each carry one %d slot, for a day count.
    /// </summary>
    public const int MONTH_CARD_OPEN_DAYS = 13607; // 开通月卡%d天内
    public const int WEEK_CARD_OPEN_DAYS = 13608; // 开通周卡%d天内
    /// <summary>
    /// MAX_HIGH_WEEK is 136080, a six-digit value, and has no recorded text.
    /// </summary>
    public const int MAX_HIGH_WEEK = 136080;

    public const int ONLY_FIRST_RECHARGE = 135633; // 该商品每个账号只可购买一次
    
    // 等级提示
    public const int LHJT_LEVEL_NOT_ENOUGH = 13609; // 孤城落日副本需要%d级开放
    /// <summary>
    /// The recorded text has one %d slot, for the opening level, as in LHJT_LEVEL_NOT_ENOUGH above.
    /// </summary>
    public const int DJJK_LEVEL_NOT_ENOUGH = 13610; // 等级%d级开放
	/// <summary>
	/// The recorded text has one %d slot, for the VIP level.
	/// </summary>
	public const int DIFFICULTY_LEVEL_NOT_ENOUGH = 13612; // 通过该战区VIP%d级后开启

    public const int NOT_ARRIVE_OPEN_TIME = 13619; // 未到开放时间


    public const int NO_EQUIP_SELL_PROMPT = 13622; // 没有多余装备可以出售
    public const int NO_JEWELRY_SELL_PROMPT = 13623; // 饰品库存已满，请先出售饰品再进行操作
    public const int EQUIP_EQUIPMENT_CHANGE_PROMPT = 13637; // 装备系统进行了重新整理，未来您将“分解”英雄，获得英雄的灵魂石，未来您将“重置”英雄，获得全部已消耗资源。
    public const int NO_BUDDY_PROMPT = 13649; // 还没有好友信息哦

    /// <summary>
    /// The box shortage keys are 13001 to 13003 and the key shortage keys are 13101 to 13103. Both
    /// runs go bronze, silver, gold in that order.
    /// </summary>
    public const int COPPER_BOX_NOT_ENOUGH = 13001;	// 青铜宝箱数量不足!
    public const int ARGENT_BOX_NOT_ENOUGH = 13002;	// 白银宝箱数量不足!
    public const int GOLD_BOX_NOT_ENOUGH = 13003;	// 黄金宝箱数量不足!

    public const int COPPER_KEY_NOT_ENOUGH = 13101;	// 青铜钥匙数量不足
    public const int ARGENT_KEY_NOT_ENOUGH = 13102;	// 白银钥匙数量不足
    public const int GOLD_KEY_NOT_ENOUGH = 13103;	// 黄金钥匙数量不足

    /// <summary>
    /// The recorded text has one %d slot, for the friend limit. BUDDY_COUNT_LIMIT_PROMPT at 13454
    /// is a separate key with no slot.
    /// </summary>
    public const int ADD_BUDDY_PROMPT = 13648; // 好友数量已达上限%d

    /// <summary>
    /// Has the same value, 13539, as PURPLE_REFNIE_PROMPT.
    /// </summary>
    public const int JEWELRY_REFINE_PROMPT_1 = 13539; // 该品质饰品不可再进行精炼，请重新选择本次强化的饰品
    /// <summary>
    /// Has the same value, 13636, as SNATCH_RULE_PART6.
    /// </summary>
    public const int JEWELRY_REFINE_PROMPT_2 = 13636; // 您确定要精炼以下饰品

    /// <summary>
    /// SUCCESS_SEND, GET_ENERGY_SUCCESS_PROMPT2 and POINT are 134501, 134503 and 134504.
    /// GET_ENERGY_SUCCESS_PROMPT2 has one %d slot.
    /// </summary>
    public const int SUCCESS_SEND = 134501; // 成功赠送好友活力
    public const int GET_ENERGY_SUCCESS_PROMPT2 = 134503; // 可获%d点活力
    public const int POINT = 134504; // 点

    /// <summary>
    /// GOLD_DESCRIBTION and DIAMOND_DESCRIBTION hold 21001 and 21002. The sign-in keys continue the
    /// same run from 21003 to 21015.
    /// </summary>
    public const int GOLD_DESCRIBTION = 21001; // 正在登录游戏，请稍后
    public const int DIAMOND_DESCRIBTION = 21002; // 密码正在验证
    /// <summary>
    /// The recorded text has one %d slot, for this month's sign-in count.
    /// </summary>
    public const int CURRENT_MONTH_TOTAL_SIGN_IN_COUNT = 21003; // 本月累计签到%d次
    public const int SEVEN_DAYS_SIGN_IN = 21004; // 连续签到7天可领取礼物一份
    public const int FIFTEEN_DAYS_SIGN_IN = 21005; // 连续签到15天可领取礼物一份
    public const int FULL_DAYS_SIGN_IN = 21006; // 连续签到全勤可额外领取礼物一份
    /// <summary>
    /// The recorded text has one %d slot, for the diamond cost of a make-up sign-in.
    /// </summary>
    public const int REPAIR_SIGN_IN_NEED_DIAMOND = 21007; // 补签需%d钻石
    public const int SIGN_IN_RULE_PART1 = 21008; // 1. 每天签到可领取一份签到奖励
    public const int SIGN_IN_RULE_PART2 = 21009; // 2. 规定月份内，累计连续签到次数达到要求后可领取额外签到奖励，每个月的签到奖励不同
    public const int SIGN_IN_RULE_PART3 = 21010; // 3. 8点之前签到的玩家视为前一天签到
    public const int SIGN_IN_RULE_PART4 = 21011; // 4. 漏签的签到奖励将在下个月1日4点前发放至背包
    public const int SIGN_IN_RULE_PART5 = 21012; // 5. 每月签到出额外奖励会在指定天数达成时立即发放至背包
    public const int THIS_DAY_SIGN_IN_CAN_GET_THE_REWARD = 21013; // 本日签到可领取的奖励物品
    public const int REPAIR_SIGN_IN_COST = 21014; // 补签消耗：
    public const int SURE_TO_REPAIR_SIGN_IN = 21015; // 确定要补签吗
    public const int HERO_BAGS_MAX = 13724; // 英雄背包扩容，扩容上限
    /// <summary>
    /// The handbook keys mix two ranges. HAND_BOOK_ADC and HAND_BOOK_APC are 15122 and 15121, and
    /// the rest are 22001 to 22008, declared in an order that differs from their values:
    /// HAND_BOOK_WEAPON is 22001 but is listed near the end.
    /// </summary>
    public const int HAND_BOOK_ADC = 15122; // 魔法师
    public const int HAND_BOOK_APC = 15121; // 战士
    public const int HAND_BOOK_BREASTPLATE = 22002; // 胸甲
    public const int HAND_BOOK_HELMET = 22003; // 头盔
    public const int HAND_BOOK_PENDANT = 22005; // 吊坠
    public const int HAND_BOOK_RINGS = 22006; // 戒指
    public const int HAND_BOOK_TANK = 22007; // 坦克
    public const int HAND_BOOK_HEAL = 22008; // 治愈
    public const int HAND_BOOK_WEAPON = 22001; // 武器
    public const int HAND_BOOK_CLOAK = 22004; // 斗篷

    /// <summary>
    /// LOGIN_NAME_SHOW at 29003 and ACTIVITY_SHOWS at 29004 stand apart from the notification keys
    /// after them.
    /// </summary>
    public const int LOGIN_NAME_SHOW = 29003;
    public const int ACTIVITY_SHOWS = 29004; // 活动

    // 推送信息
    public const int NOTIFICATION_GET_ENERGY = 13723;  // 您在游戏里有活力未领取，快点击领取活力打开游戏吧！
    /// <summary>
    /// NOTIFICATION_GET_ENERGY is 13723 and NOTIFICATION_ENERGY_FULL is 13722, so value order is
    /// the reverse of line order. The world boss and offline notices are 16525 and 137231.
    /// </summary>
    public const int NOTIFICATION_ENERGY_FULL = 13722;  // 您在游戏里的活力已满，是否登录消耗吗？
    public const int NOTIFICATION_WORLD_BOSS = 16525;  // 您在游戏里的刷新时间到了是否前往击杀？
    public const int NOTIFICATION_OVER_24HOURS_OFFLINE_TIP = 137231;

    // 阵容调整
    public const int REVISION_TEAM = 13727; // 阵容调整:第%d场
    /// <summary>
    /// REVISION_TEAM to ONE_KEY_PROMPT step by one from 13727 to 13739. REVISION_TEAM above has one
    /// %d slot, for the round.
    /// </summary>
    public const int FRONT_ROW = 13728; // 前排
    public const int MIDDLE_ROW = 13729; // 中排
    public const int BACK_ROW = 13730; // 后排
    public const int OUT_TEAM = 13731; // 已出战
    public const int INTO_TEAM = 13732; // 放入阵容
    public const int NO_HERO_INTO_TEMA_PROMPT = 13733; // 请选择添加战斗的英雄？
    public const int FIGHT_HERO_BOND_COUNT = 13734; // 出战阵容英雄拥有的羁绊      
    public const int FRIENDS_BOND_PROMPT = 13735; // 助阵好友拥有的羁绊，对我方全体   
    public const int CHANGE_HERO = 13736; // 更换英雄
    public const int ONE_KEY_EQUIP = 13737; // 一键穿戴
    public const int ATTRIBUTE = 13738; // 属性
    public const int ONE_KEY_PROMPT = 13739; // 一键穿戴后可更换指定部位装备

    /// <summary>
    /// The recorded text has one %d slot, for the minimum remaining time.
    /// </summary>
    public const int MAIL_TIME_NOT_ENOUGH = 23001; // 邮件有效期小于%d时间，无法领取其中附件。
    /// <summary>
    /// The recorded text has one %d slot, for the bag space needed.
    /// </summary>
    public const int BAG_SPACE_NOT_ENOUGH_CAN_NOT_GET_ALL = 23002; // 背包剩余空间不足%d，无法领取全部附件。
    public const int NO_MAIL_HAVE_REWARDS = 23003; // 已经没有邮件可以操作啦！

    // --- 各种提示框 ---
    public const int PROMPT_EQUIP_EQUIP_TEXT = 13741; // 提示信息
    /// <summary>
    /// The tip keys run from 13741 to 13745, then PROMPT_HERO_STAR jumps to 137460, while TOWARD
    /// after them takes 13746.
    /// </summary>
    public const int PROMPT_FRIENDS_FIGHT = 13742; // 助战上阵的好友，可获得经验值和金币奖励！\n助战冷却结束后，可开启下一次助战
    public const int PROMPT_HEOR_TRAIN = 13743; // 英雄等级培养，可增加英雄的经验值、金币和评分，直接消耗钻石来培养，能让你英雄的等级迅速提升，点击“一键培养”按键，自动培养到你分配的做多次数或者玩家拥有素材耗尽	
    public const int PROMPT_HERO_DEGREE = 13744; // 英雄自动进阶，可以一键自动进阶，英雄当前等级已经达到当前最高等级，提升英雄等级可以招募灵魂石来提升等级
    public const int PROMPT_CHANGE_EQUIP_TEXT = 13745; // 装备替换，点击可替换英雄装备，装备由强化等级，装备自身属性组成，装备强化等级、强化等级、附魔等级越高，属性越强
    public const int PROMPT_HERO_STAR = 137460; // 提升英雄星级能增加英雄基础属性，拥有并提升同英雄碎片可提升星级

    public const int TOWARD = 13746; // 朝向
    public const int CURRENT_TODAY_TIME = 135958;
    /// <summary>
    /// TEAM_TALENT_PROMPT1 and the three TPS keys step by one from 24520 to 24523.
    /// CURRENT_TODAY_TIME above is 135958 and has no recorded text.
    /// </summary>
    public const int TEAM_TALENT_PROMPT1 = 24520; // 该神器激活人数已达上限
    public const int TEAM_TALENT_TPS1 = 24521; // 激活加成
    public const int TEAM_TALENT_TPS2 = 24522; // 属性加成
    public const int TEAM_TALENT_TPS3 = 24523; // 等级加成

    //VIP下一级特权还可领取
    public const int RECHARGE_VIP_REWARD = 202254;
    /// <summary>
    /// The General keys step by one from 13747 to 13761 in line order. COLLECT_STUFFS and
    /// SURE_TO_CLICK_STUFF then jump to 137662 and 137660, and the bread prompts to 154191 and
    /// 154192.
    /// </summary>
    public const int COLLECT_TAILOR_STUFF_GET_SCORE = 13747; // 收集General进行提交可获得相应积分
    public const int CURRENT_TAILOR_SCORE = 13748; // 当前General积分
    public const int CHECK_TAILOR_SCORE_REWARDS = 13749; // 查看General积分奖励
    public const int TODAY_TAILOR_COUNT = 13750; // 今日剩余次数
    public const int TAILOR_RULE_PART1 = 13751; // 1. 今日结束前可获得General碎片
    public const int TAILOR_RULE_PART2 = 13752; // 2. General集中屯货，提交获得积分
    public const int TAILOR_RULE_PART3 = 13753; // 3. 积分可换取丰富奖励
    public const int TAILOR_RULE_PART4 = 13754; // 4. 仓库无法收纳多余General
    public const int CONTAIN_TARGET_TAILOR_WARNING = 13755; // 提交将会消失~
    public const int TODAY_TAILOR_COUNT_IS_OUT = 13756; // 今日提交次数已用完
    public const int TAILOR_SCORE_REWARD = 13757; // 积分奖励
    public const int CAN_NOT_REFRESH_TAILOR_STUFF = 13758; // 手上已经没有General
    public const int CAN_NOT_REFRESH_TAILOR_REWARD = 13759; // 手上没有可刷新的积分奖励
    public const int HAVE_NO_TAILOR_REWARD_TO_GER = 13760; // 手上没有可领取的积分奖励
    public const int HAVE_REFRESH_TAILOR_STUFF_PROP_AMOUNT = 13761; // 目前拥有：<color=#DE4F0C> 刷新券</color>：
    public const int COLLECT_STUFFS = 137662;//没有可获得的General~
    public const int SURE_TO_CLICK_STUFF = 137660;// 您确定要提交当前的General吗
    public const int USE_BREAD_PROMPT = 154191; // 提交相同General可获得加速饼干，提高屯货速度
    /// <summary>
    /// The recorded text has one %d slot, for the speed bonus.
    /// </summary>
    public const int USE_BREAD_PROMPT2 = 154192; // 获得General提交速度+%d%

    // 月卡周卡
    public const int MONTH_CARD_TIP1 = 13767;
    /// <summary>
    /// The month card tips are 13767 and 13768 and the week card tips are 13770 and 13771. The
    /// 13769 between them is CAN_NOT_GET_MONTH_OR_WEEK_CARD_REWARD, declared last.
    /// </summary>
    public const int MONTH_CARD_TIP2 = 13768;
    public const int WEEK_CARD_TIP1 = 13770;
    public const int WEEK_CARD_TIP2 = 13771;
    public const int CAN_NOT_GET_MONTH_OR_WEEK_CARD_REWARD = 13769;

    // 成长计划
    public const int GROW_BOUGHT_UP = 25001;
    /// <summary>
    /// The growth plan keys use 25001 to 25010, out of line order: GROW_NEED is 25005, and
    /// GROW_DIAMOND_LOW, at 25004, comes after GROW_NEED_DIAMOND at 25007. HAVE_GET_ALL_REWARDS, at
    /// 25011, is declared under the treasure hunt heading.
    /// </summary>
    public const int GROW_HAVE_BOUGHT = 25002;
    public const int GROW_NEED_VIP = 25003;
    public const int GROW_NEED = 25005;
    public const int GROW_NEED_DIAMOND_PLAN = 25006;
    public const int GROW_NEED_DIAMOND = 25007;
    public const int GROW_DIAMOND_LOW = 25004;
    public const int GROW_GRADE_DIAMOND = 25008;
    public const int GROW_NEED_BOUGHTACTIVITY = 25010;

    // 征服之塔
    public const int PREVIEW_REWARD = 13772;
    /// <summary>
    /// The conquest tower keys step by one from 13772 to 13802 in line order and have no recorded
    /// texts. BUY_COUNT, at 13789, is also BUY_TRIAL_TITLE under the chest heading.
    /// </summary>
    public const int MYSTERY_FIGHT_LEVEL = 13773;
    public const int RESET = 13774;
    public const int IMMEDIATE_COMPLETE = 13775;
    public const int LAYER_REWARD = 13776;
    public const int MYSTERY_LAYER_REWARD = 13777;
    public const int CURRENT_POSITION = 13778;
    public const int LAYER = 13779;
    public const int DARE_COUNT = 13780;
    public const int PASS_LEVEL_REWARD = 13781;
    public const int REMAIN_RESET_COUNT = 13782;
    public const int MOP_UP = 13783;
    public const int CANCLE_MOP_UP = 13784;
    public const int NO_RESET_COUNT_PROMPT = 13785;
    public const int OVER_MOP_UP_PROMPT = 13786;
    public const int PASS = 13787;
    public const int LAYER_GET_REWARD = 13788;
    /// <summary>
    /// Shares 13789 with BUY_TRIAL_TITLE.
    /// </summary>
    public const int BUY_COUNT = 13789;
    public const int NO_DARE_COUNT_PROMPT1 = 13790;
    public const int FEE = 13791;
    public const int NO_DARE_COUNT_PROMPT2 = 13792;
    public const int MOP_UP_FIHGT_PROMPT = 13793;
    public const int IMMEDIATE_OVER_MOP_UP = 13794;
    public const int IS_CONST = 13795;
    public const int IMMEDIATE_OVER_MOP_UP_PROMPT = 13796;
    public const int START_FIGHT = 13797;
    public const int COUNT_DOWN = 13798;
    public const int CONQUEST_TOWER_TPS1 = 13799;
    public const int CONQUEST_TOWER_TPS2 = 13800;
    public const int CONQUEST_TOWER_TPS3 = 13801;
    public const int PASS_CONQUEST_TOWER_PORMPT = 13802;

    // 世界Boss
    public const int CUR_TOP_THREE = 16505;
    /// <summary>
    /// NO_KILLER's 15174 is also INHERIT and PLAYER_LEVEL_REWAED_TIPS. The other world boss keys
    /// use 16505 to 16522, declared out of value order; for instance, WILL_COME at 16514 comes
    /// after LAST_BOS_OPEN_DESTIME at 16516.
    /// </summary>
    public const int NO_KILLER = 15174;
    public const int FINAL_ATTACK = 16506;
    public const int HAS_NOT_BE_KILLED = 16507;
    public const int LAST_TOP_THREE = 16508;
    public const int COMMING_SOON = 16509;
    public const int LAST_MURDER = 16510;
    public const int EVERY_DAY_TIME_OPEN = 16515;
    public const int LAST_BOS_OPEN_DESTIME = 16516;
    public const int WILL_COME = 16514;
    public const int THIS_WORLD_BOSS_HAS_BE_KILLED = 16517;
    public const int NOTICY_TO_GET_REWARD = 16511;
    public const int CLEAR_CD = 16512;
    public const int HAS_NO_CD = 16513;
    public const int WORLD_BOSS_TIP_1 = 16519;
    public const int WORLD_BOSS_TIP_2 = 16520;
    public const int WORLD_BOSS_TIP_3 = 16521;
    public const int FIGHT_IN_CD = 16522;
    /// <summary>
    /// DAILY_TASK_PROMPT is 135580, outside the world boss run it is declared in.
    /// </summary>
    public const int DAILY_TASK_PROMPT = 135580;

    // 聊天
    public const int CAN_NOT_ENTER_SOCIETY_CHAT_CHANNAL = 26000;
    /// <summary>
    /// The chat keys run from 26000 to 26005 and from 26011 to 26020. The recording tips at 26008
    /// and 26009 are declared under the quality heading as CHAT_REC_STATE_TIP and
    /// CHAT_REC_CANCEL_Tip.
    /// </summary>
    public const int CAN_NOT_ENTER_VOICE = 26001;
    public const int ENTER_CHAT_CONTENT = 26002;
    public const int CHAT_TARGET_OFF_LINE = 26003;
    public const int CHAT_TOO_LOT = 26004;
    public const int SEND_CHAT_SUCCESS = 26005;
    public const int PLEASE_ENTER_RECEIVER = 26011;
    public const int CANT_CHAT_WITH_SELF = 26012;
    public const int YOU_ARE_OUT_OF_SOCIETY = 26013;
    public const int JOIN_A_SOCIETY_FIRSTLY = 26014;
    public const int YUNVA_NOT_INIT = 26015;
    public const int REC_TIME_TOO_SHORT = 26016;
    public const int NOT_TALK_AT_ALL = 26017;
    public const int RECOGNIZE_MEET_UNKNOW_ERROE = 26018;
    public const int NOT_HAVE_MIC_PERMISSION_TIP = 26019;
    public const int WORLD_CHAT_NOT_OPEN = 26020;

    // 钻石活动
    public const int ACT_DIAMOND_CHARGE_TIPS = 27000;
    /// <summary>
    /// The diamond activity keys take 27000 to 27006 and 27008 to 27010, in line order.
    /// </summary>
    public const int ACT_DIAMOND_COST = 27001;
    public const int ACT_DIAMOND_COST_TIPS = 27002;
    public const int ACT_DIAMOND_CHARGE = 27003;
    public const int ACT_DIAMOND_TIME = 27004;
    public const int ACT_DIAMOND_TIME_FORMAT = 27005;
    public const int ACT_DIAMOND_GETREWARD = 27006;
    public const int ACT_DIAMOND_COST_TITLE = 27008;
    public const int ACT_DIAMOND_CHARGE_TITLE = 27009;
    public const int ACT_DIAMOND_REWARD = 27010;
    /// <summary>
    /// HERO_LEVEL_UP, EQUIP_STRENGTHEN and EQUIP_REFINE are 150930 to 150932, six-digit values.
    /// </summary>
    public const int HERO_LEVEL_UP = 150930;
    public const int EQUIP_STRENGTHEN = 150931;
    public const int EQUIP_REFINE = 150932;
    /// <summary>
    /// Has the same value, 15091, as HERO_UP_STAR.
    /// </summary>
    public const int HERO_STAR_UP = 15091;

    // 品质
    public const int PURPLE_QUALITY = 220080;
    /// <summary>
    /// The quality keys run from PURPLE at 220080 through BLUE and GREEN to WHITE at 220083, then
    /// ORANGE and RED at 220084 and 220085. A colour's key here therefore cannot be found from its
    /// key in the 15065 to 15068 run by a fixed offset.
    /// </summary>
    public const int BLUE_QUALITY = 220081;
    public const int GREEN_QUALITY = 220082;
    public const int WHITE_QUALITY = 220083;
    public const int ORANGE_QUALITY = 220084;
    public const int RED_QUALITY = 220085;
    /// <summary>
    /// From LOAD_STORY_RESOURCE_TIP onward, the keys under this heading come from many ranges, so
    /// no value here can be worked out from its neighbour.
    /// </summary>
    public const int LOAD_STORY_RESOURCE_TIP = 13804;
    public const int HEROTEAM_SUPPORT = 150180;
    /// <summary>
    /// 26008 and 26009 continue the chat keys by value, though they are declared here.
    /// </summary>
    public const int CHAT_REC_STATE_TIP = 26008;
    public const int CHAT_REC_CANCEL_Tip = 26009;
    /// <summary>
    /// Shares 15225 with CUR_PRODUCT_SPEED.
    /// </summary>
    public const int MOP_UP_FIGHT_PROMPT2 = 15225;
    public const int FIGHT_PROMPT = 13621;
    public const int COME_TO_RECHARGE = 28001;
    public const int FIRST_RECHARGE_GET = 28002;
    public const int FIRST_RECHARGE_TIP = 28003;
    public const int COME_TO_BOUGHTS = 280011;
    public const int ACTIVITY_BOARDS = 280012;
    /// <summary>
    /// Shares 15116 with PROMPT_5. COME_TO_GLOD_FINGER on the next line is 151160.
    /// </summary>
    public const int GLOD_NOT_ENOUGH = 15116;
    public const int COME_TO_GLOD_FINGER = 151160;
    public const int REVERT_POWER = 135955;
    public const int NEXT_POWER_COME = 135956;
    public const int ALL_POWER_COME = 135957;
    public const int CURRENT_SERVER_NAME = 135951;
    public const int CURRENT_ID_NAME = 135952;
    public const int CHANGE_ICON_BTN = 135953;
    public const int CHANGE_NAME = 135954;
    public const int REMAIN_MOP_UP_COUNT = 154050;
    public const int BUY_MOP_UP_COUNT_PROMPT1 = 154051;
    public const int BUY_MOP_UP_COUNT_PROMPT2 = 154052;
    public const int MOP_UP_PROMPT2 = 154053;
    public const int BUY_MOP_UP_COUNT_SUNCCESS_PROMPT = 154054;
    /// <summary>
    /// NEW_SERVER_REWARD_TITLE to PLAYER_LEVEL_REWAED_ITEM2 mostly give second names to existing
    /// values: 13241 is OPEN_SERVICE_GIFT_BAG, 13243 is LOGIN_TO, 13244 is SEND_EPIC_EQUIP, 15174
    /// is INHERIT and 15199 is IS_AFFIRM_INHERIT. Only PLAYER_LEVEL_REWAED_TITLE,
    /// NEW_SERVER_REWARD_ITEM2 and PLAYER_LEVEL_REWAED_ITEM1 hold values that appear nowhere else
    /// here.
    /// </summary>
    public const int NEW_SERVER_REWARD_TITLE = 13241;
    public const int NEW_SERVER_REWARD_TIPS = 13243;
    public const int PLAYER_LEVEL_REWAED_TITLE = 15365;
    public const int PLAYER_LEVEL_REWAED_TIPS = 15174;
    public const int NEW_SERVER_REWARD_ITEM1 = 13244;
    public const int NEW_SERVER_REWARD_ITEM2 = 132440;
    public const int PLAYER_LEVEL_REWAED_ITEM1 = 13237;
    public const int PLAYER_LEVEL_REWAED_ITEM2 = 15199;
    public const int ACTIVITY_LEVEL_PROMPT = 15499;
    /// <summary>
    /// CONGRATULATIONS_TEXT to PACKAGE_TEXT step by one from 136081 to 136087. Within that run,
    /// 136085 is also GO_FOR_GET under the archaeology heading.
    /// </summary>
    public const int CONGRATULATIONS_TEXT = 136081;
    public const int MEMBER_TEXT = 136082;
    public const int THANKS_FOR_GAME = 136083;
    public const int ONLY_PLAN = 136084;
    /// <summary>
    /// Shares 136085 with GO_FOR_GET.
    /// </summary>
    public const int CAN_BOUGHT = 136085;
    public const int MONEY_TEXT = 136086;
    public const int PACKAGE_TEXT = 136087;

    // 宝箱
    public const int GOLD_CHEST_TEXT = 153902;
    /// <summary>
    /// The chest text keys fall from GOLD at 153902 to BRONZE at 153900, and their show keys fall
    /// from 15390 to 15388 in the same order. GET_TO_TARGET to ONLY_ONE_ITEM continue at 153903 to
    /// 153905.
    /// </summary>
    public const int WHITE_CHEST_TEXT = 153901;
    public const int BRONZE_CHEST_TEXT = 153900;
    public const int GOLD_CHEST_SHOW_TEXT = 15390;
    public const int WHITE_CHEST_SHOW_TEXT = 15389;
    public const int BRONZE_CHEST_SHOW_TEXT = 15388;
    /// <summary>
    /// 152361 sits next to TODAY_FIGHT_TIMES_OVER's 152362 by value, though it is declared here.
    /// </summary>
    public const int BOUGHT_CHEST_MAXCOUNT = 152361;
    public const int CHEST_NOT_ENOUGH = 13808;
    public const int GET_TO_TARGET = 153903;
    public const int CAN_BOUGHT_CHEST = 153904;
    public const int ONLY_ONE_ITEM = 153905;
    /// <summary>
    /// Has the same value, 13789, as BUY_COUNT under the conquest tower heading.
    /// </summary>
    public const int BUY_TRIAL_TITLE = 13789;
    /// <summary>
    /// The two content parts are 154409 and 154410, apart from their title.
    /// </summary>
    public const int BUY_TRIAL_CONTENT_PART1 = 154409;
    public const int BUY_TRIAL_CONTENT_PART2 = 154410;

    // 格斗大师
    public const int PRESTIGE = 13809;
    /// <summary>
    /// The fight master keys use values from 13809 to 13821. The count purchase keys and
    /// REVENGE_LIST take 15244 to 15248, 17771 and 138180.
    /// </summary>
    public const int FIGHT_MASTER_REWARD_TIP = 13810;
    public const int FIGHT_MASTER_WIN_TIP = 13811;
    public const int FIGHT_MASTER_ORDER_TIP_1 = 13812;
    public const int FIGHT_MASTER_REFRESH_TIP = 13813;
    public const int FIGHT_MASTER_ORDER_TIP_2 = 13814;
    public const int FIGHT_MASTER_STORE_BUY_SUCCESS = 13815;
    public const int FIGHT_MASTER_BUY_FIGHT_COUNT_TIP = 13817;
    public const int FIGHT_MASTER_USE_ADD_FIGHT_COUNT_PROP_SUCCESS = 13818;
    public const int BUY_FIGHT_COUNT_WITH_AMOUNT = 15247;
    /// <summary>
    /// 17771 belongs by value to the cheese keys 17764 to 17771. That run is spread over four
    /// headings: fight master here, feature purchase, recharge activity and the gnome treasure
    /// keys.
    /// </summary>
    public const int BUY_FIGHT_COUNT_WITH_AMOUNT_CHEESE = 17771;
    public const int ADD_FIGHT_COUNT_SUCCESS_WITH_AMOUNT = 15248;
    public const int REVENGE_LIST = 138180;
    public const int FIGHT_MASTER_NOT_CORRECT_TIME = 13819;
    public const int FIGHT_MASTER_CALCULATE_ORDER_TIP = 13820;
    public const int FIGHT_MASTER_CALCULATE_RECORD_TIP = 13821;
    public const int USE_PROP_LEVEL_NOT_ENOUGH = 153100;
    public const int BUY_FIGHT_COUNT_SUCCESS = 15244;
    public const int BUY_SNATCH_COUNT_SUCCESS = 15245;
    /// <summary>
    /// Has the same value, 132606, as HERO_SOUL_STONE under the achievement heading.
    /// SOUL_JADE_EQUIP below shares 132607 with EQUIP_SOUL_STONE.
    /// </summary>
    public const int SOUL_JADE_HERO = 132606;
    public const int SOUL_JADE_EQUIP = 132607;

    // 公会
    public const int CREATE_GUILD = 17301;
    /// <summary>
    /// The guild keys use 17301 to 17410 plus several six-digit runs, and line order differs from
    /// value order in places.
    /// </summary>
    public const int PLZ_SELECT_FLAG = 17302;
    public const int MODIFY_OPER = 17303;
    public const int PLZ_ENTER_GUILD_NAME = 17304;
    public const int ENTER_OPER = 17305;
    /// <summary>
    /// Shares 17306 with CANNOT_FIND_NO_NAME further down.
    /// </summary>
    public const int CHECK_GUILD_NAME = 17306;
    public const int CREATE_GUILD_LIMIT_1 = 17307;
    public const int CREATE_GUILD_LIMIT_2 = 17308;
    public const int CREATE_GUILD_LIMIT_3 = 17309;
    public const int ACCESS_APPLY = 17310;
    public const int ALL_ACCESS_APPLYS = 17311;
    public const int ALL_IGNORE_APPLYS = 17312;
    public const int ACCESS = 17313;
    public const int IGNORE_APPLY = 17314;
    public const int NOW_ON_LINE = 17315;
    public const int LAST_IN_LINE_TIME = 17316;
    public const int VIEW_APPLYS = 17317;
    public const int FIND_GUILD = 17318;
    public const int GUILD_MAMBER = 17319;
    public const int GUILD_DECLARE = 17320;
    public const int SEND_GUILD_APPLY = 17321;
    public const int WAIT_FOR_ACCESS = 17322;
    public const int RETURN_TO_LIST = 17323;
    public const int COULDNT_FIND_TARGET_GUILD = 17324;
    public const int GUILD_PRESIDENT = 17325;
    public const int GUILD_MEMBER_COUNT = 17326;
    public const int GUILD_ID = 17327;
    public const int TOTAL_ACTIVE_VALUE = 17328;
    public const int GUILD_POSITION_SIGN = 17329;
    public const int GUILD_MADUL = 17330;
    public const int NEAR_3_DAYS_ACTIVE = 17331;
    public const int GUILD_NOTICE = 17332;
    public const int GUILD_STORE_COMEIN_SOON = 17333;
    public const int GUILD_PVE_COMEIN_SOON = 17334;
    public const int CANNOT_DO_MANAGE = 17335;
    /// <summary>
    /// MONTH_SIGN and DAY_SIGN, 17336 and 17337, are reused as MONTH and DAY_1 under the login
    /// heading.
    /// </summary>
    public const int MONTH_SIGN = 17336;
    public const int DAY_SIGN = 17337;
    public const int GUILD_MEMBER_SIGN = 17338;
    public const int GUILD_STORE_SIGN = 17339;
    public const int GUILD_PVE_SIGN = 17340;
    public const int GUILD_MANAGEMENT = 17341;
    public const int GUILD_EVENTS = 17342;
    public const int NOTICE_TO_IN = 17343;
    public const int DECLARE_TO_OUT = 17344;
    public const int CHANGE_NOTICE = 17345;
    public const int CHANGE_DECLARE = 17346;
    public const int GUILD_POSITION = 17347;
    public const int WORSHIP = 17348;
    public const int WORSHIP_REWARD = 17349;
    public const int BROKEN_OUT_GUILD = 17350;
    public const int QUIT_GUILD = 17351;
    public const int HAS_MEMBER_BROKEN_WARNING = 17352;
    public const int HAD_WORSHIP_HIM = 17353;
    public const int TOO_LOWWER_TO_WORSHIP = 17354;
    public const int SURE_TO_QUIT_GUILD = 17355;
    /// <summary>
    /// SURE_TO_BROKEN_OUT_GUILD at 17401 and SURE_TO_TRANSFER_TO at 17387 are declared here, though
    /// their values sit with the 1738x and 1740x keys below.
    /// </summary>
    public const int SURE_TO_BROKEN_OUT_GUILD = 17401;
    public const int SURE_TO_TRANSFER_TO = 17387;
    public const int HAS_NO_POWER = 17356;
    public const int MAX_POSITION = 17357;
    public const int MIN_POSITION = 17358;
    public const int UP_POSITION = 17359;
    public const int DOWN_POSITION = 17360;
    public const int OPERATION_SUCCESS = 17361;
    public const int TRANSFER_GUILD = 17362;
    public const int KICKOUT_GUILD = 17363;
    public const int WORSHIP_TIP_1 = 17364;
    public const int WORSHIP_TIP_2 = 17365;
    public const int WORSHIP_TIP_3 = 17366;
    public const int CAN_GET_WORSHIP_REWARD = 17367;
    public const int GET_REWARD = 17368;
    public const int LAST_WORSHIP_TIMES = 17369;
    public const int WORSHIP_EVENTS = 17370;
    public const int WORSHIP_BOSS = 17371;
    /// <summary>
    /// Shares 17372 with GUILD_WORSHIP_GETGOLD. GUILD_WORSHIP_GETBADGE is 173721.
    /// </summary>
    public const int WILL_GET_ENERGY = 17372;
    public const int ITS_FREE = 17373;
    public const int WORSHIP_SUCCESS = 17374;
    public const int CANCEL_APPLY = 17375;
    public const int NOT_MEMBER_YET = 17376;
    public const int HAD_BROKEN_OUT_GUILD = 17377;
    public const int ACCESS_ONE_APPLY = 17378;
    public const int CHANGED_NOTICE = 17379;
    public const int CHANGED_DECLARE = 17380;
    public const int BE_KICKOUT = 17381;
    public const int GUILD_LEVEL_OPEN = 17382;
    public const int HAD_QUITED_GUILD = 17383;
    public const int TRANSFER_GUILD_TO_ONE = 17384;
    public const int USE_FOR_U = 17385;
    /// <summary>
    /// CHANGE_NOTICE_TIP to GUILD_TIPS_4 step by one from 173423 to 173428. These six-digit values
    /// differ from the five-digit 173xx keys around them.
    /// </summary>
    public const int CHANGE_NOTICE_TIP = 173423;
    public const int CHANGE_DECLARE_TIP = 173424;
    public const int GUILD_TIPS_1 = 173425;
    public const int GUILD_TIPS_2 = 173426;
    public const int GUILD_TIPS_3 = 173427;
    public const int GUILD_TIPS_4 = 173428;
    /// <summary>
    /// The success keys from NO_WORSHIP_REWARD to HAS_BAD_WORDS mostly take values from 17386 to
    /// 17410, out of line order; for example, CANCEL_APPLY_SUCCESS at 17391 comes after
    /// NOT_ACCESS_APPLY_SUCCESS at 17400.
    /// </summary>
    public const int NO_WORSHIP_REWARD = 17397;
    public const int SELECT_FLAG = 17395;
    public const int CHANGE_FLAG = 17396;
    public const int WORSHIP_NO_TIMES = 17398;
    public const int ACCESS_APPLY_SUCCESS = 17399;
    public const int NOT_ACCESS_APPLY_SUCCESS = 17400;
    public const int CANCEL_APPLY_SUCCESS = 17391;
    public const int SELECT_FLAG_SUCCESS = 17392;
    public const int CHANGE_FLAG_SUCCESS = 17393;
    public const int CREATE_GUILD_SUCCESS = 17394;
    public const int GET_WORSHIP_REWARD_SUCCESS = 17403;
    public const int UP_POSITION_SUCCESS = 17386;
    public const int DOWN_POSITION_SUCCESS = 17388;
    public const int TRANSFER_GUILD_SUCCESS = 17404;
    /// <summary>
    /// Has the same value, 17306, as CHECK_GUILD_NAME.
    /// </summary>
    public const int CANNOT_FIND_NO_NAME = 17306;
    public const int SUCCESS_KICKOUT_SOMEONE = 17405;
    public const int HAS_NO_APPLYED = 17406;
    public const int HAS_NO_APPLYS_INLIST = 17409;
    public const int LEFT_NEXT_CAN_APPLY_GUILD = 17410;
    public const int HAS_BAD_WORDS = 17407;
    /// <summary>
    /// VIP_LIMIT_WORSHIP moves to the 136xxx range at 136096. IMPEACH to GUILG_IMPEACH_DAILY use
    /// 173541 to 173544, with two 1361xx auction keys declared between them.
    /// </summary>
    public const int VIP_LIMIT_WORSHIP = 136096;
    public const int IMPEACH = 173541;
    public const int IMPEACH_TIPS = 173542;
    public const int IMPEACH_SUCCESS = 173543;
    public const int AUCTION_RECODE_TIPS = 136155;
    public const int GUILD_LASTTIME = 136157;
    public const int GUILG_IMPEACH_DAILY = 173544;
    /// <summary>
    /// Has the same value, 17372, as WILL_GET_ENERGY.
    /// </summary>
    public const int GUILD_WORSHIP_GETGOLD = 17372;
    public const int GUILD_WORSHIP_GETBADGE = 173721;
    /// <summary>
    /// GUILD_LEVEL_RULE_1 to GUILD_LEVEL_RULE_12 step by one from 136098 to 136109, so rule n is
    /// 136097 + n; for example, rule 5 is 136102. The next value after the run, 136110, is
    /// AUCTION_OVER_TIME.
    /// </summary>
    public const int GUILD_LEVEL_RULE_1 = 136098;
    public const int GUILD_LEVEL_RULE_2 = 136099;
    public const int GUILD_LEVEL_RULE_3 = 136100;
    public const int GUILD_LEVEL_RULE_4 = 136101;
    public const int GUILD_LEVEL_RULE_5 = 136102;
    public const int GUILD_LEVEL_RULE_6 = 136103;
    public const int GUILD_LEVEL_RULE_7 = 136104;
    public const int GUILD_LEVEL_RULE_8 = 136105;
    public const int GUILD_LEVEL_RULE_9 = 136106;
    public const int GUILD_LEVEL_RULE_10 = 136107;
    public const int GUILD_LEVEL_RULE_11 = 136108;
    public const int GUILD_LEVEL_RULE_12 = 136109;
    /// <summary>
    /// The guild level and auction keys from here use 136110 to 136147, out of line order.
    /// ONLY_PRESIDENT_CAN_OPEN, OPEN_NEED_COST_ACTIVITY and SURE_TO_OPEN are 136132, 136133 and
    /// 136134, and each is declared beside its reset counterpart at 136113, 136115 and 136118.
    /// </summary>
    public const int AUCTION_OVER_TIME = 136110;
    public const int NO_ONE_AUCTION_IF = 136111;
    public const int AUCTION_THIS_BOOTY = 136112;
    public const int ONLY_PRESIDENT_CAN_RESET = 136113;
    public const int ONLY_PRESIDENT_CAN_OPEN = 136132;
    public const int THIS_LEVEL_PROCESS = 136114;
    public const int RESET_NEED_COST_ACTIVITY = 136115;
    public const int OPEN_NEED_COST_ACTIVITY = 136133;
    public const int GUILD_NOW_ACTIVITY = 136116;
    public const int BOSS_HP_REVERT_RESET = 136117;
    public const int SURE_TO_RESET = 136118;
    public const int SURE_TO_OPEN = 136134;
    public const int THE_SOME_PICK = 136119;
    public const int TODAY_LEFT_BATTLE_TIMES = 136120;
    public const int CANNOT_FIGHT_NOW = 136121;
    public const int GUILD_LEVEL_OPENNING = 136122;
    public const int HAS_RUSHED = 136123;
    public const int OPEN_UP_THEN_OPEN = 136127;
    public const int OPEN_GUILD = 136128;
    public const int CANNOT_RESET_GUILD_LEVEL = 136129;
    public const int CANNOT_OPEN_GUILD_LEVEL = 136130;
    public const int THIS_AUCTION_OVER = 136143;
    public const int GUILD_LEVEL_HAS_UNLOCK = 136139;
    public const int OPEN_GUILD_LEVEL_TITLE = 136131;
    public const int RESET_GUILD_LEVEL = 136136;
    public const int GUILD_COIN_NOT_ENOUGH = 136137;
    public const int NEED_PASS_GUILD_LEVEL_CAN_UNLOCK = 136141;
    public const int PASS_NORMAL_LEVEL_CAN_UNLOCK = 136138;
    public const int CAN_FIGHT_SINCE_LEVEL_OPENED = 136135;
    /// <summary>
    /// Shares 152362 with HAVE_CHALLENGE_NUM, under the recharge activity heading.
    /// </summary>
    public const int TODAY_FIGHT_TIMES_OVER = 152362;
    public const int CAN_RESET_AT_DEAD = 136144;
    public const int GUILD_BOSS_DEAD = 136146;
    public const int NO_ONE_FIGHT = 136145;
    public const int GUILD_BOSS_BE_KILLED = 136147;
    public const int GUILD_COINS_NO_ENOUGH = 136140;
    /// <summary>
    /// GUILD_AUCTION_TIP_1 to TIP_5 step by one from 136150 to 136154.
    /// </summary>
    public const int GUILD_AUCTION_TIP_1 = 136150;
    public const int GUILD_AUCTION_TIP_2 = 136151;
    public const int GUILD_AUCTION_TIP_3 = 136152;
    public const int GUILD_AUCTION_TIP_4 = 136153;
    public const int GUILD_AUCTION_TIP_5 = 136154;

    // 功能购买
    public const int FUNC_BUY_PROMPT1 = 15251;
    /// <summary>
    /// Shares 15252 with FORGE.
    /// </summary>
    public const int FUNC_BUY_PROMPT2 = 15252;
    /// <summary>
    /// The feature purchase prompts do not follow their suffixes. PROMPT3 is 152340, PROMPT4 is
    /// 152300, PROMPT5 to PROMPT9 are 152341 to 152345, PROMPT10 is 15238, and PROMPT11 to PROMPT14
    /// are 152346 to 152349. The two CHEESE variants are 17769 and 17770.
    /// </summary>
    public const int FUNC_BUY_PROMPT3 = 152340;
    public const int FUNC_BUY_PROMPT4 = 152300;
    public const int FUNC_BUY_PROMPT4_CHEESE = 17769;
    public const int FUNC_BUY_PROMPT5 = 152341;
    public const int FUNC_BUY_PROMPT6 = 152342;
    public const int FUNC_BUY_PROMPT7 = 152343;
    public const int FUNC_BUY_PROMPT8 = 152344;
    public const int FUNC_BUY_PROMPT9 = 152345;
    public const int FUNC_BUY_PROMPT8_CHEESE = 17770;
    /// <summary>
    /// Has the same value, 15238, as MINE_LOCKED.
    /// </summary>
    public const int FUNC_BUY_PROMPT10 = 15238;
    /// <summary>
    /// Has the same value, 152346, as TODAY_BOUGHT_SPECIFIC_FIGHT_COUNT.
    /// </summary>
    public const int FUNC_BUY_PROMPT11 = 152346;
    public const int FUNC_BUY_PROMPT12 = 152347;
    public const int FUNC_BUY_PROMPT13 = 152348;
    public const int FUNC_BUY_PROMPT14 = 152349;

    // 黑市
    public const int FIND_BLACK_MASTER = 29201;
    /// <summary>
    /// The black market keys are 29201, 29203, 29204, 29206 and 29207, so the values step by more
    /// than one in places.
    /// </summary>
    public const int BLACK_MASTER_STAY_TIME = 29203;
    public const int BLACK_MASTER_LEAVE = 29204;
    public const int BLACK_MARKET_AUTO_REFRESH_TIP = 29206;
    public const int FOREVER_OPEN_TIP = 29207;

    // 状态效果
    public const int FEAR = 121001;
    /// <summary>
    /// FEAR to HEAL_MANUS step by one from 121001 to 121032 in line order, so the nth status
    /// effect, counting FEAR as 1, is 121000 + n. POISON here is 121002, and HEAL_MANUS, the 32nd,
    /// is 121032.
    /// </summary>
    public const int POISON = 121002;
    public const int BURN = 121003;
    public const int PAUSE = 121004;
    public const int NO_SKILL_SILENCE = 121005;
    public const int EXILE = 121006;
    public const int ATTACK_SPEED_ADD = 121007;
    public const int ATTACK_SPEED_MINUS = 121008;
    public const int MOVE_SPEED_ADD = 121009;
    public const int MOVE_SPEED_MINUS = 121010;
    public const int ATTACK_ADD = 121011;
    public const int ATTACK_MINUS = 121012;
    public const int HURTED_MINUS = 121013;
    public const int HURTED_ADD = 121014;
    public const int PHY_DEFFENCE_ADD = 121015;
    public const int PHY_DEFFENCE_MINUS = 121016;
    public const int MAGIC_DEFFENCE_ADD = 121017;
    public const int MAGIC_DEFFENCE_MINUS = 121018;
    public const int PHY_ATTACK_ADD = 121019;
    public const int PHY_ATTACK_MINUS = 121020;
    public const int MAGIC_ATTACK_ADD = 121021;
    public const int MAGIC_ATTACK_MINUS = 121022;
    public const int BLOOD_SUCK = 121023;
    public const int HIT_ADD = 121024;
    public const int HIT_MINUS = 121025;
    public const int DODGE_ADD = 121026;
    public const int DODGE_MINUS = 121027;
    public const int CRIT_ADD = 121028;
    public const int CRIT_MINUS = 121029;
    public const int FIGHT_TIME_ADD = 121030;
    public const int HEAL_ADD = 121031;
    public const int HEAL_MANUS = 121032;

    // 勇气试炼
    public const int COURAGE_TRIAL_TIP1 = 17500;
    /// <summary>
    /// The course tips run from 17500 to 17503. The mission tips are declared as 17515, 17517,
    /// 17516 and 17518, so MISSION_TIP2 holds the higher of the two middle values.
    /// </summary>
    public const int COURAGE_TRIAL_TIP2 = 17501;
    public const int COURAGE_TRIAL_TIP3 = 17502;
    public const int COURAGE_TRIAL_TIP4 = 17503;
    public const int COURAGE_TRIAL_MISSION_TIP1 = 17515;
    public const int COURAGE_TRIAL_MISSION_TIP2 = 17517;
    public const int COURAGE_TRIAL_MISSION_TIP3 = 17516;
    public const int COURAGE_TRIAL_MISSION_TIP4 = 17518;

    // 成就
    public const int TEAM_HERO = 29301;
    /// <summary>
    /// The achievement keys use 29301 to 29305. INPUT_ID_NOT_EMPTY and DRAGON_DEAD_PROMPT below are
    /// 134370 and 136195.
    /// </summary>
    public const int DUPLICATION_FIGHT = 29302;
    public const int EQUIP_JEWELRY_ACHIEVE = 29303;
    public const int OTHER_SUM_UP = 29304;
    public const int ACHIEVEMENT_PROGRESS = 29305;
    public const int INPUT_ID_NOT_EMPTY = 134370;
    public const int DRAGON_DEAD_PROMPT = 136195;
    /// <summary>
    /// EQUIP_SOUL_STONE and HERO_SOUL_STONE repeat 132607 and 132606 from SOUL_JADE_EQUIP and
    /// SOUL_JADE_HERO, declared here in the opposite line order.
    /// </summary>
    public const int EQUIP_SOUL_STONE = 132607;
    public const int HERO_SOUL_STONE = 132606;
    /// <summary>
    /// EQUIP_REFINE_PROMPT1 to PROMPT4 step by one from 13105 to 13108.
    /// </summary>
    public const int EQUIP_REFINE_PROMPT1 = 13105;
    public const int EQUIP_REFINE_PROMPT2 = 13106;
    public const int EQUIP_REFINE_PROMPT3 = 13107;
    public const int EQUIP_REFINE_PROMPT4 = 13108;

    // 充值活动
    public const int TOGETHER_CHARGE_CONDITION = 27011;
    /// <summary>
    /// The condition keys run from 27011 to 27018, continuing the diamond activity keys at 27000 to
    /// 27010.
    /// </summary>
    public const int TOGETHER_COST_CONDITION = 27012;
    public const int EVERY_CHARGE_CONDITION = 27013;
    public const int LAST_EVERY_CHARGE_CONDITION = 27014;
    public const int LAST_TOGETHER_CHARGE_CONDITION = 27015;
    public const int GOLD_CHESH_CONDITION = 27016;
    public const int ACTIVITY_OVER_PROMPT = 27017;
    public const int ACTIVITY_OVER_REFRESH = 27018;
    public const int JEWELRY_WARNING_PROMPT = 135340;
    /// <summary>
    /// The recruit activity keys use 270164 to 270181, out of line order.
    /// MUST_GET_QUALITY_HEROS_THIS_TIME is 270176 and NOT_OPEN_TIP is 270177, after the
    /// introduction parts at 270172 to 270174.
    /// </summary>
    public const int MUST_GET_QUALITY_HEROS = 270164;
    public const int MUST_GET_QUALITY_HEROS_THIS_TIME = 270176;
    public const int TIME_LIMIT_INTRODUCTION_PART1 = 270172;
    public const int TIME_LIMIT_INTRODUCTION_PART2 = 270173;
    public const int TIME_LIMIT_INTRODUCTION_PART3 = 270174;
    public const int NOT_OPEN_TIP = 270177;
    /// <summary>
    /// Has the same value, 15229, as PRODUCT_RANGE.
    /// </summary>
    public const int BUY_SPECIFIC_COUNT_FIGHT_COUNT = 15229;
    /// <summary>
    /// Has the same value, 152346, as FUNC_BUY_PROMPT11. The specific count keys below take 152350
    /// to 152353 in an order that differs from their values.
    /// </summary>
    public const int TODAY_BOUGHT_SPECIFIC_FIGHT_COUNT = 152346;
    public const int ADD_SPECIFIC_RESET_COUNT = 152353;
    public const int INCREASE_VIP_TO_SPECIFIC_LEVEL_TO_BUY = 152350;
    public const int BUY_SPECIFIC_COUNT_RESET_COUNT = 152352;
    public const int TODAY_BOUGHT_SPECIFIC_RESET_COUNT = 152351;
    public const int ACTIVITY_END_TIME = 270178;
    public const int FREE_RECRUIT = 270180;
    public const int AFTER_FREE = 270181;
    public const int MOP_UP_VIP_PROMPT1 = 152250;
    public const int MOP_UP_VIP_PROMPT2 = 152251;
    /// <summary>
    /// MONEY_CARD to GET_ENERGY take 135585 to 135593, with BUY_FOREVER_CARD_CONTENT at 135593
    /// declared before DAILY_BUY at 135589.
    /// </summary>
    public const int MONEY_CARD = 135585;
    public const int LAST_DAY_COUNT = 135586;
    public const int NOT_BUY = 135587;
    public const int BUY_MONTH_CARD_CONTENT = 135588;
    public const int BUY_FOREVER_CARD_CONTENT = 135593;
    public const int DAILY_BUY = 135589;
    public const int DAILY_GET_ENERGY_CONTENT = 135590;
    public const int NO_REACH_TIME = 135591;
    public const int GET_ENERGY = 135592;
    /// <summary>
    /// The VIP extension keys run from 152354 to 152371. The CHEESE variants, 17767 and 17768, are
    /// placed after the battle tips they stand beside.
    /// </summary>
    public const int CAN_NOT_INCREASE_VIP_TO_ADD_BUY_COUNT = 152354;
    public const int EXTEND_VIP_CANBUY_NUM = 152355;
    public const int EXTEND_VIP_CANBUY_ENERY = 152356;
    public const int EXTEND_VIP_CANBUY_FUNCTION = 152357;
    public const int HAVE_BUY_VIP_COUNTS = 152358;
    public const int HAVE_BOUGHT_VIP_COUNTS = 152359;
    public const int HAVE_MAX_VIPS_COUNTS = 152360;
    public const int GET_CHALLENGE_VIP_TIPS = 152363;
    public const int GET_RESTE_VIP_TIPS = 152364;
    public const int GET_ENERY_VIP_TIPS = 152365;
    public const int GET_REWARD_VIP_TIPS = 152366;
    public const int GET_BATTLE_VIP_TIPS = 152367;
    public const int GET_BATTLE_VIP_TIPS_CHEESE = 17767;
    /// <summary>
    /// Has the same value, 152362, as TODAY_FIGHT_TIMES_OVER.
    /// </summary>
    public const int HAVE_CHALLENGE_NUM = 152362;
    public const int GET_OVER_RESET_TIPS = 152368;
    public const int GET_OVER_ENERY_TIPS = 152369;
    public const int GET_OVER_REWARD_TIPS = 152370;
    public const int GET_OVER_BATTLE_TIPS = 152371;
    public const int GET_OVER_BATTLE_TIPS_CHEESE = 17768;

    // 寻宝
    public const int ACTIVITY_SCORE_RADK = 270192;
    /// <summary>
    /// The treasure keys up to SELECT_SCORE_REWARD_PROMPT4 use 270192 to 270209, out of line order.
    /// MY_SCORE is at 270167 and TREASURE_TPS4 at 2702041, a seven-digit value.
    /// </summary>
    public const int TREASURE_ONE_TIME = 270193;
    public const int TREASURE_TEN_TIME = 270194;
    public const int FREE_TREASURE = 270195;
    public const int TREASURE_PROMPT1 = 270196;
    public const int CURRENT_RANK = 270197;
    public const int SCORE_RANK_REWARD = 270198;
    public const int SELECT_SCORE_REWARD_PROMPT1 = 270199;
    public const int SELECT = 270200;
    public const int TREASURE_TIME_DOWN = 270209;
    public const int MY_SCORE = 270167;
    public const int REWARD_GET_TIME = 270201;
    public const int TREASURE_TPS1 = 270202;
    public const int TREASURE_TPS2 = 270203;
    public const int TREASURE_TPS3 = 270204;
    public const int TREASURE_TPS4 = 2702041;
    public const int SELECT_SCORE_REWARD_PROMPT2 = 270205;
    public const int SELECT_SCORE_REWARD_PROMPT3 = 270206;
    public const int SELECT_SCORE_REWARD_PROMPT4 = 270207;
    /// <summary>
    /// VIP_WELFARE to CAN_GET_REWARD use 122150 to 122154, with VIP_REWARD_PROMPT1 at 122154
    /// declared before PROMPT2 at 122152.
    /// </summary>
    public const int VIP_WELFARE = 122150;
    public const int RECHARGE_REACH = 122151;
    public const int VIP_REWARD_PROMPT1 = 122154;
    public const int VIP_REWARD_PROMPT2 = 122152;
    public const int CAN_GET_REWARD = 122153;
    public const int ORANGE_HERO = 136160;
    public const int DOUBLE_DIAMOND_TIP1 = 270210;
    public const int DOUBLE_DIAMOND_TIP2 = 270211;
    public const int DOUBLE_DIAMOND_TIP3 = 270212;
    /// <summary>
    /// REST_COUNT and ACT_RECUIT_LAST_TIMES below are both 2702121. MALL_DOUBLE_DIAMOND_TIP is
    /// 2702122.
    /// </summary>
    public const int REST_COUNT = 2702121;
    public const int MALL_DOUBLE_DIAMOND_TIP = 2702122;
    public const int PASS_LEVEL_ID = 270213;
    public const int CONVERT_PROMPT = 270214;
    public const int TIME_LIMIT_CONVERT = 270215;
    public const int DAILY_CONVERT_COUNT = 270216;
    public const int DAILY_BUY_COUNT = 2702161;
    public const int TAILOR_REFRESH_PROMP = 137664;
    public const int HAVE_GET_ALL_REWARDS = 25011;
    public const int ACT_RECUIT_NOWPRICE = 28010;
    /// <summary>
    /// Has the same value, 2702121, as REST_COUNT.
    /// </summary>
    public const int ACT_RECUIT_LAST_TIMES = 2702121;
    public const int ACT_RECUIT_MOVE_RECUIT = 28011;

    // 考古
    public const int ARCH_HERO_TIP = 138003;
    /// <summary>
    /// ARCH_HERO_TIP to ARCH_NEXT_TIME_BINGO_EQUIP step by one from 138003 to 138015.
    /// </summary>
    public const int ARCH_EQUIP_TIP = 138004;
    public const int ARCH_ONE_TIME = 138005;
    public const int ARCH_TEN_TIME = 138006;
    public const int ARCH_WEEK_HOT = 138007;
    public const int ARCH_DAY_HOT = 138008;
    public const int ARCH_HERO_TITLE = 138009;
    public const int ARCH_EQUIP_TITLE = 138010;
    public const int ARCH_MUST_BINGO_TIP_HERO = 138011;
    public const int ARCH_MUST_BINGO_TIP_EQUIP = 138012;
    public const int ARCH_INCREASE_VIP_TIP = 138013;
    public const int ARCH_NEXT_TIME_BINGO_HERO = 138014;
    public const int ARCH_NEXT_TIME_BINGO_EQUIP = 138015;
    /// <summary>
    /// CENTER_BOTTOM_ROW and CENTER_TOP_ROW, 150181 and 150182, sit next to HEROTEAM_SUPPORT at
    /// 150180 by value. The lineup prompts and FIGHT_LIST_SAVE_SUCCESS fill 150183 to 150186 and
    /// 150189.
    /// </summary>
    public const int CENTER_BOTTOM_ROW = 150181;
    public const int CENTER_TOP_ROW = 150182;
    public const int SET_FIGHT_LIST_PROMPT1 = 150183;
    public const int SET_FIGHT_LIST_PROMPT2 = 150184;
    public const int SET_FIGHT_LIST_PROMPT3 = 150185;
    public const int SET_FIGHT_LIST_PROMPT4 = 150189;
    /// <summary>
    /// The conquest reward keys run from 138022 to 138025, just above DEAD_HERO_NOT_OVER_MUSH at
    /// 138021.
    /// </summary>
    public const int COMQUEST_REWARD_PROMPT1 = 138022;
    public const int COMQUEST_REWARD_PROMPT2 = 138023;
    public const int COMQUEST_REWARD_MUSTBE_GET = 138024;
    public const int COMQUEST_REWARD_MAYBE_GET = 138025;
    public const int AREA_VIP_CONTROL = 134656;
    /// <summary>
    /// Has the same value, 136085, as CAN_BOUGHT.
    /// </summary>
    public const int GO_FOR_GET = 136085;
    public const int FIGHT_LIST_SAVE_SUCCESS = 150186;
    public const int SELF_OUTPUT_HURT = 136211;
    public const int ENEMY_OUTPUT_HURT = 136212;
    /// <summary>
    /// WEEK_SIGN_IN_TITLE and WEEK_SIGN_IN_TIP, 21017 and 21018, follow the sign-in keys at 21003
    /// to 21015.
    /// </summary>
    public const int WEEK_SIGN_IN_TITLE = 21017;
    public const int WEEK_SIGN_IN_TIP = 21018;
    public const int HERO_UP_TO_ORANGE_INTRODUCTION = 152001;
	
    public const int REFRESH = 17833;//刷新						
						
	// 历程副本						
    public const int JOURNEY_ANALYSE_1 = 17601;//历程剖析-第%s次剖析						
    /// <summary>
    /// The journey keys step by one from 17601 to 17619 in line order. JOURNEY_ANALYSE_1 above has
    /// one %s slot, for the round.
    /// </summary>
    public const int JOURNEY_ANALYSE_2 = 17602;//章节通关更难奖励						
    public const int JOURNEY_ANALYSE_3 = 17603;//历程币总产出						
    public const int JOURNEY_ANALYSE_4 = 17604;//历程币总消耗						
    public const int JOURNEY_ANALYSE_5 = 17605;//我的历程币						
    public const int JOURNEY_ANALYSE_6 = 17606;//章节通关奖励						
    public const int JOURNEY_ANALYSE_7 = 17607;//碎片/神器20%察见几率，属性30%察见几率，其它50%察见几率						
    public const int JOURNEY_ANALYSE_8 = 17608;//出现额外奖励概率						
    public const int JOURNEY_CANNOT_FIGHT = 17609;//挑战次数已用完						
    public const int JOURNEY_COIN = 17610;//历程币						
    public const int JOURNEY_COIN_NOT_ENOUGH = 17611;//历程币不足，无法刷新奖励						
    public const int JOURNEY_CANNOT_RAID = 17612;//您本次通关未超过上次通关的历程AI，无法刷历程币。挑战更高的历程AI才可使用刷历程币一扫降魔。						
    public const int JOURNEY_RAID_LAB = 17613;//一扫到底						
    public const int JOURNEY_RAID_WARRNING_1 = 17614;//已经没有收益了						
    public const int JOURNEY_RAID_WARRNING_2 = 17615;//次数不足						
    public const int JOURNEY_RAID_WARRNING_3 = 17616;//扫荡完成						
    public const int JOURNEY_RAID_WARRNING_4 = 17617;//获得历程币						
    public const int JOURNEY_RESET_WARRNING = 17618;//可以重置本章						
    public const int JOURNEY_NO_TIMES_REFRESH = 17619;//没有刷新次数了						

    /// <summary>
    /// ADJUST is 17868, while the tailor level-up keys below step by one from 137674 to 137685.
    /// </summary>
    public const int ADJUST = 17868;//调整						
    public const int TAILOR_LEVUP_BUTTOMTIP = 137674;//领取周奖励需消耗1加速饼干						
    public const int TAILOR_LEVUP_TODAY_PROGRESS = 137675;// 今日进度						
    public const int TAILOR_LEVUP_EXOERIENCE = 137676;// 通关获得	提交经验						
    public const int TAILOR_LEVUP_CANNOT_TIMES = 137677;// 今日剩余次数不足	，无法通过地穴练兵总结出经验!						
    public const int TAILOR_LEVUP_CANNOT_REWARDS = 137678;// 现有加速饼干数量	不足						
    public const int TAILOR_LEVUP_PAPER = 137679;// 兵法	可通过						
    public const int TAILOR_LEVUP_JEWECOUNT = 137680;// 饰品提交	h	h						
    public const int TAILOR_LEVUP_PAPERCOUNT = 137681;// 兵法提交	h	h						
    public const int TAILOR_LEVUP_STUFFCOUNT = 137682;// 材料提交	h	h						
    public const int TAILOR_LEVUP_SUCCES = 137683;// 兵法突破成功！						
    public const int TAILOR_LEVUP_REWARD_PERVIEW = 137684;// 奖励预览						
    public const int TAILOR_LEVUP_BIG_LEVEL = 137685;// 历程层数达到第三章才可进行兵法突破						
						
    /// <summary>
    /// GNOME_TREASURE_RULE_1 to RULE_12 step by one from 17705 to 17716, so rule n is 17704 + n.
    /// </summary>
    public const int GNOME_TREASURE_RULE_1 = 17705;//1.每天（12点）刷新白天矿点(无法采集)，(四点之后)刷新夜间矿点(无法采集)，按照时间开启不同矿点,开启矿点有采集时间限制，蓝色矿点两小时，紫色矿点四小时，橙色矿点八小时。持续采集直至超过限定时间，采集缩时开采券可快速结束采集--换取等值资源。						
    public const int GNOME_TREASURE_RULE_2 = 17706;//2. 每天四点之后侏儒宝藏开启，最多在矿点内获得24小时(玩家等级决定)的产量，到达产量上限，将无法继续采集，必须回收资源，回收矿点立马关闭矿点。最低1小时产量						
    public const int GNOME_TREASURE_RULE_3 = 17707;//3. 每天4点至次日12点开启各种等级侏儒宝藏(0:00之前必须开启才有瓦尔基里的认可)(0:00-4:00可清除上次数据)，每个宝藏必须拥有英雄出战，不同星级、等级、进阶的英雄拥有不同的宝藏单位时间产量。每天只能出战7次-每场上限七小时(采集时间到七小时才能挑战)-0小时可以立即终止采集(时间耗尽终止耗时限制)。                                                                                                                                         					
    public const int GNOME_TREASURE_RULE_4 = 17708;//4. 两种方式进入侏儒的宝藏战，一是挖掘队长，二是加入队长。队长不在可迁移到副队长。						
    public const int GNOME_TREASURE_RULE_5 = 17709;//5. 每个队伍长最大可邀请9位小队长，小队长最大可邀请9位队员						
    public const int GNOME_TREASURE_RULE_6 = 17710;//6. 只有打完一个为侏儒的宝藏战才能出战另一个为侏儒的宝藏。						
    public const int GNOME_TREASURE_RULE_7 = 17711;//7. 侏儒的宝藏可被掠夺，掠侏儒的宝藏战绩可获得追加收入。成功掠侏儒的宝藏可获得7小时复仇状态，此时该侏儒宝藏不可被掠夺，可主动攻击所有掠夺侏儒宝藏的玩家，玩家可法外开恩，放过小偷。						
    public const int GNOME_TREASURE_RULE_8 = 17712;//8.可主动攻击玩家拥有的侏儒的宝藏工具：聚宝盆。						
    public const int GNOME_TREASURE_RULE_9 = 17713;//9.掠夺不消耗挑战次数，玩家可主动攻击，扫荡在相应的副本进行，玩家组队掠夺侏儒的宝藏，队伍内可掠夺拥有保护状态的侏儒的宝藏，队长不在可迁移到副队长。如果想进光敞亮打剁，自己开打。						
    public const int GNOME_TREASURE_RULE_10 = 17714;//10. 侏儒宝藏玩家战力为战斗力的20%。						
    public const int GNOME_TREASURE_RULE_11 = 17715;//11. 玩家战斗力越高，采集矿点等级越高，侏儒宝藏收益越大。侏儒的宝藏的额外收益可按权重分配						
    public const int GNOME_TREASURE_RULE_12 = 17716;//【服务器提示】V1.2.2
    /// <summary>
    /// The three cheese recovery keys, 17764 to 17766, start the cheese run, which continues in
    /// other blocks up to 17771.
    /// </summary>
    public const int CHEESE_RECOVER_INFO = 17764;
    public const int CHEESE_RECOVER_NEXT = 17765;
    public const int CHEESE_RECOVER_ALL = 17766;
    /// <summary>
    /// The gnome treasure keys use 17717 to 17798 but are declared in an order unrelated to their
    /// values. For example, NOT_SELECT_HERO to CAN_NOT_SEARCH_MINE, at 17774 to 17779, are declared
    /// between SEARCH_MINE at 17726 and CAN_SNATCH at 17728.
    /// </summary>
    public const int GNOME_TREASURE_DEFEND_ORDER = 17717;//防守顺序						
    public const int GNOME_TREASURE_CHECK_RULE = 17718;//产量规则						
    public const int GNOME_TREASURE_INVITED_HISTORY = 17719;//邀请记录						
    public const int GNOME_TREASURE_MINING = 17721;//开采中						
    public const int GNOME_TREASURE_INVITE_DEFEND = 17722;//邀请助战						
    public const int GNOME_TREASURE_REST_MINE_TIME = 17723;//矿点开启剩余时间						
    public const int GNOME_TREASURE_MINE_SPEED = 17724;//涨幅速度						
    public const int GNOME_TREASURE_SEARCH_MINE = 17726;//搜索矿点						
    public const int GNOME_TREASURE_NOT_SELECT_HERO = 17774;
    public const int GNOME_TREASURE_HAS_DEAD_HERO = 17775;
    public const int GNOME_TREASURE_MINE_SUCCESS = 17776;
    public const int GNOME_TREASURE_INVITE_SUCCESS = 17777;
    public const int GNOME_TREASURE_CAN_NOT_JOIN_SAME_MINE = 17778;
    public const int GNOME_TREASURE_CAN_NOT_SEARCH_MINE = 17779;
    public const int GNOME_TREASURE_CAN_SNATCH = 17728;//掠夺时间规则						
    public const int GNOME_TREASURE_ASSIGN_TEAM = 17729;//分配队长						
    public const int GNOME_TREASURE_DEAD = 17781;
    public const int GNOME_TREASURE_THIS_HERO_IS_DEAD = 17782;
    public const int GNOME_TREASURE_THIS_HERO_IN_OTHER_MINE = 17783;
    /// <summary>
    /// The numbered help lines use 17730 to 17738, with the result keys at 17784 and 17785 declared
    /// among them.
    /// </summary>
    public const int GNOME_TREASURE_ONE_HOST = 17730;// 1、每个侏儒宝藏中的每个英雄上限为7小时。            						
    public const int GNOME_TREASURE_DEN_REWARDS = 17731;//2、宝藏额外产出可按照队员设定的百分比	进行产出。					
    public const int GNOME_TREASURE_DEPEND_REWARD = 17732;// 3、采集结束后额外产出可领取。							
    public const int GNOME_TREASURE_DEPEND_DECIDED = 17784;
    public const int GNOME_TREASURE_LOST_MONEY = 17733;//4、采集中队长可以设置每位队员产出权重	，项目结束后按照权重比例领取产出缩时杂货。					
    public const int GNOME_TREASURE_NO_REWARD = 17785;
    public const int GNOME_TREASURE_ENERGY_CHESSE = 17734;//5、采集结束前，无法使用改变力的奶	酪。					
    public const int GNOME_TREASURE_SOCIETY_DEFEND = 17735;//6、邀请助战可多次使用氏族参战。						
    public const int GNOME_TREASURE_FRIEND_DEFEND = 17736;//7、邀请助战可多次使用好友参战。						
    public const int GNOME_TREASURE_INVITE_SOCIETY = 17737;//7、 一键邀请1位氏族在线成员，剩					
    /// <summary>
    /// The recorded text has one %s slot, for the invitations left.
    /// </summary>
    public const int GNOME_TREASURE_INVITE_FRIEND = 17738;//8、 一键邀请1位好友，剩余%s					
    public const int GNOME_TREASURE_INVITE = 17741;					
    public const int GNOME_TREAURE_ALL_SOCIETY = 17742;//已选择-全部氏族					
    public const int GNOME_TREASURE_ALL_FRIEND = 17743;//已选择-全部好友					
    public const int GNOME_TREASURE_UPDATE = 17744;//刷新列表					
    public const int GNOME_TREASURE_SELECTED_ITEM = 17745;//选中同类					
    public const int GNOME_TREASURE_SELECTED_ALL = 17746;//全部选择					
    public const int GNOME_TREASURE_CLEAR_ALL = 17747;//全部取消					
    public const int GNOME_TREASURE_CONFIRM = 17748;//确定					
    public const int GNOME_TREASURE_CURRENT_MAN = 17749;//当前非队长，,无法修改callingCount					
    public const int GNOME_TREASURE_NO_HAVE = 17759;
    public const int GNOME_TREAUSER_CANOT_NULL = 17761;
    public const int GNOME_TREASURE_SENDS = 17763;
    /// <summary>
    /// MINE_AMOUNT_MAX and THIS_KIND_MINE_AMOUNT_MAX, at 17772 and 17773, sit just below the 17774
    /// to 17779 result keys declared above them.
    /// </summary>
    public const int GNOME_TREASURE_MINE_AMOUNT_MAX = 17772;
    public const int GNOME_TREASURE_THIS_KIND_MINE_AMOUNT_MAX = 17773;
    public const int GNOME_TREASURE_TOTAL_RESOUURCES = 17753;//总产量					
    public const int GNOME_TREASURE_JOIN_SUCCESS = 17786;
    public const int GNOME_TREASURE_BUY_CHEESE_SUCCESS = 17787;
    public const int GNOME_TREASURE_SELECT_RESOURCE_TITLE = 17788;
    public const int GNOME_TREASURE_SELECT_TIME_TITLE = 17789;
    public const int GNOME_TREASURE_CAN_SEARCH_AFTER_GET = 17791;
    public const int GNOME_TREASURE_SNATCH_UNUSEFUL_TIP = 17792;//掠夺成功将获得其他玩家该项目中的产出，矿点保护状态的侏儒宝藏不可被掠夺					
    public const int GNOME_TREASURE_OVERDUE_CAN_NOT_JOIN = 17793;//过期不可加入项目					
    public const int GNOME_TREASURE_OVERDUE = 17794;//矿点保护状态中					
    public const int GNOME_TREASURE_JOIN_A_JOINED_MINE_TIP = 17795;//该党项目您已经参加，无法重复加入					
    /// <summary>
    /// The recorded text has one %s slot, for the total mine count.
    /// </summary>
    public const int GNOME_TREASURE_SEARCH_TIP_DURING_BATTLE = 17780;//总矿点数量：为%s个，您当前正在矿点中采矿，无法搜索附近矿点，是否在正在搜索的矿点中查找	
    /// <summary>
    /// The recorded text has one %s slot, for the treasure name.
    /// </summary>
    public const int GNOME_TREASURE_ATTACK_AVLID_TIME = 17797;//过挑战侏儒，您将会不守宝藏，队长让出该结构，去到您挑战侏儒的结构采集宝藏，该操作无法取消。（侏儒宝藏: %s）					
    /// <summary>
    /// The recorded text has one %s slot, for the minutes of output.
    /// </summary>
    public const int GNOME_TREASURE_CAN_PRODUCT_RESOURCE = 17798;//当前等级矿点可获得%s分钟的产量					

    /// <summary>
    /// QUIT_GAME is 1371721, a seven-digit value. GAME_QUIT_PROMPT at 200388, under the login
    /// heading, is a separate key.
    /// </summary>
    public const int QUIT_GAME = 1371721;
    public const int GUILD_STORE_FRESH_PROMPT = 136097;
    /// <summary>
    /// JEWELRY_EXCHANGE_TIPS to STRENGTH_LEVEL_TIP step by one from 200021 to 200025. The hero keys
    /// after them use 152002 to 152005, and HERO_UP_TO_ORANGE_INTRODUCTION, at 152001, is declared
    /// under the archaeology heading.
    /// </summary>
    public const int JEWELRY_EXCHANGE_TIPS = 200021;
    public const int JEWELRY_EXCHANGE_SUCCESS = 200022;
    public const int JEWELRY_EXCHANGE_FAIL = 200023;
    public const int JEWELRY_EXCHANGE_BTNT = 200024;
    public const int STRENGTH_LEVEL_TIP = 200025;
    public const int HERO_ATTRIBUTES_IMPROVE_BIG = 152002;
    public const int RED_HERO = 152003;
    public const int NEED_STAR_TO_UP = 152004;
    public const int PURPLE_HERO = 152005;

    // 铭文
    public const int N_LEVEL_TO_UNLOCK = 18310;
    /// <summary>
    /// The inscription keys mostly lie in 18272 to 18317 and are out of line order. Several values
    /// repeat: POSY_COMPOSE reuses COMPOSE's 15334, and 18305 and 18312 each have two names below.
    /// </summary>
    public const int POSY_GRAVE = 18272;
    public const int POSY_CHANGE = 18273;
    public const int POSY_DIAMOND_GRAVE = 18274;
    public const int POSY_GRAVE_TEN_TIMES = 18275;
    public const int POSY_COMPOSE_PRESTO = 18276;
    public const int POSY_WILL_CHANGE_POSY = 18277;
    public const int POSY_TARGET_POSY = 18278;
    public const int POSY_CHOOSE_NEED_CHANGE_POSY = 18279;
    public const int POSY = 18280;
    public const int POSY_INSERT = 18281;
    public const int POSY_BAG = 18282;
    public const int POSY_DIAMOND_GRAVE_TIP = 18283;
    public const int POSY_DIAMOND_GRAVE_SUCCESS = 18284;
    public const int POSY_ADD_POSY_TIP = 18285;
    public const int POSY_ATTRIBUTE = 18286;
    public const int POSY_ATTRIBUTE_ACTIVATE_ = 18287;
    /// <summary>
    /// 18311 sits between 18287 and 18292 in line order. It is next by value to N_LEVEL_TO_UNLOCK
    /// at 18310.
    /// </summary>
    public const int POSY_INISET_N_NUMBE_N_LEVEL_POSY = 18311;
    public const int POSY_ATTRIBUTE_ADD_N = 18292;
    public const int POSY_CHANGE_NEED_SELECT_FIRST = 18293;
    public const int POSY_GRAVE_HEIP_1 = 18294;
    public const int POSY_GRAVE_HEIP_3 = 18296;
    public const int POSY_GRAVE_HEIP_4 = 18297;
    public const int POSY_COMPOSE_HELP_1 = 18298;
    public const int POSY_COMPOSE_HELP_2 = 18299;
    public const int POSY_COMPOSE_HELP_3 = 18300;
    public const int POSY_COMPOSE_HELP_4 = 18301;
    public const int POSY_CHANGE_HELP_1 = 18302;
    public const int POSY_CHANGE_HELP_2 = 18303;
    public const int POSY_CHANGE_HELP_3 = 18304;
    /// <summary>
    /// Has the same value, 15334, as COMPOSE under the recruit heading.
    /// </summary>
    public const int POSY_COMPOSE = 15334;
    public const int POSY_NO_POSY_TO_INSERT = 18305;
    public const int POSY_SELECT_POSY = 18290;
    public const int POSY_NUM_NOT_ENOUGH = 18309;
    /// <summary>
    /// Has the same value, 18305, as POSY_NO_POSY_TO_INSERT.
    /// </summary>
    public const int POSY_NOT_CAN_WEAR = 18305;
    public const int POSY_NOT_ADD_ATTRIBUTES = 18289;
    public const int POSY_MAX_LEVEL_ITEM = 18291;
    public const int POSY_NEED_FIVE_ITEM = 18312;
    /// <summary>
    /// Has the same value, 18312, as POSY_NEED_FIVE_ITEM. POSY_NO_COMPOSE_GRAVERS is 18313 and
    /// POSY_NO_TRANSFROM_GRAVER is 18314.
    /// </summary>
    public const int POSY_NO_COMPOSE_GRAVER = 18312;
    public const int POSY_NO_TRANSFROM_GRAVER = 18314;
    public const int POSY_NO_COMPOSE_GRAVERS = 18313;
    public const int POSY_NO_ANY_POSY = 18315;
    public const int POSY_LOW_TO_HIGH = 18316;
    /// <summary>
    /// POSY_CONFIRM_COMPOSE is 183161, a six-digit value, declared after POSY_LOW_TO_HIGH at 18316.
    /// </summary>
    public const int POSY_CONFIRM_COMPOSE = 183161;
    public const int POSY_ADD_SEUCCESS = 18317;

    // 排位赛
    public const int QUALIFY_ORDERREWARD = 17831;
    /// <summary>
    /// The qualifying keys use 17828 to 17871, several of them out of line order. QUALIFY_RULE1 to
    /// RULE14 step by one from 17853 to 17866, so rule n is 17852 + n, and 17852 itself is
    /// QUALIFY_RULETITLE.
    /// </summary>
    public const int QUALIFY_BESTBADGE = 17828;
    public const int QUALIFY_BESTORDER = 17829;
    public const int QUALIFY_RULETITLE = 17852;
    public const int QUALIFY_DALIYREWARD = 17830;
    public const int QUALIFY_RULE1 = 17853;
    public const int QUALIFY_RULE2 = 17854;
    public const int QUALIFY_RULE3 = 17855;
    public const int QUALIFY_RULE4 = 17856;
    public const int QUALIFY_RULE5 = 17857;
    public const int QUALIFY_RULE6 = 17858;
    public const int QUALIFY_RULE7 = 17859;
    public const int QUALIFY_RULE8 = 17860;
    public const int QUALIFY_RULE9 = 17861;
    public const int QUALIFY_RULE10 = 17862;
    public const int QUALIFY_RULE11 = 17863;
    public const int QUALIFY_RULE12 = 17864;
    public const int QUALIFY_RULE13 = 17865;
    public const int QUALIFY_RULE14 = 17866;
    public const int QUALIFY_BUYSUCC = 17832;
    public const int QUALIFY_AUTOREFRESH = 17834;
    public const int QUALIFY_NOCOIN = 17835;
    public const int QUALIFY_REFRESHSUC = 17836;
    public const int QUALIFY_SCORE = 17837;
    /// <summary>
    /// Shares 17838 with QUALIFYING_SET_TEAM_PROMPT.
    /// </summary>
    public const int QUALIFY_SECTION = 17838;
    /// <summary>
    /// Shares 17850 with CURRENT_HAVE_MAX_DIVISION.
    /// </summary>
    public const int QUALIFY_RANKLIST = 17850;
    public const int QUALIFYING_STORE = 17842;
    public const int NEXT_DIVISION = 17846;
    /// <summary>
    /// Has the same value, 17850, as QUALIFY_RANKLIST.
    /// </summary>
    public const int CURRENT_HAVE_MAX_DIVISION = 17850;
    public const int NEED_INTEGRATION = 17847;
    public const int DALIY_REWARD = 17848;
    public const int DALIY_FOOT_UP_REMAIN = 17843;
    public const int CAN_GET = 17844;
    /// <summary>
    /// Has the same value, 17838, as QUALIFY_SECTION.
    /// </summary>
    public const int QUALIFYING_SET_TEAM_PROMPT = 17838;
    public const int SYSTEM_MOVING_HERO = 17839;
    public const int SELF_TEAM = 17840;
    public const int ENEMY_TEAM = 17841;
    public const int DEFENSE_TEAM = 17867;
    public const int RANKING_LIST = 17869;
    public const int FIGHT_RECORD = 17870;
    public const int FIGHT_COUNT = 17871;

    /// <summary>
    /// The dragon keys are declared as 1361991, 1361993, 1361992 and 1361994, all seven-digit
    /// values. TIME comes before MAGIC, though MAGIC has the lower value.
    /// </summary>
    public const int DRAGON_WAR_PROMPT = 1361991;
    public const int DRAGON_TIME_PROMPT = 1361993;
    public const int DRAGON_MAGIC_PROMPT = 1361992;
    public const int DRAGON_HP_PROMPT = 1361994;
    public const int START_GUILD_SUCCESS = 202001;
    public const int MOVE_UP_SELF_LEVEL = 202002;
    public const int MESSAGE_ERRORS = 202003;
    public const int NOT_ONLINE = 202004;
    public const int HIGH_LEVEL_DOWN = 202005;
    public const int ENEMY_HEROS_ALL_DEADS = 202006;
    public const int NOT_GET_NEED_CONDITIONS = 202007;
    public const int BEFORE_DAWNS = 202008;
    public const int EVERY_WEEKS = 202009;
    public const int EVERY_MONTHS = 202010;
    public const int ENERGY_COST_SELFS = 202011;
    public const int TODAY_REST_TIMES = 202012;
    public const int THE_DIFFICULTY = 202013;
    public const int CONGRATUATIONS_SELF = 202014;
    public const int THIS_CONDITIONN_NOT_OPEN = 202015;
    public const int GET_HONOR_POINT_NOT_ENOUGH = 202017;
    public const int GET_HONOR_NOT_ENOUGH = 202018;
    public const int GET_GUILD_NOT_ENOUGHS = 202019;
    public const int REFRESH_MATERIALS = 137661;
    public const int TODAY_GOLD_TIME_ENOUGH = 202021;
    public const int NOT_KNOW_COPY = 202022;
    public const int NEW_PLAYERS_SELF = 202023;
    public const int ONE_MUST_GET_SELF = 202024;
    public const int CHECK_THINGS_SELF = 202025;
    public const int NEXT_TIME_MUST_GET = 202026;
    public const int REFRES_PLAYERS_SELF = 134651;
    public const int NOT_NEED_REDEFINE = 202028;
    public const int NEED_HAVE_CURRENT_RANKS = 202029;
    public const int NEW_NAMES_SELF = 202030;
    public const int SELL_CONFIRM = 202031;
    public const int SELL_ALL_THINGS = 202032;
    public const int ONE_EQUIPS_SELF = 202033;
    public const int CAN_GET_MONEYS = 202034;
    public const int MATERIALS_CHIPS = 202035;
    public const int SYNTHETIC_SUCCESS_GET = 202036;
    public const int OPEN_SELF = 29103;
    public const int SELF_BAG_HAVE_FULL = 202038;
    public const int ONE_CHIP_CAN_SYNTHETIC = 202039;
    public const int ONE_CHIP_CAN_SYN_HEROS = 202040;
    public const int GET_FROM_SELF = 202041;
    public const int GET_HERO_FROM_DRUNKERY = 202042;
    public const int UNIT_SELF = 202043;
    public const int BIG_DRAGON = 135086;
    public const int THIS_JEVERY_NOT_DEFINE = 202045;
    public const int EXPAND_BAD_SELF = 202046;
    public const int SELECT_EQUIP_TYPE = 202047;
    public const int SELECT_JEWERY_TYPE = 202048;
    public const int SELECT_RANK_TYPE = 202049;
    public const int THE_DEFAULT = 202050;
    public const int SELF_TIMES = 202051;
    public const int MONEY_NOT_ENOUGH = 202052;
    public const int NOT_HIT_TARGET = 202053;
    public const int EVERY_TIME_SECCESS = 202054;
    public const int INCEPTION_SELF = 202055;
    public const int SELF_SHOW = 202056;
    public const int FOR_SELFS = 202057;
    public const int FOR_SELF_SAY = 202058;
    public const int NOW_NOT_OPERATE = 202059;
    public const int BACKGROUND_ROOM = 202061;
    public const int THE_ROOF = 202062;
    public const int RESET_YOUR_TIMES = 202063;
    public const int SELF_REWARDS = 202064;
    public const int SWEEP_OVERS = 202065;
    public const int DEAD_HERO_NOT_OVER_MUSH = 138021;
    public const int MINUTE_OVER_GAME = 202068;
    public const int NORMAL_OVER_GAME = 202069;
    public const int NOW_NOT_MYSTERIOUS_UNIT = 202070;
    public const int NOW_SWEEP_CAN_NOT_RESET = 202071;
    public const int NOT_NEED_RESERS = 202072;
    public const int NOT_HAVE_LAYER_TOSWEEP = 202073;
    public const int THIS_TIME_CAN_SWEEP = 202074;
    public const int ACTIVITY_CLOSED = 202076;
    public const int TIME_NOT_COME_PLEASE = 202077;
    public const int HERO_LIST_FULL = 202078;
    public const int THIS_TIME_IS_FREE = 270163;
    public const int DIAMOND_GETS_SELF = 202080;
    public const int GET_HERO_NEED_THINGS = 202081;
    public const int JUST_NOW_SELF = 202082;
    public const int MINUTE_JUST_AGO = 202083;
    public const int HOUR_JUST_AGO = 202084;
    public const int DAY_JUST_NOW = 202085;
    public const int WEEK_JUST_NOW = 202086;
    public const int ONE_MONTH_NOW = 202087;
    public const int YEAR_JUST_NOW = 202088;
    public const int SELF_HERO_CHIPS_FULL = 202089;
    public const int SELF_JEWERY_BAG_FULL = 202090;
    public const int SELF_JEWERY_CHIPS_FULL = 202091;
    public const int SELF_EQUIP_CHIPS_FULL = 202092;
    public const int SELF_EQUIP_FULL = 202093;
    public const int SELF_PROP_BAG_FULL = 202094;
    public const int SELF_MATERIAL_FULL = 202095;
    public const int SELF_MATERIAL_CHIPS_FULL = 202096;
    public const int THIS_WEEK_LAST_TIME = 202097;
    public const int PRESTIGE_NOT_ENOUGH = 202098;
    public const int TOADY_CAN_BOUGHT_TIMES = 202099;
    public const int WEEK_CAN_BOUGHT_TIMES = 202100;
    public const int FEFINE_IS_GOOD_FOR_US = 202101;
    public const int REFINE_NEED_NOT_ENOUGH = 202102;
    public const int REFINE_HONOUR_NOT_ENOUGH = 202103;
    public const int REFINE_HONOURS_NOT_FULL = 202104;
    public const int PROMOTE_LEVELS_SELF = 202105;
    public const int REACH_MAST_LEVELS = 153451;
    public const int STATES_SELFS = 17402;
    public const int APPLY_GUILD_SUCCESS = 202108;
    public const int THE_GUILD_PRESIDENT = 202109;
    public const int RESOURCE_NOT_ENOUGH = 202110;
    public const int SNEAK_ATTACK_JUST_NOW = 202111;
    public const int NO_SELECT_HEROS = 202112;
    public const int SET_SUCCESSS_SELF = 201113;
    public const int DEPEND_INVITATION = 202114;
    public const int WAIT_SELFS = 202115;
    public const int MAN_SELFS = 202116;
    public const int PLAYER_LEVEL_NOT_ENOUGH = 202118;
    public const int CHANGE_SELFS = 202119;
    public const int ALREADY_IN_BODY = 202120;
    public const int ALREADY_HAVE_MATERIAL_HEROS = 202121;
    public const int INITIATIVE_SELF = 202122;
    public const int PASSIVE_SELF = 202123;
    public const int OPEN_THIS_LOCK = 202124;
    public const int PROMOTE_STARS = 202125;
    public const int ALL_ATTRIBUTE_PROMOTE = 202126;
    public const int CAN_PROMOTE_STAR = 202127;
    public const int PROMOTE_NEED_MORE_EQUIP = 202128;
    public const int BREAK_THROUGH = 202129;
    public const int BREAK_THROUGH_NOT_ENOUGH = 202130;
    public const int HERO_PROMOTE_LEVEL_OVER = 202131;
    public const int PROMOTE_SUCCESS_SELF = 202132;
    public const int COME_TO_SNATCH = 13475;
    public const int SURE_TO_DELETE_FRIENDS = 202134;
    public const int DELETE_FRIENDS_SUCCESS = 202135;
    public const int START_AGAIN_SELF = 202136;
    public const int NO_ANY_REWARDS = 202137;
    public const int NO_ANY_HEROS_CHIPS = 202138;
    public const int GET_INTEGRAL_SELF = 202139;
    public const int INTEGRAL_RANKS = 202140;
    public const int THIS_HERO_CAN_NOT_PROMOTE_STAR = 202141;
    public const int HAVE_ACTIVATIONS = 202142;
    public const int DEAD_HEROS_OVER_NUMS = 202143;
    public const int TIME_HAVE_OVER = 202144;
    public const int REFINE_JEWERY_NOT_ENOUGH = 202145;
    public const int HAVE_MATERIALS_ALREADY = 202146;
    public const int HAVE_REFINE_MATERIALS = 202147;
    public const int STRONG_ALREADY_MAX_LEVEL = 202148;
    public const int YEAR_SELF = 202149;
    public const int SYSTEM_MAIL = 202150;
    public const int NOT_READS = 202151;
    public const int HAVE_READ = 202152;
    public const int MAIL_OVERS = 202153;
    public const int LEVEL_UP_ADD_ENERGY = 202154;
    public const int SELECT_BOUGHT = 202155;
    public const int NUMBERS_ALL = 202156;
    public const int GOLD_BOX_SELF = 202157;
    public const int SLIVER_BOX_SELF = 202158;
    public const int COPPER_BOX_SELF = 202159;
    public const int IS_FRIENDS_ALREADY = 202160;
    public const int SELF_ID_NOT_NEED_INQUIRE = 202161;
    public const int CONTENTS_NOT_CORRECT = 202162;
    public const int NO_FRIENDS_LIST = 202163;
    public const int PLAY_SELFS = 202164;
    public const int TODAY_PLAY_TIMES = 202165;
    public const int ONE_CLICK_SEND = 202166;
    public const int COMING_SELF = 202167;
    public const int UNIT_NOT_HERE = 202168;
    public const int HOPE_LEVELS = 202169;
    public const int NAME_CAN_GET = 202170;
    public const int TALENT_OVERS = 202171;
    public const int ALL_ATTRIBUTE = 202172;
    public const int NEED_SELFS = 202173;
    public const int SELF_TALENT_MUP_UP = 202174;
    public const int RE_LIGHT = 202175;
    public const int DOWN_ROOF = 202176;
    public const int CURRENT_NOW = 202177;
    public const int HERO_UP_ATTRIBUTE = 202178;
    public const int THIS_NO_MANS = 202179;
    public const int CONFIRM_TO_SAVE = 202180;
    public const int HAVE_DEAD_HEROS = 202181;
    public const int HAVE_DEAD_HEROS_NOW = 202182;
    public const int ADJUST_TEAM = 17752;
    public const int HAVE_HEROS_NUMS = 202184;
    public const int SAME_HEROS_AND_TEAAM = 202185;
    public const int TASK_PROGRESS = 202186;
    public const int TWO_NUMBERS = 202187;
    public const int CONRTUATIONS_TO_GET_REARDS = 202188;
    public const int TODAY_SELFS_ONLY = 202189;
    public const int PLAY_LIST = 202190;
    public const int MESAGE_NUMS = 202191;
    public const int ONE_CLICK_GET_SEND = 202192;
    public const int TODAY_REST_ENERGY_TIME = 202193;
    public const int NAME_NOT_CHANGE = 202195;
    public const int LESS_TWO_WORDS = 202196;
    public const int CAN_CHANGE_NAME = 202197;
    public const int TEAM_NEED_SIX_WORDS = 202198;
    public const int TEAM_NAMSE_FOR = 202199;
    public const int WAIT_CONSTRUCTION = 202200;
    public const int WELFARE_GIFT_BAG = 202201;
    public const int BOUGHT_TIME_LIMIT = 202202;
    public const int GET_ALL_CHIPS_CAN_OVER = 202203;
    public const int EQUIP_CHIPS = 202204;
    public const int HEROS_CHIPS = 202205;
    public const int SMELT_GET = 202206;
    public const int REBIRTH_GET = 202207;
    public const int REBIRTH_TO_SEE = 1326961;
    public const int REBITH_SELFS = 24043;
    public const int SMELT_SELF = 202210;
    public const int SIGN_NOW = 202211;
    public const int TODAY_SIGN_NOW = 202212;
    public const int NOT_GET_CONDITIONS = 202213;
    public const int SING_GET_REWARD = 202214;
    public const int STAR_REWARDS = 202215;
    public const int IN_COPYS_SELF = 202216;
    public const int IN_COPYS_GET_ALL = 202217;
    public const int INSCRIPTION_TEN_TIMES = 202218;
    public const int LEVEL_AFTER_UNLOCK = 202219;
    public const int MODIFY_FAULT = 202220;
    public const int CLOSE_MUSIC = 29104;
    public const int GET_INSCRIPTIONS = 202222;
    public const int CONTINUE_BATTLE = 202224;
    public const int TEAM_SUCCESS_OVER = 202225;
    public const int NOW_CAN_MOVE_TO = 202226;
    public const int COPY_GET_REWARDS = 202228;
    public const int YOUR_MOP_UP_TIMES_OVER = 202229;
    public const int CLICK_TO_COME = 202230;
    public const int ADD_TIMES_COPYS = 202231;
    public const int THIS_PROP_CAN_NOT_BOUGHT = 202232;
    public const int THIS_UNIT_OVERS = 202233;
    public const int PVP_NOT_USE_THIS_SKILS = 202234;
    public const int ENERGY_SELF_NOT_ENOUGH = 15008;
    public const int UNIT_TIMES_NOT_ENOUGH = 202236;
    public const int CHANLLEGE_TIMES_NOT_ENOUGH = 15608;
    public const int NOW_THE_LAST_UNIT = 202238;
    public const int ERROR_UNITS = 202239;
    public const int SOUL_JADE_SELFS = 202240;
    public const int SUCCESSD_GETS_SELF = 202241;
    public const int NOT_GET_CHIPS = 202242;
    public const int FAILURE_GET = 202243;
    public const int RANKS_ITEMS_NOT_ENOUGH = 202244;
    public const int CHALLENGE_SELFS = 202245;
    public const int ONE_STAR_SELFS = 202246;
    public const int FRIENDS_NUM_OVERS = 202247;
    public const int FRIENDS_PLEASE_SUCCESS = 202248;
    public const int OTHER_FRIENDS_NUM_OVERS = 202249;
    public const int GET_MESSAGE_SENDED = 202250;
    public const int BOUGHT_SUCCESS_GET = 202251;
    public const int RESET_UNIT_SUCCESS = 202252;
    public const int REFRESH_CD_SUCCESS = 202253;

    // 元神修真
    public const int TEXT_RESIDUE_DEGREE = 200002; // 剩余次数
    public const int TEXT_FREE = 200007; // 免费
    public const int TEXT_RESET_TIMES = 200009; // 重置次数
    public const int TEXT_ENERGY_COST = 200010; // 消耗体力
    public const int TEXT_ACTIVITY_TIME = 200012; // 活动时间
    public const int TEXT_WEEKTIME = 200014; // 周日20:00-22:00
    public const int TEXT_MAX_RANGE = 153451; // 历史最高
    public const int TEXT_MAX_MAIL = 2000221; // 每日最多领取在线邮件数：20
    public const int TEXT_GET_SUCCESS = 200029; // 领取成功
    public const int TEXT_COLLECT_CARDS = 200033; // 收取卡片
    public const int TEXT_REWARDS = 200036; // 限时奖励
    public const int TEXT_VIP_REWARD = 200035; // 次数、重置次数查看VIP等级特权
    public const int STRING_UP = 200037; // 向上
    public const int STRING_DOWN = 200038; // 向下
    public const int STRING_DATA_ERROR = 200039; // 数据异常
    public const int STRING_OUTLINE = 200040; // 该玩家已离线
    public const int STRING_UNKNOWN = 200044; // 未知
    public const int STRING_NEWCOMER = 200045; // 新手
    public const int STRING_SUCCESS = 200055; // 挑战成功
    public const int STRING_GET_HEROS = 200057; // 获得英雄
    public const int STRING_BAG = 200064; // 背包在线玩家将直接领取奖励，未上线玩家将以邮件方式发放奖励
    public const int STRING_SELECT_WAY = 200067; // 选择职业
    public const int STRING_DEFUAL = 200068; // 默认
    public const int STRING_TIME = 200069; // 时间：
    public const int STRING_DEAD_HERO = 200075; // 死亡英雄
    public const int STRING_MIN = 200076; // 最小
    public const int STRING_NORMAL = 200077; // 普通
    public const int STRING_WIPEOUT = 200078; // 扫荡
    public const int STRING_REFINE = 200081;	// 精炼
	public const int STRING_STATE = 17402; // 公会状态
    public const int STRING_PK_RECORD = 200119; // 记录
    public const int STRING_CON_REWARD = 200155; // 连续登录奖励
    public const int STRING_SOUL_STONE = 200174; // 灵魂石
    public const int STRING_VIPLEVEL = 200178;// 玩家达到%sVIP%s级可领取实时充值数为%s的礼包
    public const int STRING_UNLOCK_LEVEL = 200179;// 解锁等级不足

    public const int DAYS_AGO = 200309; // 10天前
    public const int RECRUIT_PROMPT1 = 200314; // 抽取到紫色品阶英雄可兑换绿装碎片～
    public const int RECRUIT_PROMPT2 = 200315; // 抽取到橙色品阶英雄可兑换紫装碎片～
    public const int RECRUIT_PROMPT3 = 200316; // 抽取到红色品阶英雄可兑换橙装碎片～

    // 登录加载
    public const int YEAR = 200354; // 年
    public const int MONTH = 17336;//月
    public const int DAY_1 = 17337;//日
    public const int RECENTLY_LOGIN = 200357; // 最近登录
    public const int SERVER_AREA = 200358; // 服务器区
    public const int SELECT_SERVER = 200359; // 选择服务器
    public const int SERVER_AREA_1 = 200360; // 区服务器
    public const int ACCOUNT_TIP = 200363; // 账号长度应该在3-20位之间
    public const int PWD_NULL_TIP = 200364; // 密码不能为空
    public const int PWD_TIP = 200365; // 密码长度应该在3-20位之间

    public const int TODAY = 200373; // 今天
    public const int GAME_QUIT_PROMPT = 200388; // 确定要退出游戏吗
    public const int CODE_FIRST = 200394; // 第https

    public const int WHO_EQUIP_WHAT = 202113;
}
