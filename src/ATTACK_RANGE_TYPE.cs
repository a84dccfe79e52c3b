/// <summary>
/// A soldier's attack range class, as the fight-role and monster configs give it.
/// </summary>
public enum ATTACK_RANGE_TYPE
{
    NEAR,
    FAR,
    eL,
    ART_NEAR,
    ATTACK_RANGE_TYPE_SHORT,
    MELEE,
    ART_MELEE,
    ATTACK_RANGE_TYPE_CLOSE,
    ATTACK_RANGE_TYPE_NEAR,
    ATTACK_RANGE_TYPE_LONG
}
