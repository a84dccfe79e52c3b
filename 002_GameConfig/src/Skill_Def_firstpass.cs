using UnityEngine;
/// <summary>
/// Starts at 1, so a zero from an empty table field matches no member.
/// </summary>
public enum SKILL_CAST_CONDITION_TYPE
{
    NO_NEED_LOCK_TARGET = 1,
    NEED_LOCK_TARGET,
    HAVE_DEAD_HERO,
}
public enum SKILL_TARGET_POS
{
    UNKNOWN,
    RANDOM,
    FIX_POS,
    SELF_OFFSET,
    TARGET_OFFSET,
    SELF_RANDOM,
    IMPACT_POINT,
    PARTY_FIX_POS,
}
/// <summary>
/// NOT_CAST is -1 and HP is 1; the following members count on from 1, so TARGET_BOSS_OR_ELITE is
/// 13.
/// </summary>
public enum SKILL_CONDITION_TYPE
{
    NOT_CAST = -1,
    HP = 1,
    SELF_ARANGE_ENEMY,
    SELF_ARANGE_PANTER,
    TARGET_ARANGE_ENEMY,
    TARGET_ARANGE_PARTER,
    FIRST_DEAD_PARTNER,
    TARGET_BOSS,
    SKILL_NOT_CAN_USE,
    TARGET_ELITE,
    SELF_ARANGE_PHY_ENEMY,
    SELF_ARANGE_MAGIC_ENEMY,
    SELF_ARANGE_PANTER_EXCEPT_SLEF,
    TARGET_BOSS_OR_ELITE,
}
/// <summary>
/// Members after UNKNOWN are numbered implicitly, so inserting one in the middle shifts every later
/// code stored in tables.
/// </summary>
public enum SKILL_OUTPUT_TYPE
{
    UNKNOWN = 0,
    HURT,
    HEAL,
    NOP,
    PUPPET,
    SUMMON,
    REVIVE,
    INHERIT_PUPPET,
    INHERIT_SUMMON,
    SKILL,
    BUFF_PARAM,
    BUFF_DURATION,
    BUFF_GAP,
    TRAP_PARAM_1,
    TRAP_DURATION,
    TRAP_GAP,
    SKILL_CD_RATE,
    SKILL_CD_VALUE,
    DIRECT_PARAM,
    CURRENT_TARGET_SKILL_CD_VALUE,
    CHANGE_TRAP,
    CHANGE_OUTPUT,
}
/// <summary>
/// Shares several names with SKILL_CONDITION_TYPE but not their numbers: HP is 18 here and 1 there,
/// so the two cannot be cast into each other.
/// </summary>
public enum SKILL_PVP_CONDITION_TYPE
{
    NOT_CAST = -1,
    MAX_PHY_ATTACK_ENEMY = 1,
    MAX_MAGIC_ATTACK_ENEMY,
    MAX_CURRENT_HP_ENEMY,
    MIN_CURRENT_HP_ENEMY,
    MAX_PHY_DEFENSE_ENEMY,
    MIN_PHY_DEFENSE_ENEMY,
    MAX_MAGIC_DEFENSE_ENEMY,
    MIN_MAGIC_DEFENSE_ENEMY,
    RANDOM_ENEMY,
    RANDOM_MIDDLE_STANCE_ENEMY,
    RANDOM_BACK_STANCE_ENEMY,
    RANDOM_HEAL_ENEMY,
    RANDOM_MAGE_FAR_ENEMY,
    RANDOM_PHY_FAR_ENEMY,
    RANDOM_TANK_ENEMY,
    LOCK_TARGET,
    CUT_IN_BACK_STANCE_ENEMY,
    HP,
    SELF_ARANGE_ENEMY,
    SELF_ARANGE_PANTER,
    TARGET_ARANGE_ENEMY,
    TARGET_ARANGE_PARTER,
    FIRST_DEAD_PARTNER,
    SKILL_NOT_CAN_USE,
    SELF_ARANGE_PANTER_EXCEPT_SLEF,
    RANDOM_TANK_PANTER,
}
/// <summary>
/// Implicit numbering from 0; append new effects at the end to keep table codes stable.
/// </summary>
public enum SKILL_EFFECT_TYPE
{
    UNKNOWN = 0,
    NO_EFFECT,
    BULLET,
    CURVE,
    TWIST_HEAD,
    TWIST_CENTER,
    TWIST_BOTTOM,
    TWIST_HURT,
    SWORD_LIGHT,
    FULL_SCREEN,
    ROCK_FALL,
    RAY_MOVE,
    FULL_SCREEN_UP,
    FULL_SCREEN_DOWN,
    FOLLOW_HURT,
    RUSH_HURT,
    JUMP,
    MULTIPLE_BULLET,
    BLINK,
    RUN_MOVE,
}
public enum SKILL_HANDLE_STATE
{
    UNKNOWN = 0,
    SKILL_START,
    SKILL_OVER,
    HIT_TARGET,
}
public enum SKILL_TYPE
{
    UNKNOWN = 0,
    NORMAL,
    POSITIVE,
    PASSIVE,
    AUTO,
}
/// <summary>
/// FOREVER_BUFF is pinned at 1 and the rest follow, so FOREVER_TRAP is 7.
/// </summary>
public enum PASSIVE_SKILL_TYPE
{
    UNKNOWN = 0,
    FOREVER_BUFF = 1,
    LOCK_TARGET_BUFF,
    NEW_SKILL_BUFF,
    SKILL_ADDITION,
    KILL_ENEMY_BUFF,
    HITTED_BUFF,
    FOREVER_TRAP,
}
/// <summary>
/// SELF is 1 and the list counts on, so ENEMY_RANDOM is 20; reordering changes what stored codes
/// select.
/// </summary>
public enum SKILL_TARGET_TYPE
{
    UNKNOWN = 0,
    SELF = 1,
    SELF_HP_LEAST,
    TARGET,
    ATTACKER,
    TARGET_OR_SELF,
    ALL_PARTNER,
    ALL_PARTNER_EXCEPT_SELF,
    PARTNERS_AROUND_TARGET_EXCEPT_SELF,
    PARTNERS_AROUND_TARGET_INCLUDE_SELF,
    PARTNERS_AROUND_SELF_EXCEPT_SELF,
    PARTNERS_AROUND_SELF_INCLUDE_SELF,
    FIRST_DEAD_PARTNER,
    PARTNER_RANDOM_EXCEPT_SELF,
    PARTNER_RANDOM_INCLUDE_SELF,
    PARTNER_RANDOM_TANK,
    ALL_ENEMY,
    ENEMYS_AROUND_TARGET_EXCEPT_TARGET,
    ENEMYS_AROUND_TARGET_INCLUDE_TARGET,
    ENEMYS_AROUND_SELF,
    ENEMY_RANDOM,
}
/// <summary>
/// Numbering differs from SKILL_TARGET_TYPE; ALL_ENEMY is 8 here but 16 there.
/// </summary>
public enum TRAP_TARGET_TYPE
{
    UNKNOWN = 0,
    SELF = 1,
    TARGET,
    CASTER,
    ALL_PARTNER,
    ALL_PARTNER_EXCEPT_CASTER,
    PARTNERS_AROUND_SELF_EXCEPT_CASTER,
    PARTNERS_AROUND_SELF_INCLUDE_CASTER,
    ALL_ENEMY,
    ENEMYS_AROUND_SELF,
    PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER,
    ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET,
    PARTENER_LIFE_LEAST,
}
