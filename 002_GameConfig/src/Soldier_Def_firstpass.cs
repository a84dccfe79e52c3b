using UnityEngine;
/// <summary>
/// eNone is 0, the default of an unset field.
/// </summary>
public enum SoldierBuffEffectType
{
    eNone = 0,
    eFlash,
    eStay,
}
public enum SoldierTowardType
{
    LEFT = 0,
    RIGHT = 1,
}
public enum SOLDIER_OUTPUT_TYPE
{
    UNKNOWN = 0,
    HEAL,
    PHYSICAL_ATTACK,
    MAGIC_ATTACK,
}
public enum FACE_TOWARD
{
    LEFT = 0,
    RIGHT = 1,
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
}
