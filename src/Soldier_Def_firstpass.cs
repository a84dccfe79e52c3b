using UnityEngine;
/// <summary>
/// eNone is 0, the default of an unset field.
/// </summary>
public enum SoldierBuffEffectType
{
    eNone = 0,
    eFlash,
    eStay,
    // Names the client code uses that no member above means: new values after its values.
    LOOP_COLOR = 3,
    // Names the client code uses for the members above (aliases; values unchanged).
    CONTINUANCE = eStay,
    EFFECT = eFlash,
    NONE = eNone,
    None = eNone,
}
public enum SoldierTowardType
{
    LEFT = 0,
    RIGHT = 1,
    // Names the client code uses for the members above (aliases; values unchanged).
    STT_LEFT = LEFT,
}
public enum SOLDIER_OUTPUT_TYPE
{
    UNKNOWN = 0,
    HEAL,
    PHYSICAL_ATTACK,
    MAGIC_ATTACK,
    // Names the client code uses that no member above means: new values after its values.
    ANDONESS = 4, DISTANCE, ENERGY,
    MAX_ATTACK, NORMAL_OUTPUT, RANGE_ATTACK,
    SKILL_OUTPUT, SOLDIER_OUTPUT_RANGE, SOLDIER_OUTPUT_TYPE_BEAT_AUXILIARY, SOLDIER_OUTPUT_TYPE_FOOD, SOLDIER_OUTPUT_TYPE_MONEY,
    SOLDIER_OUTPUT_TYPE_SUPER, SOLDIER_OUT_PUT_TYPE_MIX, SOT_DPA, SPEED,
    cTN,
    // The physical and magic pair of the buffs the factory creates for the physical and magic kinds
    // (hurt taken, attack, shields), as their (SOLDIER_OUTPUT_TYPE)2 and 3 value siblings compare.
    Self = PHYSICAL_ATTACK, Remote = MAGIC_ATTACK, COINS = PHYSICAL_ATTACK, DIAMONGS = MAGIC_ATTACK,
    IDENTITY_SPORE = PHYSICAL_ATTACK, IDENTITY_GHOST = MAGIC_ATTACK,
    // The healers: the drag line's own-side style (as HELP's) and the random-paladin (heal enemy) pick.
    RECKLESS = HEAL, SELF_FIGHT = HEAL, SOLDIER_OUTPUT_TYPE_PERSONAL = HEAL,
    // Names the client code uses for the members above (aliases; values unchanged).
    FRIENDLY = HEAL,
    HELP = HEAL,
    MAGIC = MAGIC_ATTACK,
    ONE = HEAL,
    SOLDIER_ATK_PHY = PHYSICAL_ATTACK,
    SOLDIER_CURE = HEAL,
    SOLDIER_OUTPUT_ATTACK = PHYSICAL_ATTACK,
    SOLDIER_OUTPUT_MAGE = MAGIC_ATTACK,
    SOLDIER_OUTPUT_MAGIC = MAGIC_ATTACK,
    SOLDIER_OUTPUT_PHYSICS = PHYSICAL_ATTACK,
    SOLDIER_OUTPUT_TREAT = HEAL,
    SOLDIER_OUTPUT_TYPE_ATK = PHYSICAL_ATTACK,
    SOLDIER_OUTPUT_TYPE_INTELLECT = MAGIC_ATTACK,
    SOLDIER_OUTPUT_TYPE_MAGIC = MAGIC_ATTACK,
    SOLDIER_OUTPUT_TYPE_PHYSIC = PHYSICAL_ATTACK,
    SOLDIER_OUTPUT_TYPE_PHYSICAL = PHYSICAL_ATTACK,
    SOLDIER_OUTPUT_TYPE_PHYSICS = PHYSICAL_ATTACK,
    SOLDIER_OUTPUT_WARROIR = PHYSICAL_ATTACK,
    SOLDIER_OUT_PUT_TYPE_MAGIC = MAGIC_ATTACK,
    SOLDIER_OUT_PUT_TYPE_PHYSICS = PHYSICAL_ATTACK,
    SOT_HELPER = HEAL,
    THREE = MAGIC_ATTACK,
    TWO = PHYSICAL_ATTACK,
}
public enum FACE_TOWARD
{
    LEFT = 0,
    RIGHT = 1,
    // Names the client code uses that no member above means: new values after its values.
    DOWN_LEFT = 2, DOWN_RIGHT,
    // Names the client code uses for the members above (aliases; values unchanged).
    FACE_LEFT = LEFT,
    FACE_RIGHT = RIGHT,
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
    // Names the client code uses for the members above (aliases; values unchanged).
    Normal = ONE_SPEED,
    Sped_2 = TWO_SPEED,
    Sped_3 = THREE_SPEED,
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
    // Names the client code uses that no member above means: new values after its values.
    CAPTAINGUARD = 8, ENEMY, EXTREME_SOLDIER, FIGHTER, FIGHT_ROLE_TYPE_SUMMON, GUARD,
    Green1001, HealedDragon, MAIN_SOLDIER, NOT_TARGETABLE,
    SILENT_SPIRIT, SKILL_SOLIDER, SUICIDE_MONSTER, SUMMON_BEAST,
    uD,
    // The names the soldier factory and the enemy list use for the monster kinds the config gives.
    SOLDIER = NORMAL_MONSTER, VICE = ELITE_MONSTER, MAIN = BOSS_MONSTER, SUMMONER = ELITE_MONSTER, MASTER = BOSS_MONSTER,
    // Names the client code uses for the members above (aliases; values unchanged).
    BIG_BOSS = BOSS_MONSTER,
    BOSS = BOSS_MONSTER,
    FRT_ELITE_SOLDIER = ELITE_MONSTER,
    FRT_SOLDIER = BOSS_MONSTER,
    GATE = BUILD,
    MONSTER = NORMAL_MONSTER,
    TYPE_ELITE_MONSTER = ELITE_MONSTER,
}
