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
    FOREVER_CARD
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
}
public enum QM_ARCHAEOLOGY_TYPE
{
    UNKNOWN = 0,
    HERO = 1,
    EQUIP = 2
}
/// <summary>
/// TIME_PASS and HEAL_DIAGON follow as 2 and 3.
/// </summary>
public enum SMALL_LEVEL_MODE
{
    NORMAL = 0,
    TIME_GOLD_ORE = 1,
    TIME_PASS,
    HEAL_DIAGON
}
public enum QM_ARCHAEOLOGY_HOT_TYPE
{
    WEEK_HOT = 0,
    DAY_HOT = 1
}
public enum QM_TRAP_VOICE_TYPE
{
    BEFORE_TRIGGER = 0,
    ON_BIRTH = 1,
    TRIGGERING = 2,
    ON_FINISH = 3,
}
public enum STORE_LIMIT_BUY_TYPE
{
    NOT_LIMIT = 0,
    DAILY = 1,
    WEEK = 2,
}
/// <summary>
/// UNKNOWN is -1 and the first real board is 1; 0 matches no member.
/// </summary>
public enum QM_GAME_BOARD_TYPE
{
    UNKNOWN = -1,
    GROW_PLAN = 1,
    MONTH_CARD,
    FIRST_RECHARGE
}
public enum QM_GNOME_TREASURE_PAGE_TYPE
{
    UNKNOWN = 0,
    MAIN = 1,
    MINE,
    SEARCH,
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
}
/// <summary>
/// Zero-based: SELF is 0, the default of an unset field.
/// </summary>
public enum QM_GNOME_TREASURE_MINE_TYPE
{
    SELF = 0,
    SEARCH,
}
