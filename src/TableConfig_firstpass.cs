/// <summary>
/// UNKNOW is 0, so MONTH is 1 and FOREVER_CARD is 5.
/// </summary>
public enum RECHARGE_TYPE

{
    UNKNOW = 0,
    MONTH,
    FIRST_LIMIT,
    NORMAL,
    WEEK,
    FOREVER_CARD,
    // Names the client code uses that no member above means: new values after its values.
    CONTINUOUS_RECHARGE = 6, DAILY_RECHARGE, GIFTBAG, RECHARGE_TYPE_RECHARGE_RETURN_CARD, RT_ERLE, RT_EXVALUE,
    VITALITY_TM, eRechargeType_BigCard,
    // Names the client code uses for the members above (aliases; values unchanged).
    DIAMOND = NORMAL,
    FIRST = FIRST_LIMIT,
    INVALID = UNKNOW,
    RECHARGE_TYPE_ETERNAL_CARD = FOREVER_CARD,
    RECHARGE_TYPE_MONTH_CARD = MONTH,
    RECHARGE_TYPE_WEEK_CARD = WEEK,
    RT_WEEK = WEEK,
    UNKNOWN = UNKNOW,
}
/// <summary>
/// No explicit values, so UNKNOWN is 0 and BOTTOM is 3.
/// </summary>
public enum EFFECT_POS
{
    UNKNOWN,
    TOP,
    CENTER,
    BOTTOM,
    // Names the client code uses that no member above means: new values after its values.
    POS_STANDBY = 4,
    // Names the client code uses for the members above (aliases; values unchanged).
    BODY_CENTER = TOP,
    BODY_GROUND = BOTTOM,
    BODY_MIDDLE = CENTER,
    EFFECT_POS_CENTER = CENTER,
    EFFECT_POS_CHEST = CENTER,
    EFFECT_POS_INVAILD = UNKNOWN,
    POS_CENTER = CENTER,
    POS_DOWN = BOTTOM,
}
public enum QM_ARCHAEOLOGY_TYPE
{
    UNKNOWN = 0,
    HERO = 1,
    EQUIP = 2,
    // Names the client code uses that no member above means: new values after its values.
    ADVANCED = 3, BLUE_PRINT, MAIN, NORMAL, PART, TRAIN_PLAN,
    // Names the client code uses for the members above (aliases; values unchanged).
    ARCHAEOLOGY_TYPE_EQUIP = EQUIP,
    ARCHAEOLOGY_TYPE_HERO = HERO,
}
/// <summary>
/// TIME_PASS and HEAL_DIAGON follow as 2 and 3.
/// </summary>
public enum SMALL_LEVEL_MODE
{
    NORMAL = 0,
    TIME_GOLD_ORE = 1,
    TIME_PASS,
    HEAL_DIAGON,
    // Names the client code uses for the members above (aliases; values unchanged).
    ELITE = TIME_GOLD_ORE, HIGH_ELITE = HEAL_DIAGON, SPECIAL_SMALL = TIME_PASS,
    SMALL_LEVEL_MODE_TCD = TIME_GOLD_ORE,
    kLevel_Common = NORMAL,
    kLevel_HealDragon = HEAL_DIAGON,
    kLevel_TCD = TIME_GOLD_ORE,
    kLevel_TimeCondition = TIME_PASS,
}
public enum QM_ARCHAEOLOGY_HOT_TYPE
{
    WEEK_HOT = 0,
    DAY_HOT = 1,
    // Names the client code uses for the members above (aliases; values unchanged).
    DAILY = DAY_HOT,
    DAY = DAY_HOT,
    WEEK = WEEK_HOT,
    WEEKLY = WEEK_HOT,
}
public enum QM_TRAP_VOICE_TYPE
{
    BEFORE_TRIGGER = 0,
    ON_BIRTH = 1,
    TRIGGERING = 2,
    ON_FINISH = 3,
    // Names the client code uses for the members above (aliases; values unchanged).
    bang = BEFORE_TRIGGER,
    disappear = ON_FINISH,
    duration = TRIGGERING,
    mature = ON_BIRTH,
}
public enum STORE_LIMIT_BUY_TYPE
{
    NOT_LIMIT = 0,
    DAILY = 1,
    WEEK = 2,
    // Names the client code uses that no member above means: new values after its values.
    FOREVER = 3,
    // Names the client code uses for the members above (aliases; values unchanged).
    NONE = NOT_LIMIT,
    PVP_LIMIT_NONE = NOT_LIMIT,
}
/// <summary>
/// UNKNOWN is -1 and the first real board is 1; 0 matches no member.
/// </summary>
public enum QM_GAME_BOARD_TYPE
{
    UNKNOWN = -1,
    GROW_PLAN = 1,
    MONTH_CARD,
    FIRST_RECHARGE,
    // Names the client code uses that no member above means: new values after its values.
    NO_RECORDE = 4, QM_GAME_BOARD_TYPE_DAILY_ACTIVE, QM_GAME_BOARD_TYPE_SHI_LIAN, QM_GAME_BOARD_TYPE_WAN_ER_BAO,
    // Names the client code uses for the members above (aliases; values unchanged).
    FIRST_PACKAGE = FIRST_RECHARGE,
    INVALIED = UNKNOWN,
    QM_GAME_BOARD_TYPE_NONE = UNKNOWN,
}
public enum QM_GNOME_TREASURE_PAGE_TYPE
{
    UNKNOWN = 0,
    MAIN = 1,
    MINE,
    SEARCH,
    // Names the client code uses for the members above (aliases; values unchanged).
    MINING = MINE,
    QGTPT_INVALID = UNKNOWN,
    QGTPT_MAIN = MAIN,
    QGTPT_MINE = MINE,
    QGTPT_SEARCH = SEARCH,
    SEARCHING = SEARCH,
}
/// <summary>
/// No 0 member; BE_ROB is 1 and TIME_OVER is 2.
/// </summary>
public enum QM_GNOME_TREASURE_MINE_BE_ROB_TYPE
{
    BE_ROB = 1,
    TIME_OVER
}
public enum QM_GNOME_TREASURE_DEFEND_WIN_LOSE
{
    WIN = 1,
    LOSE
}
public enum QM_GNOME_TREASURE_REWARD_TYPE
{
    UNKNOWN = -1,
    MINE = 1,
    DEFEND = 2,
    SNATCH = 3,
    // Names the client code uses that no member above means: new values after its values.
    GTRT_INVITE_MINE = 4, QGTRT_MI_BAO_XIAO_JING,
    // Names the client code uses for the members above (aliases; values unchanged).
    GTRT_DEFEND_FAIL = DEFEND,
    GTRT_MY_MINE = MINE,
    QGTRT_MIN_KUANG_REWARD = MINE,
    QGTRT_SEARCH_OVER_REWARD = SNATCH,
    QM_GNOME_TREASURE_REWARD_TYPE_ITEM = DEFEND,
    QM_GNOME_TREASURE_REWARD_TYPE_MINE = MINE,
    QM_GNOME_TREASURE_REWARD_TYPE_SEARCH = SNATCH,
}
/// <summary>
/// Zero-based: SELF is 0, the default of an unset field.
/// </summary>
public enum QM_GNOME_TREASURE_MINE_TYPE
{
    SELF = 0,
    SEARCH,
    // Names the client code uses that no member above means: new values after its values.
    MY_MINE = 2, QM_GNOME_TREASURE_MINE_TYPE_ENEMY, QM_GNOME_TREASURE_MINE_TYPE_MINE,
    // Names the client code uses for the members above (aliases; values unchanged).
    QM_GNOME_TREASURE_MINE_TYPE_ROB = SEARCH,
    QM_GNOME_TREASURE_MINE_TYPE_SELF = SELF,
}
