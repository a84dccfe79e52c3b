using UnityEngine;
/// <summary>
/// Only CD_REDUCE and CD_CLEAR_RATE are implicit; they take 8 and 9, filling the gap before
/// LUCKY_HEAL_RATE at 10.
/// </summary>
public enum SOLDIER_ATTRIBUTE_TYPE
{
    ATTACK = 0,
    HP = 1,
    PHYSICAL_DEFENSE = 2,
    MAGIC_DEFENSE = 3,
    ATTACK_SPEED_RATE = 4,
    MOVE_SPEED_RATE = 5,
    BLOOD_SUCK_RATE = 6,
    BLOOD_RECOVER = 7,
    CD_REDUCE,
    CD_CLEAR_RATE,
    LUCKY_HEAL_RATE = 10,
    CRIT_RATE = 11,
    HIT_RATE = 12,
    DODGE_RATE = 13,
    FINAL_DEMAGE_ADD = 14,
    FINAL_DEFENSE_ADD = 15,
    PHY_ATTACK = 16,
    MAGIC_ATTACK = 17,
    HEAL_ATTACK = 18,
    CRIT_DEFENSE_RATE = 19,
    BE_HEAL_RATE = 20,
}
