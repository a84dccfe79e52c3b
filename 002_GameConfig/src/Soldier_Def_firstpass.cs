using UnityEngine;
/// <summary>
/// eNone is 0, the default of an unset field.
/// </summary>
public enum SoldierBuffEffectType
{
    eNone = 0,
    eFlash,
    eStay,
    // Names the client code uses that the table schema lacks, numbered after its values.
    CONTINUANCE = 3, EFFECT, LOOP_COLOR, NONE, None,
}
public enum SoldierTowardType
{
    LEFT = 0,
    RIGHT = 1,
    // Names the client code uses that the table schema lacks, numbered after its values.
    STT_LEFT = 2,
}
public enum SOLDIER_OUTPUT_TYPE
{
    UNKNOWN = 0,
    HEAL,
    PHYSICAL_ATTACK,
    MAGIC_ATTACK,
    // Names the client code uses that the table schema lacks, numbered after its values.
    ANDONESS = 4, COINS, DIAMONGS, DISTANCE, ENERGY, FRIENDLY,
    HELP, IDENTITY_GHOST, IDENTITY_SPORE, MAGIC, MAX_ATTACK, NORMAL_OUTPUT,
    ONE, RANGE_ATTACK, RECKLESS, Remote, SELF_FIGHT, SKILL_OUTPUT,
    SOLDIER_ATK_PHY, SOLDIER_CURE, SOLDIER_OUTPUT_ATTACK, SOLDIER_OUTPUT_MAGE, SOLDIER_OUTPUT_MAGIC, SOLDIER_OUTPUT_PHYSICS,
    SOLDIER_OUTPUT_RANGE, SOLDIER_OUTPUT_TREAT, SOLDIER_OUTPUT_TYPE_ATK, SOLDIER_OUTPUT_TYPE_BEAT_AUXILIARY, SOLDIER_OUTPUT_TYPE_FOOD, SOLDIER_OUTPUT_TYPE_INTELLECT,
    SOLDIER_OUTPUT_TYPE_MAGIC, SOLDIER_OUTPUT_TYPE_MONEY, SOLDIER_OUTPUT_TYPE_PERSONAL, SOLDIER_OUTPUT_TYPE_PHYSIC, SOLDIER_OUTPUT_TYPE_PHYSICAL, SOLDIER_OUTPUT_TYPE_PHYSICS,
    SOLDIER_OUTPUT_TYPE_SUPER, SOLDIER_OUTPUT_WARROIR, SOLDIER_OUT_PUT_TYPE_MAGIC, SOLDIER_OUT_PUT_TYPE_MIX, SOLDIER_OUT_PUT_TYPE_PHYSICS, SOT_DPA,
    SOT_HELPER, SPEED, Self, THREE, TWO, cTN,
}
public enum FACE_TOWARD
{
    LEFT = 0,
    RIGHT = 1,
    // Names the client code uses that the table schema lacks, numbered after its values.
    DOWN_LEFT = 2, DOWN_RIGHT, FACE_LEFT, FACE_RIGHT,
}
/// <summary>
/// Zero-based: ONE_SPEED is 0 and THREE_SPEED is 2, so the value is one less than the speed
/// multiple.
/// </summary>
public enum SpeedType
{
    ONE_SPEED = 0,
    TWO_SPEED,
    THREE_SPEED,
    // Names the client code uses that the table schema lacks, numbered after its values.
    Normal = 3, Sped_2, Sped_3,
}
/// <summary>
/// Implicit from UNKNOWN at 0, so BOSS_MONSTER is 5 and ORNAMENT is 7.
/// </summary>
public enum FIGHT_ROLE_TYPE
{
    UNKNOWN = 0,
    HERO,
    PET,
    NORMAL_MONSTER,
    ELITE_MONSTER,
    BOSS_MONSTER,
    BUILD,
    ORNAMENT,
    // Names the client code uses that the table schema lacks, numbered after its values.
    BIG_BOSS = 8, BOSS, CAPTAINGUARD, ENEMY, EXTREME_SOLDIER, FIGHTER,
    FIGHT_ROLE_TYPE_SUMMON, FRT_ELITE_SOLDIER, FRT_SOLDIER, GATE, GUARD, Green1001,
    HealedDragon, MAIN, MAIN_SOLDIER, MASTER, MONSTER, NOT_TARGETABLE,
    SILENT_SPIRIT, SKILL_SOLIDER, SOLDIER, SUICIDE_MONSTER, SUMMONER, SUMMON_BEAST,
    TYPE_ELITE_MONSTER, VICE, uD,
}
