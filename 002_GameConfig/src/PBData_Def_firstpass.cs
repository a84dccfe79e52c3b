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
    // Names the client code uses that the table schema lacks, numbered after its values.
    BE_STOLEN = 11, BOSS_IS_BORN, ChallengePush, FRIEND_REQUEST, GIVE_ENERGY, GuildPush,
    LEAVE_OFFLINE, LOSS_OF_ENERGY, Lottery, MASTER, MORNING_EXERCISE, MonsterLairPush,
    NONE, PUSH_ENERGY, PUSH_HAMMER, PUSH_LIFE, PUSH_MAGICBOX, PUSH_OFFLINE,
    PUSH_ONLINE, PVP, QUAN_XIAO_1, QUAN_XIAO_2, SkillPoint, Stamina,
    TYPE_SC_CHALLENGE, TYPE_SC_MASTERATTACK, TYPE_SC_WRESTLEATTACK, WREST,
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
    // Names the client code uses that the table schema lacks, numbered after its values.
    INVALID = 6, POS_1, POS_2, POS_3, POS_4, POS_5,
    POS_6,
}
public enum QM_SHOW_WARNING_TEXT
{
    UNKNOWN = -1,
    NO_SHOW = 0,
    YES_SHOW = 1,
}
