/// <summary>
/// Four header ints; the field order is the layout a reader of the table header expects, so keep it
/// fixed.
/// </summary>
public struct MiniTdrResHead
{
    public int iMagic;
    public int iVersion;
    public int iUnitSize;
    public int iCount;
}
/// <summary>
/// Values are matched by number against data outside this file, so existing numbers must not
/// change.
/// </summary>
public enum PushType
{
    UNKNOWN = 0,
    GET_ENERGY_MORNING = 1,
    GET_ENERGY_NOON = 2,
    GET_ENERGY_EVENING = 3,
    WORLD_BOSS_EARLY = 4,
    WORLD_BOSS_LATE = 5,
    ARENA_LOSE = 6,
    SNATCH_LOST_CHIP = 7,
    FIGHT_MASTER_LOSE = 8,
    HP_FULL = 9,
    OFFLINE_24HOURS = 10,
    // Names the client code uses that no member above means: new values after its values.
    BOSS_IS_BORN = 11, FRIEND_REQUEST, GIVE_ENERGY, GuildPush, LOSS_OF_ENERGY, Lottery,
    MORNING_EXERCISE, MonsterLairPush,
    QUAN_XIAO_1, QUAN_XIAO_2, SkillPoint, Stamina,
    // Names the client code uses for the members above (aliases; values unchanged).
    BE_STOLEN = SNATCH_LOST_CHIP,
    ChallengePush = ARENA_LOSE,
    LEAVE_OFFLINE = OFFLINE_24HOURS,
    MASTER = FIGHT_MASTER_LOSE,
    NONE = UNKNOWN,
    PUSH_LIFE = HP_FULL,
    // the three daily energy windows' pushes (text 13723), the first, second and third window in turn
    PUSH_ENERGY = GET_ENERGY_MORNING,
    PUSH_HAMMER = GET_ENERGY_NOON,
    PUSH_MAGICBOX = GET_ENERGY_EVENING,
    // the world boss refresh pushes (text 16525): the earlier and the later of the two bosses' times
    PUSH_ONLINE = WORLD_BOSS_EARLY,
    PUSH_OFFLINE = WORLD_BOSS_LATE,
    PVP = ARENA_LOSE,
    TYPE_SC_CHALLENGE = ARENA_LOSE,
    TYPE_SC_MASTERATTACK = FIGHT_MASTER_LOSE,
    TYPE_SC_WRESTLEATTACK = SNATCH_LOST_CHIP,
    WREST = SNATCH_LOST_CHIP,
}
public enum QM_POSY_INDEX_IN_HERO_TEAM
{
    UNDEFINE = -1,
    FIRST = 0,
    SECOND = 1,
    /// <summary>
    /// Implicit values continue from SECOND, so THIRD is 2 and SIXTH is 5; positions are zero-based
    /// slots.
    /// </summary>
    THIRD,
    FORTH,
    FIFTH,
    SIXTH,
    // Slot names the client code uses; kept as their own values, as FightSoldier sums posy
    // bonuses over Enum.GetValues, which would count an alias of FIRST..SIXTH twice.
    POS_1 = 6, POS_2, POS_3, POS_4, POS_5, POS_6,
    // Names the client code uses for the members above (aliases; values unchanged).
    INVALID = UNDEFINE,
}
public enum QM_SHOW_WARNING_TEXT
{
    UNKNOWN = -1,
    NO_SHOW = 0,
    YES_SHOW = 1,
}
