/// <summary>
/// The behaviour a fight role runs; ConfigTypeConverter maps QMFightRoleBehaviorType onto it.
/// </summary>
public enum BASE_BEHAVIOR_TYPE
{
    UNKNOWN,
    BBT_TOWARDS_CLOSETO,
    BBT_SHOTRANGE_ATTACK,
    FARMER,
    LADDER,
    NORMAL,
    DEFENSE,
    PINBALL,
    ESCAPE,
    HEAL,
    MELEE,
    RANGED,
    AUTO_HEAL,
    AUTO_MELEE,
    AUTO_RANGED
}
