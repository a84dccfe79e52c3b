using UnityEngine;
/// <summary>
/// Starts at 1, so a zero from an empty table field matches no member.
/// </summary>
public enum SKILL_CAST_CONDITION_TYPE
{
    NO_NEED_LOCK_TARGET = 1,
    NEED_LOCK_TARGET,
    HAVE_DEAD_HERO,
    // Names the client code uses that no member above means: new values after its values.
    Absolute = 4, DISTANCE, SKILL_CAST_CONDITION_FIREND_BE_HIT,
    // Names the client code uses for the members above (aliases; values unchanged).
    SKILL_CAST_CONDITION_IMMEDIATE = NO_NEED_LOCK_TARGET,
    SKILL_CAST_CONDITION_TARGET_LOCK = NEED_LOCK_TARGET,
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
    // Names the client code uses that no member above means: new values after its values.
    ENEMY_TARGET = 8, MY_SELF_TARGET,
    // Names the client code uses for the members above (aliases; values unchanged).
    ENEMY = TARGET_OFFSET,
    MY_SELF = SELF_OFFSET,
    OUTPUT = IMPACT_POINT,
    SKILL_TARGET_POS_CORNER = SELF_RANDOM,
    SKILL_TARGET_POS_RANDOM = RANDOM,
    SKILL_TARGET_POS_SELF_FACE = SELF_OFFSET,
    SKILL_TARGET_POS_SELF_POS_OUTSIDE = PARTY_FIX_POS,
    SKILL_TARGET_POS_TARGETED_SOLDIER = FIX_POS,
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
    // Names the client code uses that no member above means: new values after its values.
    AlliedHeroAttackCooldown = 14,
    // Names the client code uses for the members above (aliases; values unchanged).
    AlliedHeroBlood = HP,
    EnemyAfterThisSkill = TARGET_ELITE,
    HaveAlliedByTarget = TARGET_ARANGE_PARTER,
    HaveEnemyHero = FIRST_DEAD_PARTNER,
    HaveMageSoldierByCountOfBlood = SELF_ARANGE_MAGIC_ENEMY,
    HaveSoldierByAllied = SELF_ARANGE_PANTER,
    HaveSoldierByAlliedCountOfBlood = SELF_ARANGE_PANTER_EXCEPT_SLEF,
    HaveSoldierByCountOfBlood = SELF_ARANGE_PHY_ENEMY,
    HaveSoldierByEnemy = SELF_ARANGE_ENEMY,
    HaveTargetByAllied = TARGET_ARANGE_ENEMY,
    NoFriendSoldier = TARGET_BOSS_OR_ELITE,
    OnlyFriendSoldier = TARGET_BOSS,
    TYPE_INVALID = NOT_CAST,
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
    // Names the client code uses that no member above means: new values after its values.
    DIRECT_DEF_PWANDSPD = 22, OUTPUT_TYPE_SUMMONED_MERCENARIES_BOSS, OUTPUT_TYPE_SUMMONED_MERCENARIES_NORMAL, OUTPUT_TYPE_SUMMONED_SOLDIERS_BOSS, OUTPUT_TYPE_SUMMONED_SOLDIERS_NORMAL, OUTPUT_TYPE_TRIGGER_TRAP,
    SKILL_OUTPUT_TYPE_ABSORB_TO_MONSTER, SKILL_OUTPUT_TYPE_ADJUST_RELATED_SKILL_COOLING_TIME, SKILL_OUTPUT_TYPE_MAX, SKILL_OUTPUT_TYPE_REPLACE_TO_MONSTER, SKILL_OUTPUT_TYPE_SUMMON_MONSTER,
    SKILL_OUTPUT_TYPE_SUMMON_MONSTER_ADAPTIVE_ELEMENT,
    // Names the client code uses for the members above (aliases; values unchanged).
    CURE = HEAL,
    DAMAGE = HURT,
    DAMAGE_PHY = HURT,
    DIRECT_DEF_INCHANEWALL = DIRECT_PARAM,
    DIRECT_DEF_OUTPUT_SET = CHANGE_OUTPUT,
    DIRECT_DEF_SET_VALUE = CHANGE_TRAP,
    MAGIC = HEAL,
    PHYSICS = HURT,
    RECOVER = HEAL,
    Recovery = HEAL,
    SKILL_KEEP = BUFF_GAP,
    SKILL_KEEP_AMEND = SKILL_CD_VALUE,
    SKILL_MAGIC_POWER_SPD = SKILL_CD_RATE,
    SKILL_OUTPUT_TYPE_ADJUST_BULLET_SPEED = REVIVE,
    SKILL_OUTPUT_TYPE_PHS = HURT,
    SKILL_OUTPUT_TYPE_SUMMON_ENEMY_SOLDIER = PUPPET,
    SKILL_OUTPUT_TYPE_SUMMON_FRIEND_SOLDIER = SUMMON,
    SKILL_OUTPUT_TYPE_SUMMON_OP_PARTY_SOLDIER_AND_INHERIT_ATTRIBUTE = INHERIT_PUPPET,
    SKILL_OUTPUT_TYPE_SUMMON_SEL_PARTY_SOLDIER_AND_INHERIT_ATTRIBUTE = INHERIT_SUMMON,
    SKILL_SP = BUFF_PARAM,
    SKILL_TIME = BUFF_DURATION,
    SkillReplace = SKILL,
    TRAP_CD = TRAP_DURATION,
    TRAP_JUDGED = TRAP_PARAM_1,
    TRAP_RANGE = TRAP_GAP,
    TREAT = HEAL,
    Hurt = HURT,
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
    // Names the client code uses that no member above means: new values after its values.
    SoldierCountHighLight = 27, TYPE_INVALID,
    // Names the client code uses for the members above (aliases; values unchanged).
    HaveEnemyHero = FIRST_DEAD_PARTNER,
    HaveEnemyLock = LOCK_TARGET,
    IS_SWORD = CUT_IN_BACK_STANCE_ENEMY,
    MAX_BLOOD_SOLDIER = MAX_CURRENT_HP_ENEMY,
    MAX_DMG_SOLDIER = MAX_PHY_ATTACK_ENEMY,
    MAX_MAGIC_DEF_SOLDIER = MAX_MAGIC_DEFENSE_ENEMY,
    MAX_MAGIC_DMG_SOLDIER = MAX_MAGIC_ATTACK_ENEMY,
    MAX_PHYSIC_DEF_SOLDIER = MAX_PHY_DEFENSE_ENEMY,
    MIN_BLOOD_SOLDIER = MIN_CURRENT_HP_ENEMY,
    MIN_MAGIC_DEF_SOLDIER = MIN_MAGIC_DEFENSE_ENEMY,
    MIN_PHYSIC_DEF_SOLDIER = MIN_PHY_DEFENSE_ENEMY,
    RANDOM_ALLIED = RANDOM_TANK_PANTER,
    RANDOM_ARCHER = RANDOM_MIDDLE_STANCE_ENEMY,
    RANDOM_HERO = RANDOM_TANK_ENEMY,
    RANDOM_LONG_ATTACK = RANDOM_MAGE_FAR_ENEMY,
    RANDOM_MAGIC = RANDOM_BACK_STANCE_ENEMY,
    RANDOM_NEAR_ATTACK = RANDOM_PHY_FAR_ENEMY,
    RANDOM_PALADIN = RANDOM_HEAL_ENEMY,
    UseCurMyBloodPropor = HP,
    UserCurEnemyCountHighLight = SELF_ARANGE_ENEMY,
    UserCurMyCountHighLight = SELF_ARANGE_PANTER,
    UserTargetMyCountHighLight = TARGET_ARANGE_ENEMY,
    UserTargetMyCountHowHighLight = TARGET_ARANGE_PARTER,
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
    // Names the client code uses that no member above means: new values after its values.
    SKILL_EFFECT_TYPE_INSTANT = 20, SORT_PASSIVE_SKILL,
    // Names the client code uses for the members above (aliases; values unchanged).
    SKILL_EFFECT_TYPE_BLINKS = BLINK,
    SKILL_EFFECT_TYPE_BULLET = BULLET,
    SKILL_EFFECT_TYPE_CURVE = CURVE,
    SKILL_EFFECT_TYPE_FOLLOW_HURT = FOLLOW_HURT,
    SKILL_EFFECT_TYPE_FULL_SCREEN = FULL_SCREEN,
    SKILL_EFFECT_TYPE_FULL_SCREEN_DOWN = FULL_SCREEN_DOWN,
    SKILL_EFFECT_TYPE_FULL_SCREEN_UP = FULL_SCREEN_UP,
    SKILL_EFFECT_TYPE_JUMP = JUMP,
    SKILL_EFFECT_TYPE_MULTIPLE_BULLET = MULTIPLE_BULLET,
    SKILL_EFFECT_TYPE_NO_EFFECT = NO_EFFECT,
    SKILL_EFFECT_TYPE_ROCK_FELL = ROCK_FALL,
    SKILL_EFFECT_TYPE_RUN = RUN_MOVE,
    SKILL_EFFECT_TYPE_RUSH = RUSH_HURT,
    SKILL_EFFECT_TYPE_TWIST_BOTTOM = TWIST_BOTTOM,
    SKILL_EFFECT_TYPE_TWIST_CENTER = TWIST_CENTER,
    SKILL_EFFECT_TYPE_TWIST_RIGIDITY = TWIST_HURT,
    SKILL_EFFECT_TYPE_TWIST_TOP = TWIST_HEAD,
}
public enum SKILL_HANDLE_STATE
{
    UNKNOWN = 0,
    SKILL_START,
    SKILL_OVER,
    HIT_TARGET,
    // Names the client code uses for the members above (aliases; values unchanged).
    BEGIN = SKILL_START,
    END = SKILL_OVER,
    NORMAL = HIT_TARGET,
    SKILL_HANDLE_START = HIT_TARGET,
}
public enum SKILL_TYPE
{
    UNKNOWN = 0,
    NORMAL,
    POSITIVE,
    PASSIVE,
    AUTO,
    // Names the client code uses that no member above means: new values after its values.
    ComboSkill = 5, GROUP_AOE, GeneralSkill, INTERLUDE_SKILL,
    LINE_RANGE, MELEE_OR_RANGED, MOVING_NEAR_TARGET, MOVING_TO_TARGET, PetSkill, RANGED,
    SKILL_TYPE_BN, SKILL_TYPE_COUNTER, SKILL_TYPE_DOT,
    ST_ASSIT, ST_ATTACK,
    // Names the client code uses for the members above (aliases; values unchanged).
    ACTIVE = POSITIVE,
    GENERAL = NORMAL,
    ORDINARY = NORMAL,
    SKILL_TYPE_NORMAL = NORMAL,
    SKILL_TYPE_ULTIMATE = POSITIVE,
    SPECIAL = POSITIVE,
    ST_ACTIVE = POSITIVE,
    ST_NORMAL = NORMAL,
    Normal = NORMAL,
    Passive = PASSIVE,
    // Joined by their callers: single-section skills are the positive list's, talent skills fire as auto skills.
    SINGLE_SECTION = POSITIVE, TALENT_SKILL = AUTO,
    // The skill behaviour casts and hits with the same two kinds under its own names.
    SKILL_TYPE_TALENT_FORCE = POSITIVE, SKILL_TYPE_PASSIVE_FORCE = AUTO,
    // The two cast kinds whose auto-cast config gives the black slow (the talent output reads it), and the
    // normal attack the hit-reaction and attack-count buffs recount (GetNormalDamage, "normal attacks").
    CastArea = POSITIVE, CastLinear = AUTO, SKILL_TYPE_ATTACK = NORMAL,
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
    // Names the client code uses that no member above means: new values after its values.
    POS_SWITCH = 8,
    // Names the client code uses for the members above (aliases; values unchanged).
    ATTACK_ME = HITTED_BUFF,
    ATTACK_TARGET = LOCK_TARGET_BUFF,
    DEATH = KILL_ENEMY_BUFF,
    DIRECT_RESOURCE = SKILL_ADDITION,
    DIRECT_TRAP = FOREVER_TRAP,
    LOCK_ENEMY = LOCK_TARGET_BUFF,
    NORMAL = FOREVER_BUFF,
    PST_MONSTER_DEAD = KILL_ENEMY_BUFF,
    RELATED_SKILL = NEW_SKILL_BUFF,
    // Events the soldiers send, joined to the kind whose passives they trigger (dispatcher cases).
    BIRTH = FOREVER_TRAP, ENTER_SCENE = FOREVER_TRAP, PST_ADD_BLOOD_WHEN_INIT = FOREVER_TRAP, PASSIVE_SKILL_UPDATE = FOREVER_BUFF,
    HIT_ENEMY = HITTED_BUFF, SET_TARGET = LOCK_TARGET_BUFF, LEADING = LOCK_TARGET_BUFF, PST_GET_ENEMY_ATTRIBUTE = LOCK_TARGET_BUFF, PST_ADD_ATTR_WHEN_ICEBOLT = LOCK_TARGET_BUFF,
    ATTACKED_TO_HURT = KILL_ENEMY_BUFF, PST_SKILL_EXECUTE = KILL_ENEMY_BUFF, POSITIVE_SKILL_INIT = NEW_SKILL_BUFF, INITIATIVE_SKILL_UPDATE = SKILL_ADDITION,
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
    // Names the client code uses that no member above means: new values after its values.
    FORWARD_ALL = 21, STT_1V1ALLINCLUSIVE, STT_ENEMY_ALLDEAD_ALL, STT_ENEMY_ALLDEAD_FIRST, STT_ENEMY_ALLDEAD_RANDOM, STT_ENEMY_ALLIVE_FIRST,
    STT_SELFPARTNER_ALLDEAD_ALL, STT_SELFPARTNER_ALLDEAD_RANDOM, STT_SELFPARTNER_ALLIVE_FIRST, STT_SUMMONMER_ONLY,
    // Names the client code uses for the members above (aliases; values unchanged).
    AllAlliedSoldiersExceptSelf = ALL_PARTNER_EXCEPT_SELF,
    AllAlliedSoldiersTarget = ALL_PARTNER,
    AroundEnemy = ENEMYS_AROUND_TARGET_INCLUDE_TARGET,
    AroundEnemyExceptTarget = ENEMYS_AROUND_TARGET_EXCEPT_TARGET,
    AroundEnemyMe = PARTNERS_AROUND_SELF_EXCEPT_SELF,
    AroundEnemyNearMe = ENEMYS_AROUND_SELF,
    AroundTheAlliedSoldier = PARTNERS_AROUND_TARGET_EXCEPT_SELF,
    AroundTheTarget = PARTNERS_AROUND_SELF_INCLUDE_SELF,
    HangsUp = ATTACKER,
    HaveAlliedHero = PARTNER_RANDOM_EXCEPT_SELF,
    HaveEnemyHero = FIRST_DEAD_PARTNER,
    HaveEnemySoldier = ALL_ENEMY,
    Hero = SELF_HP_LEAST,
    MainSoldier = PARTNER_RANDOM_INCLUDE_SELF,
    OrientationEnemy = PARTNERS_AROUND_TARGET_INCLUDE_SELF,
    RandAlliedSoldierOptional = PARTNER_RANDOM_TANK,
    STT_ENEMY_ALLILVE_ALL = ALL_ENEMY,
    STT_ENEMY_ALLIVE_RANDOM = ENEMY_RANDOM,
    STT_SELF = SELF,
    STT_SELFPARTNER_ALLDEAD_FIRST = FIRST_DEAD_PARTNER,
    STT_SELFPARTNER_ALLIVE_ALL = ALL_PARTNER,
    STT_SELFPARTNER_ALLIVE_RANDOM = PARTNER_RANDOM_INCLUDE_SELF,
    SelfAndTarget = TARGET_OR_SELF,
    TargetWantedPursuit = ENEMY_RANDOM,
    Self = SELF,
    Target = TARGET,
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
    // Names the client code uses that no member above means: new values after its values.
    ALL_ENEMY_EXCEPT_TARGET = 13, ALL_ENEMY_EXCEPT_TARGET_IN_RANGE, ALL_ENEMY_LOWEST_HP, OPPONENT_FIGHTER, SELF_FIGHTER, TRAP_MASTER,
    // Names the client code uses for the members above (aliases; values unchanged).
    ALL_ENEMY_IN_FRONT_LINE_OF_TRAP = ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET,
    ALL_ENEMY_IN_RANGE = ENEMYS_AROUND_SELF,
    ALL_SELF_TEAM = ALL_PARTNER,
    ALL_SELF_TEAM_IN_FRONT_LINE_OF_TRAP = PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER,
    ALL_SELF_TEAM_IN_RANGE = PARTNERS_AROUND_SELF_INCLUDE_CASTER,
    CAST_TARGET = TARGET,
    CAST_UNIT = CASTER,
    TRIGGERED_UNIT = SELF,
}
