/// <summary>
/// The behaviour a fight role runs; ConfigTypeConverter maps QMFightRoleBehaviorType onto it.
/// </summary>
public enum BASE_BEHAVIOR_TYPE
{
    UNKNOWN,
    BBT_TOWARDS_CLOSETO,
    BBT_SHOTRANGE_ATTACK,
    HEAL,
    MELEE,
    RANGED,
    AUTO_HEAL,
    AUTO_MELEE,
    AUTO_RANGED,
    // The names SoldierFactory uses for the same behaviours: the tank, the healer and the ranged hero, then the monsters'.
    FARMER = MELEE, LADDER = HEAL, NORMAL = RANGED, DEFENSE = AUTO_MELEE, PINBALL = AUTO_HEAL, ESCAPE = AUTO_RANGED
}
