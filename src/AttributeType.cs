/// <summary>
/// Attribute codes of the config tables' attribute entries (iAttributeType): each attribute has a
/// percent code and a flat-integer code. The battle code names some flat codes more shortly; those
/// names share the value of the code they stand for.
/// </summary>
public enum AttributeType
{
    ATTACK_PERCENT = 1,
    ATTACK_INT = 2,
    HP_PERCENT = 3,
    HP_INT = 4,
    PHY_ATTACK_RATE_PERCENT = 5,
    PHY_ATTACK_INT = 6,
    MAGIC_ATTACK_RATE_PERCENT = 7,
    MAGIC_ATTACK_INT = 8,
    PHY_DEFFENCE_PERCENT = 9,
    PHY_DEFFENCE_INT = 10,
    MAGIC_DEFFENCE_PERCENT = 11,
    MAGIC_DEFFENCE_INT = 12,
    HIT_RATE_PERCENT = 13,
    HIT_RATE_INT = 14,
    DODGE_RATE_PERCENT = 15,
    DODGE_RATE_INT = 16,
    CRIT_RATE_PERCENT = 17,
    CRIT_RATE_INT = 18,
    CRIT_DEFENSE_RATE_PERCENT = 19,
    CRIT_DEFENSE_RATE_INT = 20,
    HEAL_ATTACK_RATE_PERCENT = 21,
    HEAL_ATTACK_INT = 22,
    BE_HEAL_RATE_PERCENT = 23,
    BE_HEAL_INT = 24,
    ATK = ATTACK_INT,
    Attack = ATTACK_INT,
    HP = HP_INT,
    DEF = PHY_DEFFENCE_INT,
    PhyDefence = PHY_DEFFENCE_INT,
    MagicDefence = MAGIC_DEFFENCE_INT,
    HIT = HIT_RATE_INT,
    COART = CRIT_RATE_INT,
}
