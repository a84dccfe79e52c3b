using UnityEngine;
/// <summary>
/// Numbering differs from HERO_ROLE_TYPE, where HEAL is 3 rather than 2.
/// </summary>
public enum SOLDIER_RACE
{
    UNKNOWN = 0,
    TANK = 1,
    HEAL = 2,
    ADC = 3,
    APC = 4,
    SPT = 5,
    SOLDIER_RACE_PHYSICS = ADC,
    // Names the hand book, team and fight-list screens use (melee/physical and ranged/magic damage races).
    INVALID = UNKNOWN,
    NEAR_FIGHT = ADC,
    FAR_FIGHT = APC,
    CAVALRY = ADC,
    GUNNER = APC,
    SP = SPT,
    EVIL = SPT,
}
