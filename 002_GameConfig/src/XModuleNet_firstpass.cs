/// <summary>
/// EQUIP_GRAVER follows TRANSFORM_TYPE and so is 4.
/// </summary>
public enum OperationType
{
    UNKNOWN = -1,
    INSCRIPTION_TYPE = 1,
    SYNTHETIC_TYPE = 2,
    TRANSFORM_TYPE = 3,
    EQUIP_GRAVER,
}
public enum PARTY_TYPE
{
    UNKNOWN = 0,
    SELF = 1,
    ENEMY = 2,
}
/// <summary>
/// Both enums use 0 for equipment and 1 for the other kind, so their numbers line up even though
/// the names differ.
/// </summary>
public enum INSCRIPTION_OR_EQUIP
{
    UNKNOWN = -1,
    EQUIPS = 0,
    POSY = 1,
}
public enum POSY_OR_EQUIP
{
    UNKNOWN = -1,
    EQUIPS = 0,
    INSCRIPTION,
}
/// <summary>
/// Explicit numbers; gaps or reuse would break matching against stored activity codes.
/// </summary>
public enum DailyActivityType
{
    UNKNOWN = -1,
    WEEK_SIGN_IN = 1,
    DOUBLE_DIAMOND = 2,
    CHARGE_MONEY = 3,
    CHARGE_LAST_DAY = 4,
    TIME_LIMIT_CONVERT = 5,
    TIME_LIMIT_BUY = 6,
    RECRUIT_DIAMOND_DISCOUNT = 7,
    RECRUIT_TENDIAMOND_DISCOUNT = 8,
    RECRUIT_DISCOUNT = 9,
    CHARGE_EVERY_DAY = 10,
    CHARGE_DAILY = 11,
    DOUBLE_BATTLE = 12,
    GOLD_CHESH = 13,
    COST_REWARD = 14,
    ALL_PEOPLE_COME = 15,
    LOGIN_REWARD_GET = 16,
    NEW_SERVER = 17,
    LEVEL = 18,
    VIP_REWARD = 19,
    GROW_PLAN = 20,
}
public enum DoubleBattleType
{
    UNKNOWN = -1,
    SOUL_ALTAR_DOUBLE = 1,
    GNOME_GOLD_DOUBLE = 2,
    BIG_DRAGON_DOUBLE = 3,
    COPY_PROBABITLITY_DOUBLE = 4,
    HERO_CHIP_DOUBLE = 5,
    HERO_CHIP_PROBABITLTY_DOUBLE = 6,
    COPY_MATERIAL_DOUBLE = 7,
}
/// <summary>
/// Numbers jump from 12 to 20; 13 through 19 match no member, so a cast of those yields an unnamed
/// value.
/// </summary>
public enum ECONOMY_RESOURCE_TYPE
{
    EN_RESOURCE_INVALID = 0,
    EN_RESOURCE_DIAMOND = 1,
    EN_RESOURCE_COINS = 2,
    EN_RESOURCE_TALENT = 3,
    EN_RESOURCE_ENERGY = 4,
    EN_RESOURCE_PROPS = 5,
    EN_RESOURCE_EQUIPMENT = 6,
    EN_RESOURCE_VIPLEVEL = 7,
    EN_RESOURCE_TEAMEXP = 8,
    EN_RESOURCE_HERO_IN_TEAM_EXP = 9,
    EN_RESOURCE_HERO = 10,
    EN_RESOURCE_ONE_HERO_EXP = 11,
    EN_RESOURCE_ALL_HERO_EXP = 12,
    EN_RESOURCE_GREEN_SOUL = 20,
    EN_RESOURCE_BLUE_SOUL = 21,
    EN_RESOURCE_PRUPLE_SOUL = 22,
    EN_RESOURCE_ORANGE_SOUL = 23,
    EN_RESOURCE_SOULJADE = 24,
    EN_RESOURCE_HONOUR = 25,
    EN_RESOURCE_TASKINTEGRAL = 26,
    EN_RESOURCE_SNATCH_COUNT = 27,
    EN_RESOURCE_SNATCH_PROTECT_TIME = 28,
    EN_RESOURCE_WORLD_CHANNAL_FREE_CHAT_COUNT = 29,
    EN_RESOURCE_PRESTIGE = 30,
    EN_RESOURCE_SOULJADE_EQUIP = 31,
    EN_RESOURCE_ARENA_FIGHT_COUNT = 32,
    EN_RESOURCE_LOGIN_DAYS = 33,
    EN_RESOURCE_FIGHT_MASTER_REST_COUNT = 34,
    EN_RESOURCE_VIP_AMOUNT = 35,
    EN_RESOURCE_HERO_JOURNEY_COIN = 36,
    EN_RESOURCE_VIP_PRIVILAGE = 37,
    EN_RESOURCE_LAST_RECOVER_TIME = 38,
    EN_RESOURCE_GUILD_COIN = 39,
    EN_RESOURCE_CHEESE = 40,
    EN_RESOURCE_GNOME_TREASURE_SEARCHED_COUNT = 41,
    EN_RESOURCE_CHEESE_LAST_RECOVER_TIME = 42,
    EN_RESOURCE_POSY = 43,
    EN_RESOURCE_QUALIFY_BADGE = 44,
    EN_RESOURCE_QUALIFY_RANKORDER = 45,
    EN_RESOURCE_QUALIFY_RANKSCORE = 46,
}
/// <summary>
/// Two negative sentinels: ALL is -1 and the unknown marker is -2. DEFEND sits apart at 100.
/// </summary>
public enum FIGHT_LIST_TYPE
{
    UNKOWN = -2,
    ALL = -1,
    ATTACK_FORM_PVE_CROSS = 0,
    ATTACK_FORM_TRIAL_LIFE = 1,
    ATTACK_FORM_TRIAL_MAGIC = 2,
    ATTACK_FORM_TRIAL_WAR = 3,
    ATTACK_FORM_TRIAL_TIME = 4,
    ATTACK_FORM_ACT_DJJK = 5,
    ATTACK_FORM_ACT_LHJT = 6,
    ATTACK_FORM_ACT_SPBK = 7,
    ATTACK_FORM_CON_TOWER = 8,
    ATTACK_FORM_MASTERFIGHT = 9,
    ATTACK_FORM_TRIAL = 10,
    ATTACK_FORM_PVP = 11,
    ATTACK_FORM_WREST = 12,
    ATTACK_FORM_JOURNEY = 13,
    ATTACK_FORM_GNOME_TREASURE = 14,
    DEFEND_FORM_QUALIFUING = 15,
    ATTACK_FORM_QUALIFYING = 16,
    DEFEND = 100,
}
public enum FIGHT_MASTER_REFRESH_TYPE
{
    NORMAL = 0,
    DURING_CALCULATE = 1,
}
public enum FUNC_TYPE
{
    UNKNOWN = -1,
    CDKEY = 0,
    USER_CENTER = 1,
    WEEK_MONTH_FOREVER_CARD = 2,
    REMINDING = 3,
    GIFT_ITEMS_DIAMOND_RELATED = 4,
    RANK = 5,
}
public enum GRAVER_POSY_TYPE
{
    UNKNOWN = -1,
    NORMAL = 0,
    DIAMOND = 1,
}
/// <summary>
/// Zero-based, unlike ITEM_QUALITY, which starts white at 1.
/// </summary>
public enum GRAVER_QUALITY_TYPE
{
    GRAVER_WHITE = 0,
    GRAVER_GREEN,
    GRAVER_BLUE,
    GRAVER_PURPLE,
    GRAVER_ORANGER,
}
public enum HERO_ROLE_TYPE
{
    UNKNOWN = 0,
    TANK = 1,
    DPS = 2,
    HEAL = 3,
}
/// <summary>
/// Zero-based, so green, the lowest listed quality, is 0 and not a "none" value.
/// </summary>
public enum HERO_QUALITY_TYPE
{
    HERO_GREEN = 0,
    HERO_BLUE = 1,
    HERO_PURPLE = 2,
    HERO_ORANGE = 3,
    HERO_RED = 4,
}
/// <summary>
/// Chip grades repeat the equip colours six places later: EQUIP_WHITE is 1 and EQUIP_WHITE_CHIPS is
/// 7.
/// </summary>
public enum ITEM_QUALITY
{
    UNKNOWN = 0,
    EQUIP_WHITE = 1,
    EQUIP_GREEN,
    EQUIP_BLUE,
    EQUIP_PURPLE,
    EQUIP_ORANGE,
    EQUIP_RED,
    EQUIP_WHITE_CHIPS,
    EQUIP_GREEN_CHIPS,
    EQUIP_BLUE_CHIPS,
    EQUIP_PURPLE_CHIPS,
    EQUIP_ORANGE_CHIPS,
    EQUIP_RED_CHIPS,
}
public enum PROP_TYPE
{
    COMMON = 0,
    EQUIP_COMPOSE,
    HERO_COMPOSE,
    JEWELRY_COMPOSE,
    MATERIAL,
    MATERIAL_COMPOSE,
}
public enum QM_YUNVA_LISTENER_TYPE
{
    INIT_FINISH = 0,
    VOICE_RECOGNIZE_FINISH = 1,
    UPLOAD_VOICE_FINISH = 2,
    PLAY_WEB_VOICE_FINISH = 3,
    START_REC = 4,
    END_REC = 5,
}
public enum QM_VOICE_REC_STATE
{
    RECING = 0,
    IDLE = 1,
    PLAYING = 2,
    UPLOADING = 3,
    PREPARE_PLAY_NEXT_REC = 4,
}
/// <summary>
/// MACHINE follows PLAYER and so is 2; there is no 0 member.
/// </summary>
public enum QMSnatchTargetType
{
    PLAYER = 1,
    MACHINE
}
