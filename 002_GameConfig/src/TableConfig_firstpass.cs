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
    // Names the client code uses that the table schema lacks, numbered after its values.
    CONTINUOUS_RECHARGE = 6, DAILY_RECHARGE, DIAMOND, FIRST, GIFTBAG, INVALID,
    RECHARGE_TYPE_ETERNAL_CARD, RECHARGE_TYPE_MONTH_CARD, RECHARGE_TYPE_RECHARGE_RETURN_CARD, RECHARGE_TYPE_WEEK_CARD, RT_ERLE, RT_EXVALUE,
    RT_WEEK, UNKNOWN, VITALITY_TM, eRechargeType_BigCard,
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
    // Names the client code uses that the table schema lacks, numbered after its values.
    BODY_CENTER = 4, BODY_GROUND, BODY_MIDDLE, EFFECT_POS_CENTER, EFFECT_POS_CHEST, EFFECT_POS_INVAILD,
    POS_CENTER, POS_DOWN, POS_STANDBY,
}
public enum QM_ARCHAEOLOGY_TYPE
{
    UNKNOWN = 0,
    HERO = 1,
    EQUIP = 2,
    // Names the client code uses that the table schema lacks, numbered after its values.
    ADVANCED = 3, ARCHAEOLOGY_TYPE_EQUIP, ARCHAEOLOGY_TYPE_HERO, BLUE_PRINT, MAIN, NORMAL,
    PART, TRAIN_PLAN,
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
    // Names the client code uses that the table schema lacks, numbered after its values.
    ELITE = 4, HIGH_ELITE, SMALL_LEVEL_MODE_TCD, SPECIAL_SMALL, kLevel_Common, kLevel_HealDragon,
    kLevel_TCD, kLevel_TimeCondition,
}
public enum QM_ARCHAEOLOGY_HOT_TYPE
{
    WEEK_HOT = 0,
    DAY_HOT = 1,
    // Names the client code uses that the table schema lacks, numbered after its values.
    DAILY = 2, DAY, WEEK, WEEKLY,
}
public enum QM_TRAP_VOICE_TYPE
{
    BEFORE_TRIGGER = 0,
    ON_BIRTH = 1,
    TRIGGERING = 2,
    ON_FINISH = 3,
    // Names the client code uses that the table schema lacks, numbered after its values.
    bang = 4, disappear, duration, mature,
}
public enum STORE_LIMIT_BUY_TYPE
{
    NOT_LIMIT = 0,
    DAILY = 1,
    WEEK = 2,
    // Names the client code uses that the table schema lacks, numbered after its values.
    FOREVER = 3, NONE, PVP_LIMIT_NONE,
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
    // Names the client code uses that the table schema lacks, numbered after its values.
    FIRST_PACKAGE = 4, INVALIED, NO_RECORDE, QM_GAME_BOARD_TYPE_DAILY_ACTIVE, QM_GAME_BOARD_TYPE_NONE, QM_GAME_BOARD_TYPE_SHI_LIAN,
    QM_GAME_BOARD_TYPE_WAN_ER_BAO,
}
public enum QM_GNOME_TREASURE_PAGE_TYPE
{
    UNKNOWN = 0,
    MAIN = 1,
    MINE,
    SEARCH,
    // Names the client code uses that the table schema lacks, numbered after its values.
    MINING = 4, QGTPT_INVALID, QGTPT_MAIN, QGTPT_MINE, QGTPT_SEARCH, SEARCHING,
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
    // Names the client code uses that the table schema lacks, numbered after its values.
    GTRT_DEFEND_FAIL = 4, GTRT_INVITE_MINE, GTRT_MY_MINE, QGTRT_MIN_KUANG_REWARD, QGTRT_MI_BAO_XIAO_JING, QGTRT_SEARCH_OVER_REWARD,
    QM_GNOME_TREASURE_REWARD_TYPE_ITEM, QM_GNOME_TREASURE_REWARD_TYPE_MINE, QM_GNOME_TREASURE_REWARD_TYPE_SEARCH,
}
/// <summary>
/// Zero-based: SELF is 0, the default of an unset field.
/// </summary>
public enum QM_GNOME_TREASURE_MINE_TYPE
{
    SELF = 0,
    SEARCH,
    // Names the client code uses that the table schema lacks, numbered after its values.
    MY_MINE = 2, QM_GNOME_TREASURE_MINE_TYPE_ENEMY, QM_GNOME_TREASURE_MINE_TYPE_MINE, QM_GNOME_TREASURE_MINE_TYPE_ROB, QM_GNOME_TREASURE_MINE_TYPE_SELF,
}
