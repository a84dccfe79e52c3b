/*
 * Turns integer codes from game configuration, and a few enum values, into the enums used by
 * fight, skill, economy, screen and activity code, with reverse mappings for activity and
 * archaeology types. Each method sets a fallback result, casts the number to the matching
 * GameConfig enum or switches on it raw, and lets a matching case overwrite the fallback. No state
 * is kept, and only the two int overloads call other members, forwarding to their enum-typed
 * twins, so calls may come in any order. Unmatched input is handled differently per method: some
 * log through UnityMiddleWare, and the fallback is sometimes UNKNOWN and sometimes a real member.
 */
using System;
using UnityEngine;
using GameProtocol;

/// <summary>
/// Has no fields, so every conversion depends only on its argument. Each method is static and reads
/// nothing but the enums it switches on.
/// </summary>
public class ConfigTypeConverter
{
    /// <summary>
    /// Any nonzero value counts as true, negatives included: 0 gives false, while 1, 2 and -1 all
    /// give true, so a config flag stored as any number other than zero reads as set.
    /// </summary>
    public static bool IntToBool(int i)
    {
        if(i==0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Maps the six behavior codes one to one, keeping the hero and auto variants of heal, melee
    /// and ranged apart. An unlisted code is logged as an error and comes back as UNKNOWN, so
    /// callers should test for UNKNOWN rather than expect an exception.
    /// </summary>
    public static BASE_BEHAVIOR_TYPE ConvertBaseBehaviorType(int index_in_config)
    {
        // Set before the switch so that the default branch, which only logs, still leaves a
        // defined result to return.
        BASE_BEHAVIOR_TYPE behavior = BASE_BEHAVIOR_TYPE.UNKNOWN;
        // Casting an int to an enum never throws in C#, even for a number that no member carries;
        // such a value simply matches no case and falls to default.
        GameConfig.QMFightRoleBehaviorType type = (GameConfig.QMFightRoleBehaviorType)index_in_config;
        switch (type)
        {
            case GameConfig.QMFightRoleBehaviorType.HERO_HEAL:
                behavior = BASE_BEHAVIOR_TYPE.HEAL;
                break;
            case GameConfig.QMFightRoleBehaviorType.HERO_MELEE:
                behavior = BASE_BEHAVIOR_TYPE.MELEE;
                break;
            case GameConfig.QMFightRoleBehaviorType.HERO_RANGED:
                behavior = BASE_BEHAVIOR_TYPE.RANGED;
                break;
            case GameConfig.QMFightRoleBehaviorType.AUTO_HEAL:
                behavior = BASE_BEHAVIOR_TYPE.AUTO_HEAL;
                break;
            case GameConfig.QMFightRoleBehaviorType.AUTO_MELEE:
                behavior = BASE_BEHAVIOR_TYPE.AUTO_MELEE;
                break;
            case GameConfig.QMFightRoleBehaviorType.AUTO_RANGED:
                behavior = BASE_BEHAVIOR_TYPE.AUTO_RANGED;
                break;
            default:
                // The enum is concatenated into the message; for a number with no named member its
                // string form is the bare number, so the log still shows the offending config
                // value.
                UnityMiddleWare.LogError("ConfigTypeConverter ConvertBaseBehaviorType, no match type for " + type);
                break;
        }
        return behavior;
    }

    /// <summary>
    /// Covers skill output codes only. Trap-only codes of the same config enum, such as BUFF, TRAP
    /// or HURT_ACTION, are handled by ConvertTrapWorkType and here fall to default, logging an
    /// error and returning UNKNOWN. The five codes HURT, HEAL, NOP, PUPPET and SUMMON are accepted
    /// by both methods.
    /// </summary>
    public static SKILL_OUTPUT_TYPE ConvertSkillOutputType(int index_in_config)
    {
        SKILL_OUTPUT_TYPE output_type = SKILL_OUTPUT_TYPE.UNKNOWN;
        GameConfig.QMSkillOutputType type = (GameConfig.QMSkillOutputType)index_in_config;
        switch (type)
        {
            case GameConfig.QMSkillOutputType.HURT:
                output_type = SKILL_OUTPUT_TYPE.HURT;
                break;
            case GameConfig.QMSkillOutputType.HEAL:
                output_type = SKILL_OUTPUT_TYPE.HEAL;
                break;
            case GameConfig.QMSkillOutputType.NOP:
                output_type = SKILL_OUTPUT_TYPE.NOP;
                break;
            case GameConfig.QMSkillOutputType.PUPPET:
                output_type = SKILL_OUTPUT_TYPE.PUPPET;
                break;
            case GameConfig.QMSkillOutputType.SUMMON:
                output_type = SKILL_OUTPUT_TYPE.SUMMON;
                break;
            case GameConfig.QMSkillOutputType.REVIVE:
                output_type = SKILL_OUTPUT_TYPE.REVIVE;
                break;
            case GameConfig.QMSkillOutputType.INHERIT_PUPPET:
                output_type = SKILL_OUTPUT_TYPE.INHERIT_PUPPET;
                break;
            case GameConfig.QMSkillOutputType.INHERIT_SUMMON:
                output_type = SKILL_OUTPUT_TYPE.INHERIT_SUMMON;
                break;

            // The mapping stays one to one for the entries whose names refer to skills, buff and
            // trap parameters and cooldowns; nothing maps by name automatically, so a new config
            // member needs its own case here or it lands in default.
            case GameConfig.QMSkillOutputType.SKILL:
                output_type = SKILL_OUTPUT_TYPE.SKILL;
                break;
            case GameConfig.QMSkillOutputType.BUFF_PARAM:
                output_type = SKILL_OUTPUT_TYPE.BUFF_PARAM;
                break;
            case GameConfig.QMSkillOutputType.BUFF_DURATION:
                output_type = SKILL_OUTPUT_TYPE.BUFF_DURATION;
                break;
            case GameConfig.QMSkillOutputType.BUFF_GAP:
                output_type = SKILL_OUTPUT_TYPE.BUFF_GAP;
                break;
            case GameConfig.QMSkillOutputType.TRAP_PARAM_1:
                output_type = SKILL_OUTPUT_TYPE.TRAP_PARAM_1;
                break;
            case GameConfig.QMSkillOutputType.TRAP_DURATION:
                output_type = SKILL_OUTPUT_TYPE.TRAP_DURATION;
                break;
            case GameConfig.QMSkillOutputType.TRAP_GAP:
                output_type = SKILL_OUTPUT_TYPE.TRAP_GAP;
                break;
            case GameConfig.QMSkillOutputType.SKILL_CD_RATE:
                output_type = SKILL_OUTPUT_TYPE.SKILL_CD_RATE;
                break;
            case GameConfig.QMSkillOutputType.SKILL_CD_VALUE:
                output_type = SKILL_OUTPUT_TYPE.SKILL_CD_VALUE;
                break;
            case GameConfig.QMSkillOutputType.DIRECT_PARAM:
                output_type = SKILL_OUTPUT_TYPE.DIRECT_PARAM;
                break;
            case GameConfig.QMSkillOutputType.CURRENT_TARGET_SKILL_CD_VALUE:
                output_type = SKILL_OUTPUT_TYPE.CURRENT_TARGET_SKILL_CD_VALUE;
                break;
            case GameConfig.QMSkillOutputType.CHANGE_TRAP:
                output_type = SKILL_OUTPUT_TYPE.CHANGE_TRAP;
                break;
            // The two enums spell this member differently, so the pair is matched only by the
            // identifiers written here; keep both spellings exactly when editing.
            case GameConfig.QMSkillOutputType.CHANGE_OUPPUT:
                output_type = SKILL_OUTPUT_TYPE.CHANGE_OUTPUT;
                break;
            default:
                UnityMiddleWare.LogError("SkillAttribute ConvertOutputType, no match type for " + type);
                break;
        }

        return output_type;
    }

    /// <summary>
    /// Unlike the behavior and output converters above, the default branch neither logs nor
    /// assigns, so an unlisted target code silently becomes UNKNOWN; a caller that must notice bad
    /// config has to check the result itself.
    /// </summary>
    public static SKILL_TARGET_TYPE ConvertTargetType(int index_in_config)
    {
        SKILL_TARGET_TYPE target_type = SKILL_TARGET_TYPE.UNKNOWN;
        // The cast cannot fail, so a code past the last member just misses every case and leaves
        // UNKNOWN in place.
        GameConfig.QMSkillTargetType type = (GameConfig.QMSkillTargetType)index_in_config;
        switch (type)
        {
            case GameConfig.QMSkillTargetType.SELF:
                target_type = SKILL_TARGET_TYPE.SELF;
                break;
            case GameConfig.QMSkillTargetType.SELF_HP_LEAST:
                target_type = SKILL_TARGET_TYPE.SELF_HP_LEAST;
                break;

            case GameConfig.QMSkillTargetType.TARGET:
                target_type = SKILL_TARGET_TYPE.TARGET;
                break;
            case GameConfig.QMSkillTargetType.ATTACKER:
                target_type = SKILL_TARGET_TYPE.ATTACKER;
                break;
            case GameConfig.QMSkillTargetType.TARGET_OR_SELF:
                target_type = SKILL_TARGET_TYPE.TARGET_OR_SELF;
                break;
            //PARTNER
            case GameConfig.QMSkillTargetType.ALL_PARTNER:
                target_type = SKILL_TARGET_TYPE.ALL_PARTNER;
                break;
            case GameConfig.QMSkillTargetType.ALL_PARTNER_EXCEPT_SELF:
                target_type = SKILL_TARGET_TYPE.ALL_PARTNER_EXCEPT_SELF;
                break;
            // The partner-area targets come in EXCEPT_SELF and INCLUDE_SELF pairs, one pair
            // centred on the target and one on self; each maps to its exact counterpart, so
            // swapping them changes who is affected.
            case GameConfig.QMSkillTargetType.PARTNERS_AROUND_TARGET_EXCEPT_SELF:
                target_type = SKILL_TARGET_TYPE.PARTNERS_AROUND_TARGET_EXCEPT_SELF;
                break;
            case GameConfig.QMSkillTargetType.PARTNERS_AROUND_TARGET_INCLUDE_SELF:
                target_type = SKILL_TARGET_TYPE.PARTNERS_AROUND_TARGET_INCLUDE_SELF;
                break;
            case GameConfig.QMSkillTargetType.PARTNERS_AROUND_SELF_EXCEPT_SELF:
                target_type = SKILL_TARGET_TYPE.PARTNERS_AROUND_SELF_EXCEPT_SELF;
                break;
            case GameConfig.QMSkillTargetType.PARTNERS_AROUND_SELF_INCLUDE_SELF:
                target_type = SKILL_TARGET_TYPE.PARTNERS_AROUND_SELF_INCLUDE_SELF;
                break;
            //enemy
            case GameConfig.QMSkillTargetType.ENEMY_ALL:
                // The config name ENEMY_ALL becomes ALL_ENEMY, so searching for one name will not
                // find the other.
                target_type = SKILL_TARGET_TYPE.ALL_ENEMY;
                break;
            case GameConfig.QMSkillTargetType.ENEMYS_AROUND_TARGET_EXCEPT_TARGET:
                // Enemy-area targets distinguish whether the target itself is included, while
                // ENEMYS_AROUND_SELF has no such split.
                target_type = SKILL_TARGET_TYPE.ENEMYS_AROUND_TARGET_EXCEPT_TARGET;
                break;
            case GameConfig.QMSkillTargetType.ENEMYS_AROUND_TARGET_INCLUDE_TARGET:
                target_type = SKILL_TARGET_TYPE.ENEMYS_AROUND_TARGET_INCLUDE_TARGET;
                break;
            case GameConfig.QMSkillTargetType.ENEMYS_AROUND_SELF:
                target_type = SKILL_TARGET_TYPE.ENEMYS_AROUND_SELF;
                break;
            case GameConfig.QMSkillTargetType.FIRST_DEAD_PARTNER:
                target_type = SKILL_TARGET_TYPE.FIRST_DEAD_PARTNER;
                break;
            case GameConfig.QMSkillTargetType.PARTNER_RANDOM_EXCEPT_SELF:
                target_type = SKILL_TARGET_TYPE.PARTNER_RANDOM_EXCEPT_SELF;
                break;
            case GameConfig.QMSkillTargetType.PARTNER_RANDOM_INCLUDE_SELF:
                target_type = SKILL_TARGET_TYPE.PARTNER_RANDOM_INCLUDE_SELF;
                break;
            case GameConfig.QMSkillTargetType.ENEMY_RANDOM:
                target_type = SKILL_TARGET_TYPE.ENEMY_RANDOM;
                break;
            case GameConfig.QMSkillTargetType.PARTNER_RANDOM_TANK:
                target_type = SKILL_TARGET_TYPE.PARTNER_RANDOM_TANK;
                break;
            default:
                break;
        }
        return target_type;
    }

    /// <summary>
    /// Maps each buff code to the local buff type, mostly under the same name; the renamed pairs
    /// are noted at their cases. Unlisted codes log an error and return UNKNOWN.
    /// </summary>
    public static BUFF_TYPE ConvertBuffType(int index_in_config)
    {
        BUFF_TYPE buff_type = BUFF_TYPE.UNKNOWN;
        GameConfig.QMBuffType type = (GameConfig.QMBuffType)index_in_config;
        switch (type)
        {
            case GameConfig.QMBuffType.BLOOD_SUCK:
                buff_type = BUFF_TYPE.BLOOD_SUCK;
                break;
            case GameConfig.QMBuffType.BURN:
                buff_type = BUFF_TYPE.BURN;
                break;
            case GameConfig.QMBuffType.CONTINUAL_HEAL:
                buff_type = BUFF_TYPE.CONTINUAL_HEAL;
                break;
            case GameConfig.QMBuffType.CONVERT_HURT:
                buff_type = BUFF_TYPE.CONVERT_HURT;
                break;
            case GameConfig.QMBuffType.FEAR:
                buff_type = BUFF_TYPE.FEAR;
                break;
            case GameConfig.QMBuffType.GIDDY:
                buff_type = BUFF_TYPE.GIDDY;
                break;
            case GameConfig.QMBuffType.INCREASE_ATTACK_RATE:
                buff_type = BUFF_TYPE.INCREASE_ATTACK_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_ATTACK_VALUE:
                buff_type = BUFF_TYPE.INCREASE_ATTACK_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_ATTACK_SPEED:
                buff_type = BUFF_TYPE.INCREASE_ATTACK_SPEED;
                break;
            case GameConfig.QMBuffType.INCREASE_HURT_RATE:
                buff_type = BUFF_TYPE.INCREASE_HURT_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_HURT_VALUE:
                buff_type = BUFF_TYPE.INCREASE_HURT_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_MOVE_SPEED:
                buff_type = BUFF_TYPE.INCREASE_MOVE_SPEED;
                break;
            case GameConfig.QMBuffType.LUCKY_HEAL:
                buff_type = BUFF_TYPE.LUCKY_HEAL;
                break;
            case GameConfig.QMBuffType.LUCKY_RESET_SKILL:
                buff_type = BUFF_TYPE.LUCKY_RESET_SKILL;
                break;
            case GameConfig.QMBuffType.PAUSE:
                buff_type = BUFF_TYPE.PAUSE;
                break;
            case GameConfig.QMBuffType.POISON:
                buff_type = BUFF_TYPE.POISON;
                break;
            case GameConfig.QMBuffType.REPEL:
                buff_type = BUFF_TYPE.REPEL;
                break;
            case GameConfig.QMBuffType.SACRIFICE:
                buff_type = BUFF_TYPE.SACRIFICE;
                break;
            case GameConfig.QMBuffType.SACRIFICE_ADJUNCT:
                // ADJUNCT in config becomes FOLLOW locally. The magic and physical variants
                // further down follow the same rename, while BEACON_OF_LIGHT_ADJUNCT keeps its
                // name on both sides.
                buff_type = BUFF_TYPE.SACRIFICE_FOLLOW;
                break;
            case GameConfig.QMBuffType.SCOFF:
                buff_type = BUFF_TYPE.SCOFF;
                break;
            case GameConfig.QMBuffType.WITCHCRAFT:
                buff_type = BUFF_TYPE.WITCHCRAFT;
                break;
            case GameConfig.QMBuffType.BLINK:
                buff_type = BUFF_TYPE.BLINK;
                break;
            case GameConfig.QMBuffType.ANTI_REPEL:
                buff_type = BUFF_TYPE.ANTI_REPEL;
                break;
            case GameConfig.QMBuffType.ANTI_ALL:
                buff_type = BUFF_TYPE.ANTI_ALL;
                break;
            case GameConfig.QMBuffType.ANTI_FEAR:
                buff_type = BUFF_TYPE.ANTI_FEAR;
                break;
            // Rate and value variants of the same stat are separate buff types on both sides, for
            // example INCREASE_MAX_HP_RATE and INCREASE_MAX_HP_VALUE, so config must choose the
            // exact variant.
            case GameConfig.QMBuffType.INCREASE_MAX_HP_RATE:
                buff_type = BUFF_TYPE.INCREASE_MAX_HP_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAX_HP_VALUE:
                buff_type = BUFF_TYPE.INCREASE_MAX_HP_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_HIT_RATE:
                buff_type = BUFF_TYPE.INCREASE_HIT_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_DODGE_RATE:
                buff_type = BUFF_TYPE.INCREASE_DODGE_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_DODGE_VALUE:
                buff_type = BUFF_TYPE.INCREASE_DODGE_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_CRIT_RATE:
                buff_type = BUFF_TYPE.INCREASE_CRIT_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_CRIT_VALUE:
                buff_type = BUFF_TYPE.INCREASE_CRIT_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_PHYSICAL_DEFENSE_VALUE:
                buff_type = BUFF_TYPE.INCREASE_PHYSICAL_DEFENSE_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_PHYSICAL_DEFENSE_RATE:
                buff_type = BUFF_TYPE.INCREASE_PHYSICAL_DEFENSE_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAGIC_DEFENSE_VALUE:
                buff_type = BUFF_TYPE.INCREASE_MAGIC_DEFENSE_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAGIC_DEFENSE_RATE:
                buff_type = BUFF_TYPE.INCREASE_MAGIC_DEFENSE_RATE;
                break;
            case GameConfig.QMBuffType.ATTACK_REBOUND:
                buff_type = BUFF_TYPE.ATTACK_REBOUND;
                break;
            case GameConfig.QMBuffType.ANTI_PHYSICAL_HURT:
                buff_type = BUFF_TYPE.ANTI_PHYSICAL_HURT;
                break;
            case GameConfig.QMBuffType.ANTI_MAGICAL_HURT:
                buff_type = BUFF_TYPE.ANTI_MAGICAL_HURT;
                break;
            case GameConfig.QMBuffType.BEACON_OF_LIGHT:
                buff_type = BUFF_TYPE.BEACON_OF_LIGHT;
                break;
            case GameConfig.QMBuffType.BEACON_OF_LIGHT_ADJUNCT:
                buff_type = BUFF_TYPE.BEACON_OF_LIGHT_ADJUNCT;
                break;
            case GameConfig.QMBuffType.FIGHT_TIME_ADD:
                buff_type = BUFF_TYPE.FIGHT_TIME_ADD;
                break;
            case GameConfig.QMBuffType.ENEMY_MAGE_MOVE:
                buff_type = BUFF_TYPE.ENEMY_MAGE_MOVE;
                break;
            case GameConfig.QMBuffType.TRACTION_MOVE:
                buff_type = BUFF_TYPE.TRACTION_MOVE;
                break;
            case GameConfig.QMBuffType.FLOTAGE:
                buff_type = BUFF_TYPE.FLOTAGE;
                break;
            case GameConfig.QMBuffType.INVINCIBLE:
                buff_type = BUFF_TYPE.INVINCIBLE;
                break;
            case GameConfig.QMBuffType.NOP_BUFF:
                // The config member carries a _BUFF suffix that the local NOP lacks; HURT_BUFF
                // below loses its suffix the same way and becomes HURT.
                buff_type = BUFF_TYPE.NOP;
                break;
            case GameConfig.QMBuffType.ANTI_DEBUFF:
                buff_type = BUFF_TYPE.ANTI_DEBUFF;
                break;
            case GameConfig.QMBuffType.MOVE_SKILL:
                buff_type = BUFF_TYPE.MOVE_SKILL;
                break;
            case GameConfig.QMBuffType.FETTER:
                buff_type = BUFF_TYPE.FETTER;
                break;
            case GameConfig.QMBuffType.ANTI_SCOFF:
                buff_type = BUFF_TYPE.ANTI_SCOFF;
                break;
            case GameConfig.QMBuffType.LIFE_AGAIN:
                buff_type = BUFF_TYPE.LIFE_AGAIN;
                break;
            case GameConfig.QMBuffType.HURT_RATE:
                buff_type = BUFF_TYPE.HURT_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_PHYSICAL_ATTACK_RATE:
                buff_type = BUFF_TYPE.INCREASE_PHYSICAL_ATTACK_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_PHYSICAL_ATTACK_VALUE:
                buff_type = BUFF_TYPE.INCREASE_PHYSICAL_ATTACK_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAGIC_ATTACK_RATE:
                buff_type = BUFF_TYPE.INCREASE_MAGIC_ATTACK_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAGIC_ATTACK_VALUE:
                buff_type = BUFF_TYPE.INCREASE_MAGIC_ATTACK_VALUE;
                break;
            case GameConfig.QMBuffType.NO_SKILL_SILENCE:
                buff_type = BUFF_TYPE.NO_SKILL_SILENCE;
                break;
            case GameConfig.QMBuffType.INCREASE_PHYSICAL_HURT_RATE:
                buff_type = BUFF_TYPE.INCREASE_PHYSICAL_HURT_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_PHYSICAL_HURT_VALUE:
                buff_type = BUFF_TYPE.INCREASE_PHYSICAL_HURT_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAGIC_HURT_RATE:
                buff_type = BUFF_TYPE.INCREASE_MAGIC_HURT_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_MAGIC_HURT_VALUE:
                buff_type = BUFF_TYPE.INCREASE_MAGIC_HURT_VALUE;
                break;
            case GameConfig.QMBuffType.EXILE:
                buff_type = BUFF_TYPE.EXILE;
                break;
            case GameConfig.QMBuffType.ALIVE:
                buff_type = BUFF_TYPE.ALIVE;
                break;
            case GameConfig.QMBuffType.RESET_HP_RATE:
                buff_type = BUFF_TYPE.RESET_HP_RATE;
                break;
            case GameConfig.QMBuffType.SEVERAL_TIMES_CRIT:
                buff_type = BUFF_TYPE.SEVERAL_TIMES_CRIT;
                break;
            case GameConfig.QMBuffType.CHANGE_PARTY:
                buff_type = BUFF_TYPE.CHANGE_PARTY;
                break;
            case GameConfig.QMBuffType.INCREASE_HIT_VALUE:
                buff_type = BUFF_TYPE.INCREASE_HIT_VALUE;
                break;
            case GameConfig.QMBuffType.INCREASE_CRIT_DEFENSE_RATE:
                buff_type = BUFF_TYPE.INCREASE_CRIT_DEFENSE_RATE;
                break;
            case GameConfig.QMBuffType.INCREASE_CRIT_DEFENSE_VALUE:
                buff_type = BUFF_TYPE.INCREASE_CRIT_DEFENSE_VALUE;
                break;
            case GameConfig.QMBuffType.HURT_BUFF:
                buff_type = BUFF_TYPE.HURT;
                break;
            case GameConfig.QMBuffType.ANTI_GIDDY:
                buff_type = BUFF_TYPE.ANTI_GIDDY;
                break;
            case GameConfig.QMBuffType.SACRIFICE_MAGIC_ADJUNCT:
                // Pairs with SACRIFICE_ADJUNCT above: each ADJUNCT variant lands on the matching
                // FOLLOW member, magic here and physical next.
                buff_type = BUFF_TYPE.SACRIFICE_MAGIC_FOLLOW;
                break;
            case GameConfig.QMBuffType.SACRIFICE_PHY_ADJUNCT:
                buff_type = BUFF_TYPE.SACRIFICE_PHY_FOLLOW;
                break;
            default:
                UnityMiddleWare.LogError("SkillAttribute ConvertBuffType, no match type for " + type);
                break;
        }

        return buff_type;
    }

    /// <summary>
    /// Four skill categories map one to one; any other code logs an error and yields UNKNOWN.
    /// </summary>
    public static SKILL_TYPE ConvertSkillType(int index_in_config)
    {
        SKILL_TYPE skill_type = SKILL_TYPE.UNKNOWN;
        GameConfig.QMSkillType type = (GameConfig.QMSkillType)index_in_config;
        switch (type)
        {
            case GameConfig.QMSkillType.NORMAL:
                skill_type = SKILL_TYPE.NORMAL;
                break;
            case GameConfig.QMSkillType.POSITIVE:
                skill_type = SKILL_TYPE.POSITIVE;
                break;
            case GameConfig.QMSkillType.PASSIVE:
                skill_type = SKILL_TYPE.PASSIVE;
                break;
            case GameConfig.QMSkillType.AUTO:
                skill_type = SKILL_TYPE.AUTO;
                break;
            default:
                UnityMiddleWare.LogError("SkillAttribute ConvertSkillType, no match type for " + type);
                break;
        }

        return skill_type;
    }

    /// <summary>
    /// Maps passive skill codes. SKILL_ATTRIBUTE to SKILL_ADDITION is the only pair whose names
    /// differ. Unlisted codes log an error and yield UNKNOWN.
    /// </summary>
    public static PASSIVE_SKILL_TYPE ConvertPassiveSkillType(int index_in_config)
    {
        PASSIVE_SKILL_TYPE passive_skill_type = PASSIVE_SKILL_TYPE.UNKNOWN;
        GameConfig.QMPassiveSkillType type = (GameConfig.QMPassiveSkillType)index_in_config;
        switch (type)
        {
            case GameConfig.QMPassiveSkillType.FOREVER_BUFF:
                passive_skill_type = PASSIVE_SKILL_TYPE.FOREVER_BUFF;
                break;
            case GameConfig.QMPassiveSkillType.HITTED_BUFF:
                passive_skill_type = PASSIVE_SKILL_TYPE.HITTED_BUFF;
                break;
            case GameConfig.QMPassiveSkillType.KILL_ENEMY_BUFF:
                passive_skill_type = PASSIVE_SKILL_TYPE.KILL_ENEMY_BUFF;
                break;
            case GameConfig.QMPassiveSkillType.LOCK_TARGET_BUFF:
                passive_skill_type = PASSIVE_SKILL_TYPE.LOCK_TARGET_BUFF;
                break;
            case GameConfig.QMPassiveSkillType.NEW_SKILL_BUFF:
                passive_skill_type = PASSIVE_SKILL_TYPE.NEW_SKILL_BUFF;
                break;
            case GameConfig.QMPassiveSkillType.SKILL_ATTRIBUTE:
                passive_skill_type = PASSIVE_SKILL_TYPE.SKILL_ADDITION;
                break;
            case GameConfig.QMPassiveSkillType.FOREVER_TRAP:
                passive_skill_type = PASSIVE_SKILL_TYPE.FOREVER_TRAP;
                break;
            default:
                UnityMiddleWare.LogError("SkillAttribute ConvertPassiveSkillType, no match type for " + type);
                break;
        }

        return passive_skill_type;
    }

    //配置中的type到显示效果类型的转换
    public static SKILL_EFFECT_TYPE ConvertSkillEffectType(int index_in_config)
    {
        // Every branch below assigns, default included, so this UNKNOWN is never returned: an
        // unlisted code becomes NO_EFFECT without any log, the same result as a config entry that
        // asks for no effect explicitly.
        SKILL_EFFECT_TYPE effect_type = SKILL_EFFECT_TYPE.UNKNOWN;
        GameConfig.QMSkillEffectType type = (GameConfig.QMSkillEffectType)index_in_config;
        switch (type)
        {
            case GameConfig.QMSkillEffectType.BULLET:
                effect_type = SKILL_EFFECT_TYPE.BULLET;
                break;
            case GameConfig.QMSkillEffectType.CURVE:
                effect_type = SKILL_EFFECT_TYPE.CURVE;
                break;
            case GameConfig.QMSkillEffectType.FULL_SCREEN:
                effect_type = SKILL_EFFECT_TYPE.FULL_SCREEN;
                break;
            case GameConfig.QMSkillEffectType.NO_EFFECT:
                effect_type = SKILL_EFFECT_TYPE.NO_EFFECT;
                break;
            case GameConfig.QMSkillEffectType.ROCK_FALL:
                effect_type = SKILL_EFFECT_TYPE.ROCK_FALL;
                break;
            case GameConfig.QMSkillEffectType.SWORD_LIGHT:
                effect_type = SKILL_EFFECT_TYPE.SWORD_LIGHT;
                break;
            case GameConfig.QMSkillEffectType.TWIST_HEAD:
                effect_type = SKILL_EFFECT_TYPE.TWIST_HEAD;
                break;
            case GameConfig.QMSkillEffectType.TWIST_CENTER:
                effect_type = SKILL_EFFECT_TYPE.TWIST_CENTER;
                break;
            case GameConfig.QMSkillEffectType.TWIST_BOTTOM:
                effect_type = SKILL_EFFECT_TYPE.TWIST_BOTTOM;
                break;
            case GameConfig.QMSkillEffectType.RAY_MOVE:
                effect_type = SKILL_EFFECT_TYPE.RAY_MOVE;
                break;
            case GameConfig.QMSkillEffectType.FULL_SCREEN_UP:
                effect_type = SKILL_EFFECT_TYPE.FULL_SCREEN_UP;
                break;
            case GameConfig.QMSkillEffectType.FULL_SCREEN_DOWN:
                effect_type = SKILL_EFFECT_TYPE.FULL_SCREEN_DOWN;
                break;
            case GameConfig.QMSkillEffectType.TWIST_HURT:
                effect_type = SKILL_EFFECT_TYPE.TWIST_HURT;
                break;
            case GameConfig.QMSkillEffectType.FOLLOW_HURT:
                effect_type = SKILL_EFFECT_TYPE.FOLLOW_HURT;
                break;
            case GameConfig.QMSkillEffectType.RUSH_HURT:
                effect_type = SKILL_EFFECT_TYPE.RUSH_HURT;
                break;
            case GameConfig.QMSkillEffectType.JUMP:
                effect_type = SKILL_EFFECT_TYPE.JUMP;
                break;
            case GameConfig.QMSkillEffectType.MULTIPLE_BULLET:
                effect_type = SKILL_EFFECT_TYPE.MULTIPLE_BULLET;
                break;
            case GameConfig.QMSkillEffectType.BLINK_SKILL:
                // The _SKILL suffix of the config names BLINK_SKILL and RUN_MOVE_SKILL is dropped
                // in the local members.
                effect_type = SKILL_EFFECT_TYPE.BLINK;
                break;
            case GameConfig.QMSkillEffectType.RUN_MOVE_SKILL:
                effect_type = SKILL_EFFECT_TYPE.RUN_MOVE;
                break;
            default:
                effect_type = SKILL_EFFECT_TYPE.NO_EFFECT; //默认展示类型type
                break;
        }
        return effect_type;
    }

    /// <summary>
    /// Maps the five hero profession codes onto the local race enum. On a miss the error message
    /// includes the raw integer rather than the cast enum, and the result stays UNKNOWN.
    /// </summary>
    public static SOLDIER_RACE ConvertRace(int race_index_conf)
    {
        SOLDIER_RACE race = SOLDIER_RACE.UNKNOWN;
        GameConfig.QMHeroProfType type = (GameConfig.QMHeroProfType)race_index_conf;
        switch (type)
        {
            case GameConfig.QMHeroProfType.HERO_PROF_TANK:
                race = SOLDIER_RACE.TANK;
                break;
            case GameConfig.QMHeroProfType.HERO_PROF_HEAL:
                race = SOLDIER_RACE.HEAL;
                break;
            case GameConfig.QMHeroProfType.HERO_PROF_ADC:
                race = SOLDIER_RACE.ADC;
                break;
            case GameConfig.QMHeroProfType.HERO_PROF_APC:
                race = SOLDIER_RACE.APC;
                break;
            case GameConfig.QMHeroProfType.HERO_PROF_SPT:
                race = SOLDIER_RACE.SPT;
                break;
            default:
                UnityMiddleWare.LogError("FightRoleConfig convert race, not match race for " + race_index_conf);
                break;
        }
        return race;
    }

    /// <summary>
    /// Reads the hero attack-type config enum, not the skill output enum used by
    /// ConvertSkillOutputType. The switch has no default, so any code other than the three listed
    /// returns UNKNOWN with no log.
    /// </summary>
    public static SOLDIER_OUTPUT_TYPE ConvertOutputType(int attack_type_conf)
    {
        SOLDIER_OUTPUT_TYPE output_type = SOLDIER_OUTPUT_TYPE.UNKNOWN;
        GameConfig.QMHeroAtkType type = (GameConfig.QMHeroAtkType)attack_type_conf;
        switch (type)
        {
            case GameConfig.QMHeroAtkType.ATK_TYPE_HEAL:
                output_type = SOLDIER_OUTPUT_TYPE.HEAL;
                break;
            case GameConfig.QMHeroAtkType.ATK_TYPE_MAGIC:
                output_type = SOLDIER_OUTPUT_TYPE.MAGIC_ATTACK;
                break;
            // The config member is spelled PHISICAL; the local result is PHYSICAL_ATTACK.
            case GameConfig.QMHeroAtkType.ATK_TYPE_PHISICAL:
                output_type = SOLDIER_OUTPUT_TYPE.PHYSICAL_ATTACK;
                break;
        }
        return output_type;
    }

    /// <summary>
    /// Maps economy resource codes to local resource types. The default branch does nothing, so an
    /// unlisted code silently returns EN_RESOURCE_INVALID, which callers can test for. Many pairs
    /// are renamed, so the local member cannot be found from the config name alone; read the case.
    /// </summary>
    public static ECONOMY_RESOURCE_TYPE ConvertResourceType(int sourceEnumType)
    {
        ECONOMY_RESOURCE_TYPE currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_INVALID;
        GameConfig.enResourceType sourcetype = (GameConfig.enResourceType)sourceEnumType;
        switch (sourcetype)
        {
            case GameConfig.enResourceType.EN_RESOURCE_COINS:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_COINS;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_DIAMOND:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_DIAMOND;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_ENERGY:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_ENERGY;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_TALENT:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_TALENT;
                break;
            // The four soul tiers are renamed by colour: FINESOUL to green, EXCELLENTSOUL to blue,
            // EPICSOUL to purple (spelled PRUPLE locally) and LEGENDSOUL to orange.
            case GameConfig.enResourceType.EN_RESOURCE_FINESOUL:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_GREEN_SOUL;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_EXCELLENTSOUL:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_BLUE_SOUL;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_EPICSOUL:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_PRUPLE_SOUL;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_LEGENDSOUL:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_ORANGE_SOUL;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_VIP_PRIVILEGE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_VIP_PRIVILAGE;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_PROPS:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_PROPS;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_EQUIPMENT:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_EQUIPMENT;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_VIPLEVEL:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_VIPLEVEL;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_SINGLEHEROEXP:
                // Two experience codes are kept apart: SINGLEHEROEXP becomes ONE_HERO_EXP, while
                // HEROEXP further down becomes HERO_IN_TEAM_EXP, and ALLHEROEXP becomes
                // ALL_HERO_EXP.
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_ONE_HERO_EXP;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_ALLHEROEXP:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_ALL_HERO_EXP;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_SOULJADE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_SOULJADE;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_HONOUR:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_HONOUR;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_DAILYTASK_SCORE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_TASKINTEGRAL;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_WREST_COUNT:
                // The WREST codes map to SNATCH members, the count here and the protection time
                // next.
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_SNATCH_COUNT;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_WREST_PROTECT:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_SNATCH_PROTECT_TIME;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_TEAMEXP:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_TEAMEXP;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_HEROEXP:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_HERO_IN_TEAM_EXP;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_HERO:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_HERO;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_WORLDCHANNAL:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_WORLD_CHANNAL_FREE_CHAT_COUNT;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_PRESTIGE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_PRESTIGE;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_EQUIPJADE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_SOULJADE_EQUIP;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_PVPTIMES:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_ARENA_FIGHT_COUNT;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_LOGINDAYS:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_LOGIN_DAYS;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_MASTER_REST_COUNT:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_FIGHT_MASTER_REST_COUNT;
                break;
			// RECHARGE_AMOUNT maps to VIP_AMOUNT, not to a member named after recharge.
			case GameConfig.enResourceType.EN_RESOURCE_RECHARGE_AMOUNT:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_VIP_AMOUNT;
                break;
            // From here some config members drop the EN_RESOURCE_ prefix, such as EN_JOURNEY_COIN,
            // EN_GUILD_BADGE and EN_CHEESE, while every local member keeps it; EN_GUILD_BADGE also
            // becomes GUILD_COIN.
            case GameConfig.enResourceType.EN_JOURNEY_COIN:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_HERO_JOURNEY_COIN;
                break;
            case GameConfig.enResourceType.EN_LAST_RECOVER_TIME:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_LAST_RECOVER_TIME;
                break;
            case GameConfig.enResourceType.EN_GUILD_BADGE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_GUILD_COIN;
                break;
            case GameConfig.enResourceType.EN_CHEESE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_CHEESE;
                break;
            case GameConfig.enResourceType.EN_GNOME_TREASURE_SEARCHED_COUNT:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_GNOME_TREASURE_SEARCHED_COUNT;
                break;
            case GameConfig.enResourceType.EN_CHEESE_LAST_REVOVERYTIME:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_CHEESE_LAST_RECOVER_TIME;
                break;
            case GameConfig.enResourceType.EN_RESOURCE_POSY:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_POSY;
                break;
            case GameConfig.enResourceType.EN_QUALIFY_BADGE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_QUALIFY_BADGE;
                break;
            case GameConfig.enResourceType.EN_MAX_QUALIFYING_RANK:
                // The two MAX_QUALIFYING codes map to the RANKORDER and RANKSCORE members,
                // dropping the MAX_ wording.
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_QUALIFY_RANKORDER;
                break;
            case GameConfig.enResourceType.EN_MAX_QUALIFYING_SCORE:
                currtype = ECONOMY_RESOURCE_TYPE.EN_RESOURCE_QUALIFY_RANKSCORE;
                break;
            default:
                break;
        }

        return currtype;
    }

    /// <summary>
    /// Maps monster category codes to fight role types. Unlike the error-logging converters, a miss
    /// here is only a warning, printed with the raw integer, and the result is UNKNOWN.
    /// </summary>
    public static FIGHT_ROLE_TYPE ConvertFightRoleType(int fight_role_config)
    {
        FIGHT_ROLE_TYPE fightRoleType = FIGHT_ROLE_TYPE.UNKNOWN;
        GameConfig.QMMonsterType type = (GameConfig.QMMonsterType)fight_role_config;
        switch (type)
        {
            case GameConfig.QMMonsterType.QM_MONSTER_TYPE_BOSS:
                fightRoleType = FIGHT_ROLE_TYPE.BOSS_MONSTER;
                break;
            case GameConfig.QMMonsterType.QM_MONSTER_TYPE_MONSTER:
                fightRoleType = FIGHT_ROLE_TYPE.NORMAL_MONSTER;
                break;
            case GameConfig.QMMonsterType.QM_MONSTER_TYPE_ELITE:
                fightRoleType = FIGHT_ROLE_TYPE.ELITE_MONSTER;
                break;
            case GameConfig.QMMonsterType.QM_MONSTER_TYPE_BUILD:
                fightRoleType = FIGHT_ROLE_TYPE.BUILD;
                break;
            case GameConfig.QMMonsterType.QM_MONSTER_TYPE_ORNAMENT:
                fightRoleType = FIGHT_ROLE_TYPE.ORNAMENT;
                break;
            default:
                UnityMiddleWare.LogWarning("ConfigTypeConverter ConvertFightRoleType, no match QMMonsterType for " + fight_role_config);
                break;
        }

        return fightRoleType;
    }

    /// <summary>
    /// Six trap trigger codes map one to one; anything else logs an error with the raw integer and
    /// returns UNKNOWN.
    /// </summary>
    public static TRAP_TRIGGER_TYPE ConvertTrapTriggerType(int trap_trigger_config)
    {
        TRAP_TRIGGER_TYPE trigger_type = TRAP_TRIGGER_TYPE.UNKNOWN;
        GameConfig.QMTrapTriggerType type = (GameConfig.QMTrapTriggerType)trap_trigger_config;
        switch (type)
        {
            case GameConfig.QMTrapTriggerType.PARTNER:
                trigger_type = TRAP_TRIGGER_TYPE.PARTNER;
                break;
            case GameConfig.QMTrapTriggerType.ENEMY:
                trigger_type = TRAP_TRIGGER_TYPE.ENEMY;
                break;
            case GameConfig.QMTrapTriggerType.TIME:
                trigger_type = TRAP_TRIGGER_TYPE.TIME;
                break;
            case GameConfig.QMTrapTriggerType.TIME_BULLET:
                trigger_type = TRAP_TRIGGER_TYPE.TIME_BULLET;
                break;
            case GameConfig.QMTrapTriggerType.HP_LESS:
                trigger_type = TRAP_TRIGGER_TYPE.HP_LESS;
                break;
            case GameConfig.QMTrapTriggerType.HP_THAN:
                trigger_type = TRAP_TRIGGER_TYPE.HP_THAN;
                break;
            default:
                UnityMiddleWare.LogError("ConfigTypeConverter ConvertTrapTriggerType, NO match Trap Trigger Type for " + trap_trigger_config);
                break;
        }
        return trigger_type;
    }

    /// <summary>
    /// Reuses GameConfig.QMSkillOutputType, the same config enum as ConvertSkillOutputType, but
    /// accepts a different subset. BUFF, BUFF_IN_TRAP, TRAP, HURT_ACTION, HURT_HEAL, CLEAR_BUFF and
    /// HURT_NO_FLY are accepted only here, while codes like SKILL or BUFF_PARAM log an error and
    /// return UNKNOWN, so one output code can be valid for a skill and invalid for a trap, or the
    /// reverse.
    /// </summary>
    public static TRAP_WORK_TYPE ConvertTrapWorkType(int trap_work_type)
    {
        TRAP_WORK_TYPE trap_work_type_new = TRAP_WORK_TYPE.UNKNOWN;
        GameConfig.QMSkillOutputType type = (GameConfig.QMSkillOutputType)trap_work_type;
        switch (type)
        {
            case GameConfig.QMSkillOutputType.BUFF:
                trap_work_type_new = TRAP_WORK_TYPE.BUFF;
                break;
            case GameConfig.QMSkillOutputType.BUFF_IN_TRAP:
                trap_work_type_new = TRAP_WORK_TYPE.BUFF_IN_TRAP;
                break;
            case GameConfig.QMSkillOutputType.HEAL:
                trap_work_type_new = TRAP_WORK_TYPE.HEAL;
                break;
            case GameConfig.QMSkillOutputType.HURT:
                trap_work_type_new = TRAP_WORK_TYPE.HURT;
                break;
            case GameConfig.QMSkillOutputType.HURT_ACTION:
                // HURT_ACTION is the one renamed pair, becoming HURT_WOUND.
                trap_work_type_new = TRAP_WORK_TYPE.HURT_WOUND;
                break;
            case GameConfig.QMSkillOutputType.TRAP:
                trap_work_type_new = TRAP_WORK_TYPE.TRAP;
                break;
            case GameConfig.QMSkillOutputType.NOP:
                trap_work_type_new = TRAP_WORK_TYPE.NOP;
                break;
            case GameConfig.QMSkillOutputType.PUPPET:
                trap_work_type_new = TRAP_WORK_TYPE.PUPPET;
                break;
            case GameConfig.QMSkillOutputType.SUMMON:
                trap_work_type_new = TRAP_WORK_TYPE.SUMMON;
                break;
            case GameConfig.QMSkillOutputType.HURT_HEAL:
                trap_work_type_new = TRAP_WORK_TYPE.HURT_HEAL;
                break;
            case GameConfig.QMSkillOutputType.CLEAR_BUFF:
                trap_work_type_new = TRAP_WORK_TYPE.CLEAR_BUFF;
                break;
            case GameConfig.QMSkillOutputType.HURT_NO_FLY:
                trap_work_type_new = TRAP_WORK_TYPE.HURT_NO_FLY;
                break;
            default:
                UnityMiddleWare.LogError("ConfigTypeConverter ConvertTrapWorkType, NO match trap work type for " + trap_work_type);
                break;
        }

        return trap_work_type_new;
    }

    /// <summary>
    /// Maps trap target codes, dropping the TRAP_ prefix from every config name; unlisted codes log
    /// an error and return UNKNOWN.
    /// </summary>
    public static TRAP_TARGET_TYPE ConvertTrapTargetType(int index_in_config)
    {
        TRAP_TARGET_TYPE type_new = TRAP_TARGET_TYPE.UNKNOWN;
        GameConfig.QMTrapTargetType type = (GameConfig.QMTrapTargetType)index_in_config;
        switch (type)
        {
            case GameConfig.QMTrapTargetType.TRAP_ALL_PARTNER:
                type_new = TRAP_TARGET_TYPE.ALL_PARTNER;
                break;
            case GameConfig.QMTrapTargetType.TRAP_ALL_PARTNER_EXCEPT_CASTER:
                type_new = TRAP_TARGET_TYPE.ALL_PARTNER_EXCEPT_CASTER;
                break;
            case GameConfig.QMTrapTargetType.TRAP_ENEMY_ALL:
                // Word order flips here as in ConvertTargetType: ENEMY_ALL becomes ALL_ENEMY.
                type_new = TRAP_TARGET_TYPE.ALL_ENEMY;
                break;
            case GameConfig.QMTrapTargetType.TRAP_ENEMYS_AROUND_SELF:
                type_new = TRAP_TARGET_TYPE.ENEMYS_AROUND_SELF;
                break;
            case GameConfig.QMTrapTargetType.TRAP_ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET:
                type_new = TRAP_TARGET_TYPE.ENEMYS_IN_LINE_DIRECT_INCLUDE_TARGET;
                break;
            case GameConfig.QMTrapTargetType.TRAP_PARTNERS_AROUND_SELF_EXCEPT_CASTER:
                type_new = TRAP_TARGET_TYPE.PARTNERS_AROUND_SELF_EXCEPT_CASTER;
                break;
            case GameConfig.QMTrapTargetType.TRAP_PARTNERS_AROUND_SELF_INCLUDE_CASTER:
                type_new = TRAP_TARGET_TYPE.PARTNERS_AROUND_SELF_INCLUDE_CASTER;
                break;
            case GameConfig.QMTrapTargetType.TRAP_PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER:
                type_new = TRAP_TARGET_TYPE.PARTNERS_IN_LINE_DIRECT_EXCEPT_CASTER;
                break;
            case GameConfig.QMTrapTargetType.TRAP_SELF:
                type_new = TRAP_TARGET_TYPE.SELF;
                break;
            case GameConfig.QMTrapTargetType.TRAP_TARGET:
                type_new = TRAP_TARGET_TYPE.TARGET;
                break;
            case GameConfig.QMTrapTargetType.TRAP_CASTER:
                type_new = TRAP_TARGET_TYPE.CASTER;
                break;
            case GameConfig.QMTrapTargetType.TRAP_PARTNERS_LIFE_LEAST:
                // The local member is spelled PARTENER_LIFE_LEAST, so it must be referred to by
                // that exact identifier.
                type_new = TRAP_TARGET_TYPE.PARTENER_LIFE_LEAST;
                break;
            default:
                UnityMiddleWare.LogError("SkillAttribute ConvertTrapTargetType, no match type for " + type);
                break;
        }

        return type_new;
    }


    /// <summary>
    /// Maps the three handle-state codes one to one; any other code logs an error with the raw
    /// integer and returns UNKNOWN.
    /// </summary>
    public static SKILL_HANDLE_STATE ConvertSkillHandleState(int skill_handle_state_config)
    {
        SKILL_HANDLE_STATE handle_state = SKILL_HANDLE_STATE.UNKNOWN;
        GameConfig.QMSkillHandleState type = (GameConfig.QMSkillHandleState)skill_handle_state_config;
        switch (type)
        {
            case GameConfig.QMSkillHandleState.SKILL_OVER:
                handle_state = SKILL_HANDLE_STATE.SKILL_OVER;
                break;
            case GameConfig.QMSkillHandleState.HIT_TARGET:
                handle_state = SKILL_HANDLE_STATE.HIT_TARGET;
                break;
            case GameConfig.QMSkillHandleState.SKILL_START:
                handle_state = SKILL_HANDLE_STATE.SKILL_START;
                break;
            default:
                UnityMiddleWare.LogError("ConfigTypeConverter ConvertBuffTriggerType, NO match Buff Trigger Type for " + skill_handle_state_config);
                break;
        }
        return handle_state;
    }

    /// <summary>
    /// There is no default branch, so an unlisted position code returns UNKNOWN with no log;
    /// callers must check for UNKNOWN themselves.
    /// </summary>
    public static SKILL_TARGET_POS ConvertSkillTargetPos(int skill_target_pos_config)
    {
        SKILL_TARGET_POS skill_target_pos = SKILL_TARGET_POS.UNKNOWN;

        GameConfig.QMSkillTargetPosType type = (GameConfig.QMSkillTargetPosType)skill_target_pos_config;
        switch (type)
        {
            case GameConfig.QMSkillTargetPosType.FIX_POS:
                skill_target_pos = SKILL_TARGET_POS.FIX_POS;
                break;
            case GameConfig.QMSkillTargetPosType.RANDOM:
                skill_target_pos = SKILL_TARGET_POS.RANDOM;
                break;
            case GameConfig.QMSkillTargetPosType.SELF_OFFSET:
                skill_target_pos = SKILL_TARGET_POS.SELF_OFFSET;
                break;
            case GameConfig.QMSkillTargetPosType.TARGET_OFFSET:
                skill_target_pos = SKILL_TARGET_POS.TARGET_OFFSET;
                break;
            case GameConfig.QMSkillTargetPosType.SELF_RANDOM:
                skill_target_pos = SKILL_TARGET_POS.SELF_RANDOM;
                break;
            case GameConfig.QMSkillTargetPosType.IMPACT_POINT:
                skill_target_pos = SKILL_TARGET_POS.IMPACT_POINT;
                break;
            case GameConfig.QMSkillTargetPosType.PARTY_FIX_POS:
                skill_target_pos = SKILL_TARGET_POS.PARTY_FIX_POS;
                break;
        }
        return skill_target_pos;
    }

    /// <summary>
    /// Quality starts at HERO_GREEN rather than an unknown member, so an unlisted code, after an
    /// error is logged with the raw integer, returns HERO_GREEN and cannot be told apart from a
    /// real green entry by the result alone.
    /// </summary>
    public static HERO_QUALITY_TYPE ConvertHeroQuality(int qualityTypeINT)
    {
        HERO_QUALITY_TYPE type = HERO_QUALITY_TYPE.HERO_GREEN;
        GameConfig.QMHeroQuality quality = (GameConfig.QMHeroQuality)qualityTypeINT;
        switch (quality)
        {
            case GameConfig.QMHeroQuality.HERO_GREEN:
                type = HERO_QUALITY_TYPE.HERO_GREEN;
                break;
            case GameConfig.QMHeroQuality.HERO_BLUE:
                type = HERO_QUALITY_TYPE.HERO_BLUE;
                break;
            case GameConfig.QMHeroQuality.HERO_PURPLE:
                type = HERO_QUALITY_TYPE.HERO_PURPLE;
                break;
            case GameConfig.QMHeroQuality.HERO_ORANGE:
                type = HERO_QUALITY_TYPE.HERO_ORANGE;
                break;
            case GameConfig.QMHeroQuality.HERO_RED:
                type = HERO_QUALITY_TYPE.HERO_RED;
                break;
            default:
                UnityMiddleWare.LogError("ConfigTypeConverter ConvertSkillTargetPosType, NO match SkillTargetPosType for " + qualityTypeINT);
                break;
        }
        return type;
    }

    /// <summary>
    /// The initial EQUIP_WHITE is overwritten on every path, because default assigns UNKNOWN: an
    /// unlisted code returns UNKNOWN silently, and only QUALITY_WHITE yields EQUIP_WHITE.
    /// </summary>
    public static ITEM_QUALITY ConvertItemQuality(int qmEquipQualityValue)
    {
        ITEM_QUALITY item_quality = ITEM_QUALITY.EQUIP_WHITE;
        // Casts inline in the switch instead of through a local, with the same never-throwing
        // behavior.
        switch ((GameConfig.QMEquipQuality)qmEquipQualityValue)
        {
            case GameConfig.QMEquipQuality.QUALITY_WHITE:
                item_quality = ITEM_QUALITY.EQUIP_WHITE;
                break;
            case GameConfig.QMEquipQuality.QUALITY_GREEN:
                item_quality = ITEM_QUALITY.EQUIP_GREEN;
                break;
            case GameConfig.QMEquipQuality.QUALITY_BLUE:
                item_quality = ITEM_QUALITY.EQUIP_BLUE;
                break;
            case GameConfig.QMEquipQuality.QUALITY_PURPLE:
                item_quality = ITEM_QUALITY.EQUIP_PURPLE;
                break;
            case GameConfig.QMEquipQuality.QUALITY_ORANGE:
                item_quality = ITEM_QUALITY.EQUIP_ORANGE;
                break;
            case GameConfig.QMEquipQuality.QUALITY_RED:
                item_quality = ITEM_QUALITY.EQUIP_RED;
                break;
            default:
                item_quality = ITEM_QUALITY.UNKNOWN;
                break;
        }
        return item_quality;
    }

    /// <summary>
    /// Starts at ATTACK, so an unlisted code logs an error and still returns ATTACK, which looks
    /// the same as a genuine ATTACK entry in the result.
    /// </summary>
    public static SOLDIER_ATTRIBUTE_TYPE ConvertSoldierAttributeType(int qmAttributeValue)
    {
        SOLDIER_ATTRIBUTE_TYPE attributeType = SOLDIER_ATTRIBUTE_TYPE.ATTACK;
        // The config enum is spelled QMSoliderAttrType and must be referred to by that identifier.
        GameConfig.QMSoliderAttrType inType = (GameConfig.QMSoliderAttrType)qmAttributeValue;
        switch (inType)
        {
            case GameConfig.QMSoliderAttrType.ATTACK:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.ATTACK;
                break;
            case GameConfig.QMSoliderAttrType.ATTACK_SPEED_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.ATTACK_SPEED_RATE;
                break;
            case GameConfig.QMSoliderAttrType.BLOOD_RECOVER:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.BLOOD_RECOVER;
                break;
            case GameConfig.QMSoliderAttrType.BLOOD_SUCK_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.BLOOD_SUCK_RATE;
                break;
            case GameConfig.QMSoliderAttrType.CD_CLEAR_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.CD_CLEAR_RATE;
                break;
            case GameConfig.QMSoliderAttrType.CD_REDUCE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.CD_REDUCE;
                break;
            case GameConfig.QMSoliderAttrType.CRIT_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.CRIT_RATE;
                break;
            case GameConfig.QMSoliderAttrType.DODGE_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.DODGE_RATE;
                break;
            case GameConfig.QMSoliderAttrType.FINAL_DEFENSE_ADD:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.FINAL_DEFENSE_ADD;
                break;
            case GameConfig.QMSoliderAttrType.FINAL_DEMAGE_ADD:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.FINAL_DEMAGE_ADD;
                break;
            case GameConfig.QMSoliderAttrType.HIT_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.HIT_RATE;
                break;
            case GameConfig.QMSoliderAttrType.HP:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.HP;
                break;
            case GameConfig.QMSoliderAttrType.LUCKY_HEAL_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.LUCKY_HEAL_RATE;
                break;
            case GameConfig.QMSoliderAttrType.MAGIC_DEFENSE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE;
                break;
            case GameConfig.QMSoliderAttrType.MOVE_SPEED_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.MOVE_SPEED_RATE;
                break;
            case GameConfig.QMSoliderAttrType.PHYSICAL_DEFENSE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE;
                break;
            // CRITDEF_RATE is the one renamed pair, becoming CRIT_DEFENSE_RATE.
            case GameConfig.QMSoliderAttrType.CRITDEF_RATE:
                attributeType = SOLDIER_ATTRIBUTE_TYPE.CRIT_DEFENSE_RATE;
                break;
            default:
                UnityMiddleWare.LogError("ConfigTypeConverter ConvertSoldierAttributeType, NO match QMSoliderAttrType for " + qmAttributeValue);
                break;
        }   

        return attributeType;
    }

    /// <summary>
    /// With no default, any subtype other than the six listed returns EN_HERO_EQUIP_TYPE_WEAPON
    /// without a log, the same result as SUB_WEAPON. Trinket and ring become the two treasure
    /// slots, numbered 1 and 2, and trouser becomes pants.
    /// </summary>
    public static enHeroEquipType ConvertEquipSubType(GameConfig.QMEquipmentSubType subType)
    {
        enHeroEquipType configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_WEAPON;
        switch(subType)
        {
            case GameConfig.QMEquipmentSubType.SUB_COAT:
                configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_COAT;
                break;
            case GameConfig.QMEquipmentSubType.SUB_HELMET:
                configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_HELMET;
                break;
            case GameConfig.QMEquipmentSubType.SUB_TRINKET:
                configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_TREASURE1;
                break;
            case GameConfig.QMEquipmentSubType.SUB_RING:
                configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_TREASURE2;
                break;
            case GameConfig.QMEquipmentSubType.SUB_TROUSER:
                configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_PANTS;
                break;
            case GameConfig.QMEquipmentSubType.SUB_WEAPON:
                configType = enHeroEquipType.EN_HERO_EQUIP_TYPE_WEAPON;
                break;
        }

        return configType;           
    }

    /// <summary>
    /// Casts and forwards, so both overloads share one table; a change to the mapping only needs to
    /// be made in the enum overload.
    /// </summary>
    public static enHeroEquipType ConvertEquipSubType(int config_Type)
    {
        GameConfig.QMEquipmentSubType seriveType = (GameConfig.QMEquipmentSubType)config_Type;
        return ConvertEquipSubType(seriveType);
    }

    /// <summary>
    /// Maps config screen identifiers to local screen types. In several places the mapping is many
    /// to one, so a local screen type cannot be turned back into a unique config value. An unlisted
    /// identifier logs only a warning and returns UNKNOW.
    /// </summary>
    public static SCREEN_TYPE ConvertScreenType(GameConfig.QMScreenType screenType)
    {
        SCREEN_TYPE screen = SCREEN_TYPE.UNKNOW;
        switch (screenType)
        {
            case GameConfig.QMScreenType.MAIN_UI_SCREEN:
                screen = SCREEN_TYPE.MAIN_UI_SCREEN;
                break;
            case GameConfig.QMScreenType.BIG_LEVEL_SCREEN:
                screen = SCREEN_TYPE.PVE_BIG_LEVEL_SCREEN;
                break;
            case GameConfig.QMScreenType.SMALL_LEVEL_DETAIL:
                screen = SCREEN_TYPE.POP_LEVEL_DETAIL_SCREEN;
                break;
            case GameConfig.QMScreenType.NEW_SYSTEM_GET:
                // NEW_SYSTEM_GET and NEW_HERO_SCREEN below both open POP_TEAM_LEVEL_UP_SCREEN.
                screen = SCREEN_TYPE.POP_TEAM_LEVEL_UP_SCREEN;
                break;
            case GameConfig.QMScreenType.DRUNKERY_SCREEN:
                screen = SCREEN_TYPE.DRUNKEY_SCREEN;
                break;
            case GameConfig.QMScreenType.NEW_HERO_SCREEN:
                screen = SCREEN_TYPE.POP_TEAM_LEVEL_UP_SCREEN;
                break;
            case GameConfig.QMScreenType.TEAM_CONFIG_SCREEN:
                // TEAM_CONFIG_SCREEN shares its target with HERO_TEAM_SCREEN further down.
                screen = SCREEN_TYPE.SCREEN_HERO_TEAM_SCREEN;
                break;
            case GameConfig.QMScreenType.GET_REWARD_SCREEN:
                // GET_REWARD_SCREEN and GET_ITEM_SCREEN both resolve to POP_ITEM_GET_SEREEN.
                screen = SCREEN_TYPE.POP_ITEM_GET_SEREEN;
                break;
            case GameConfig.QMScreenType.HERO_LIST_SCREEN:
                screen = SCREEN_TYPE.HERO_LIST_SCREEN;
                break;
            case GameConfig.QMScreenType.LEVEL_REWARD_SCREEN:
                screen = SCREEN_TYPE.POP_REWARD_SCREEN;
                break;
            case GameConfig.QMScreenType.EQUIP_BAG_SCREEN:
                // EQUIP_BAG_SCREEN and JEWELRY_BAG_SCREEN both open EQUIP_ALL_SCREEN.
                screen = SCREEN_TYPE.EQUIP_ALL_SCREEN;
                break;
            case GameConfig.QMScreenType.GET_ITEM_SCREEN:
                screen = SCREEN_TYPE.POP_ITEM_GET_SEREEN;
                break;
			case GameConfig.QMScreenType.HERO_JOIN_SCREEN:
				screen = SCREEN_TYPE.POP_HERO_JOIN_SCREEN;
				break;
                case GameConfig.QMScreenType.TRIAL_SCREEN:
                    screen = SCREEN_TYPE.TRIAL_SCREEN;
                    break;
                case GameConfig.QMScreenType.SMLTHY_SCREEN:
                    // SMLTHY_SCREEN and SMITHY_SCREEN are distinct config members that both
                    // resolve to POP_SMITHY_SCREEN.
                    screen = SCREEN_TYPE.POP_SMITHY_SCREEN;
                    break;
                case GameConfig.QMScreenType.ACTIVITY_BIGLEVEL_SCREEN:
                    // ACTIVITY_BIGLEVEL_SCREEN and DAILY_CHALLENGE_SCREEN both resolve to this
                    // screen.
                    screen = SCREEN_TYPE.POP_ACTIVITY_BIGLEVEL_SCREEN;
                    break;
				case GameConfig.QMScreenType.ALCHEMY_SCREEN:
					// The config and local names differ entirely here: ALCHEMY_SCREEN opens
					// POP_FINGER_GOLD_SCREEN.
					screen = SCREEN_TYPE.POP_FINGER_GOLD_SCREEN;
				    break;
				case GameConfig.QMScreenType.ARENA_SCREEN:
					screen = SCREEN_TYPE.POP_ARENA_SCREEN;
				    break;
                case GameConfig.QMScreenType.PLAYER_BUDDY_SCREEN:
                    screen = SCREEN_TYPE.POP_PLAYER_BUDDY_SCREEN;
                    break;
                case GameConfig.QMScreenType.ATHLETICS_SCREEN:
                    screen = SCREEN_TYPE.POP_ATHLETICS_SCREEN;
                    break;
				case GameConfig.QMScreenType.CHIP_SELECT_SCREEN:
					screen = SCREEN_TYPE.POP_SNATCH_CHIP_SELECTION_SCREEN;
                    break;
				case GameConfig.QMScreenType.READY_TO_SNATCH_SCREEN:
					screen = SCREEN_TYPE.POP_READY_TO_SNATCH_SCREEN;
                    break;
				case GameConfig.QMScreenType.SNATCH_PLAYER_SELECTION_SCREEN:
					screen = SCREEN_TYPE.POP_SNATCH_PLAYER_SELECTION_SCREEN;
                    break;
				case GameConfig.QMScreenType.HERO_EQUIP_LIST_SCREEN:
					screen = SCREEN_TYPE.POP_HERO_EQUIP_EQUIPMENT_SCREEN;
                    break;
				case GameConfig.QMScreenType.HERO_TRAIN_SCREEN:
					screen = SCREEN_TYPE.POP_HERO_TRAIN_SCREEN;
                    break;
				case GameConfig.QMScreenType.HERO_DEGREEN_SCREEN:
					screen = SCREEN_TYPE.POP_HERO_DEGREE_SCREEN;
                    break;
				case GameConfig.QMScreenType.EQUIP_STRENGTHEN_SCREEN:
					screen = SCREEN_TYPE.POP_EQUIP_STRENGTHEN_SCREEN;
				    break;
				case GameConfig.QMScreenType.HERO_TEAM_SCREEN:
				    screen = SCREEN_TYPE.SCREEN_HERO_TEAM_SCREEN;
				    break;
				case GameConfig.QMScreenType.HERO_FIGHT_SELECT_SCREEN:
				    screen = SCREEN_TYPE.POP_HERO_FIGHT_SELECT_SCREEN;
				    break;
				case GameConfig.QMScreenType.EQUIP_DETAIL_SCREEN:
				    screen = SCREEN_TYPE.POP2_EQUIP_DETAIL_SCREEN;
				    break;
				case GameConfig.QMScreenType.BIG_LEVEL_REWARD:
				    screen = SCREEN_TYPE.POP_BIGLEVEL_REWARD_SCREEN;
				    break;
                case GameConfig.QMScreenType.SMITHY_SCREEN:
                    screen = SCREEN_TYPE.POP_SMITHY_SCREEN;
                    break;
                case GameConfig.QMScreenType.TAILOR_SCREEN:
                    // TAILOR_SCREEN opens the general POP_ACTIVITY_SCREEN, while TAILOR_OF_SCREEN
                    // and TAILOR_REWARD_SCREEN below open their own tailor screens.
                    screen = SCREEN_TYPE.POP_ACTIVITY_SCREEN;
                    break;
                case GameConfig.QMScreenType.CONQUEST_TOWER_SCREEN:
                    screen = SCREEN_TYPE.SCREEN_CONQUEST_TOWER_SCREEN;
                    break;
                case GameConfig.QMScreenType.BIGLEVEL_PASS_SCREEN:
                    screen = SCREEN_TYPE.POP_BIG_LEVEL_PASS_SCREEN;
                    break;
				case GameConfig.QMScreenType.HEROUNLOCK_SKILL_SCREEN:
					screen = SCREEN_TYPE.POP_HERO_UNLOCK_SKILL_SCREEN;
				    break;
                case GameConfig.QMScreenType.JEWELRY_BAG_SCREEN:
                    screen = SCREEN_TYPE.EQUIP_ALL_SCREEN;
                    break;
                case GameConfig.QMScreenType.MASTER_SCREEN:
                    screen = SCREEN_TYPE.POP_FIGHT_MASTER_SCREEN;
                    break;
				case GameConfig.QMScreenType.DAILY_TASK_SCREEN:
					screen = SCREEN_TYPE.SCREEN_DAILY_TASK_SCREEN;
					break;
				case GameConfig.QMScreenType.DAILY_CHALLENGE_SCREEN:
                    screen = SCREEN_TYPE.POP_ACTIVITY_BIGLEVEL_SCREEN;
				    break;
				case GameConfig.QMScreenType.DAILY_CHALLENGE_ONESCREEN:
					// DAILY_CHALLENGE_ONESCREEN resolves to POP_ACT_BIG_GOLD_ORE, a name unrelated
					// to the config member.
					screen = SCREEN_TYPE.POP_ACT_BIG_GOLD_ORE;
				    break;
				case GameConfig.QMScreenType.ACT_DIFFICULTYSELECT_SCREEN:
					screen = SCREEN_TYPE.POP_ACT_BIG_LEV_DIFFICULTY_SELECTION;
				    break;
                case GameConfig.QMScreenType.TAILOR_REWARD_SCREEN:
                    screen = SCREEN_TYPE.POP_TAILOR_REWARDS_SCREEN;
                    break;
                case GameConfig.QMScreenType.COMMON_TIP_SCREEN:
                    screen = SCREEN_TYPE.POP_COMMON_TIP_SCREEN;
                    break;


                case GameConfig.QMScreenType.MYSTERIOUS_SCREEN:
                    screen = SCREEN_TYPE.POP_MYSTERIOUS_STORE_SCREEN;
                    break;
                case GameConfig.QMScreenType.GUILD_HALL_SCREEN:
                    screen = SCREEN_TYPE.POP_GUILD_HALL_SCREEN;
                    break;
                case GameConfig.QMScreenType.CREATE_GUILD_SCREEN:
                    screen = SCREEN_TYPE.POP_CREATE_GUILD_SCREEN;
                    break;
                case GameConfig.QMScreenType.ARENA_BEST_ORDER_SCREEN:
                    screen = SCREEN_TYPE.POP_ARENA_BEST_ORDER_REWARD_SCREEN;
                    break;
                case GameConfig.QMScreenType.MY_STERIOUS_ITEM_DETAIL_SCREEN:
                    screen = SCREEN_TYPE.POP_MYSTERIOUS_ITEMDETAIL;
                    break;
                case GameConfig.QMScreenType.COURAGE_TRIAL_SCREEN:
                    screen = SCREEN_TYPE.POP_COURAGE_TRIAL_SCREEN;
                    break;
                case GameConfig.QMScreenType.CHAT_SCREEN:
                    screen = SCREEN_TYPE.POP_CHAT_SCREEN;
                    break;

                case GameConfig.QMScreenType.TEAM_TALENT_SCREEN:
                    screen = SCREEN_TYPE.SCREEN_TEAM_TALENT_SCREEN;
                    break;
                case GameConfig.QMScreenType.TAILOR_OF_SCREEN:
                    screen = SCREEN_TYPE.POP_TAILOR_SCREENS;
                    break;
                case GameConfig.QMScreenType.SET_FIGHT_PVE_LIST_SCREEN:
                    screen = SCREEN_TYPE.POP_SET_PVE_FIGHT_TEAM_SCREEN;
                    break;
                case GameConfig.QMScreenType.SET_FIGHT_PVP_LIST_SCREEN:
                    screen = SCREEN_TYPE.POP_SET_PVP_FIGHT_TEAM_SCREEN;
                    break;
                case GameConfig.QMScreenType.HEROS_JOURNEY_MAIN_SCREEN:
                    screen = SCREEN_TYPE.POP_HEROS_JOURNEY_MAIN_SCREEN;
                    break;
                case GameConfig.QMScreenType.POP_GNOME_TREASURE_SCREEN:
                    screen = SCREEN_TYPE.POP_GNOME_TREASURE_SCREEN;
                    break;
                case GameConfig.QMScreenType.POP_GNOME_TREASURE_SELECT_RESOURCE_SCREEN:
                    screen = SCREEN_TYPE.POP_GNOME_TREASURE_SELECT_RESOURCE_SCREEN;
                    break;
                case GameConfig.QMScreenType.POP_GNOME_TREASURE_SELECT_TIME_SCREEN:
                    screen = SCREEN_TYPE.POP_GNOME_TREASURE_SELECT_TIME_SCREEN;
                    break;
                case GameConfig.QMScreenType.POP_POSY_GET_SCREEN:
                    // POSY in config becomes INSCRIPTION locally.
                    screen = SCREEN_TYPE.POP_INSCRIPTION_SCREEN;
                    break;
                default:
                    UnityMiddleWare.LogWarning("ConfigTypeConverter ConvertScreenType, NOT handle " + screenType);
                    break;
        }

        return screen;
    }

    /// <summary>
    /// Casts and forwards to the enum overload; an out-of-range number reaches that switch's
    /// default and returns UNKNOW after a warning.
    /// </summary>
    public static SCREEN_TYPE ConvertScreenType(int screenValue)
    {
        GameConfig.QMScreenType screenType = (GameConfig.QMScreenType)screenValue;
        return ConvertScreenType(screenType);
    }

    /// <summary>
    /// Every path assigns and default picks CENTER, so UNKNOWN is never returned: an unlisted
    /// position code, for example one past BOTTOM, is placed at the center without any log.
    /// </summary>
    public static EFFECT_POS ConvertEffectPosType(int config_pos)
    {
        GameConfig.QMEffectPositionType config = (GameConfig.QMEffectPositionType)config_pos;
        EFFECT_POS pos = EFFECT_POS.UNKNOWN;

        switch (config)
        {
            case GameConfig.QMEffectPositionType.TOP:
                pos = EFFECT_POS.TOP;
                break;
            case GameConfig.QMEffectPositionType.CENTER:
                pos = EFFECT_POS.CENTER;
                break;
            case GameConfig.QMEffectPositionType.BOTTOM:
                pos = EFFECT_POS.BOTTOM;
                break;
            default:
                pos = EFFECT_POS.CENTER;
                break;
        }

        return pos;
    }

    /// <summary>
    /// Reads the AttributeType enum rather than a GameConfig one and folds each percent and flat
    /// variant onto one attribute, so HP_PERCENT and HP_INT both give HP. Whether the value was a
    /// rate or an amount is lost here and must be taken from the original code. Unlisted codes log
    /// an error and return ATTACK.
    /// </summary>
    public static SOLDIER_ATTRIBUTE_TYPE ConvertAttributeType(int attributeType)
    {
        AttributeType type = (AttributeType)attributeType;

        // ATTACK doubles as the error fallback, since the default branch only logs.
        SOLDIER_ATTRIBUTE_TYPE result = SOLDIER_ATTRIBUTE_TYPE.ATTACK;

        switch (type)
        {
            case AttributeType.ATTACK_PERCENT:
            case AttributeType.ATTACK_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.ATTACK;
                break;
            case AttributeType.HP_PERCENT:
            case AttributeType.HP_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.HP;
                break;
            case AttributeType.PHY_DEFFENCE_PERCENT:
            case AttributeType.PHY_DEFFENCE_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE;
                break;
            case AttributeType.MAGIC_DEFFENCE_PERCENT:
            case AttributeType.MAGIC_DEFFENCE_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE;
                break;
            case AttributeType.HIT_RATE_PERCENT:
            case AttributeType.HIT_RATE_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.HIT_RATE;
                break;
            case AttributeType.CRIT_RATE_PERCENT:
            case AttributeType.CRIT_RATE_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.CRIT_RATE;
                break;
            case AttributeType.DODGE_RATE_PERCENT:
            case AttributeType.DODGE_RATE_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.DODGE_RATE;
                break;
            case AttributeType.CRIT_DEFENSE_RATE_PERCENT:
            case AttributeType.CRIT_DEFENSE_RATE_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.CRIT_DEFENSE_RATE;
                    break;
            // BE_HEAL_RATE_PERCENT pairs with BE_HEAL_INT, and both become BE_HEAL_RATE, a rate
            // name even for the flat variant.
            case AttributeType.BE_HEAL_RATE_PERCENT:
            case AttributeType.BE_HEAL_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.BE_HEAL_RATE;
                break;
            // The physical, magic and heal attack pairs map to PHY_ATTACK, MAGIC_ATTACK and
            // HEAL_ATTACK, separate from the generic ATTACK that the first pair yields.
            case AttributeType.PHY_ATTACK_RATE_PERCENT:
            case AttributeType.PHY_ATTACK_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.PHY_ATTACK;
                break;
            case AttributeType.MAGIC_ATTACK_RATE_PERCENT:
            case AttributeType.MAGIC_ATTACK_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.MAGIC_ATTACK;
                break;
            case AttributeType.HEAL_ATTACK_RATE_PERCENT:
            case AttributeType.HEAL_ATTACK_INT:
                result = SOLDIER_ATTRIBUTE_TYPE.HEAL_ATTACK;
                break;
            default:
                UnityMiddleWare.LogError("not support this type: " + attributeType);
                break;
        }
        return result;
    }

    /// <summary>
    /// Switches on the raw integer without a config enum: 0 gives NOT_LIMIT, 1 DAILY, 2 WEEK. Any
    /// other value, such as 3 or -1, silently keeps the NOT_LIMIT fallback, the same result as 0.
    /// </summary>
    public static STORE_LIMIT_BUY_TYPE ConvertStoreLimitBuyType(int type)
    {
        STORE_LIMIT_BUY_TYPE result = STORE_LIMIT_BUY_TYPE.NOT_LIMIT;
        switch (type)
        {
            case 0:
                result = STORE_LIMIT_BUY_TYPE.NOT_LIMIT;
                break;
            case 1:
                result = STORE_LIMIT_BUY_TYPE.DAILY;
                break;
            case 2:
                result = STORE_LIMIT_BUY_TYPE.WEEK;
                break;
        }
        return result;
    }

    /// <summary>
    /// CAST_UNKNOWN is listed explicitly, but with no default an unlisted code also returns UNKNOWN
    /// without logging, so the two cases look the same to callers.
    /// </summary>
    public static CastSkillTargetType ConvertCastSkillTargetType(int castType)
    {
        GameConfig.QMCastSkillTargetType quality = (GameConfig.QMCastSkillTargetType)castType;
        CastSkillTargetType type = CastSkillTargetType.UNKNOWN;
        switch (quality)
        {
            case GameConfig.QMCastSkillTargetType.CAST_UNKNOWN:
                type = CastSkillTargetType.UNKNOWN;
                break;
            case GameConfig.QMCastSkillTargetType.CAST_TARGET:
                type = CastSkillTargetType.TARGET;
                break;
            // The config member is spelled CAST_RANDOM_PAETNER; the local one is RANDOM_PARTNER.
            case GameConfig.QMCastSkillTargetType.CAST_RANDOM_PAETNER:
                type = CastSkillTargetType.RANDOM_PARTNER;
                break;
            case GameConfig.QMCastSkillTargetType.CAST_RANDOM_ENEMY:
                type = CastSkillTargetType.RANDOM_ENEMY;
                break;
        }
        return type;
    }

    /// <summary>
    /// Runs the other way from the rest: a local DailyActivityType becomes a
    /// GameConfig.SQMActivityType. The fallback ACT_COST is a real member, so an unlisted type logs
    /// an error and still returns ACT_COST, the same result as COST_REWARD.
    /// </summary>
    public static GameConfig.SQMActivityType ConvertActivityType(DailyActivityType type)
    {
        GameConfig.SQMActivityType showType = GameConfig.SQMActivityType.ACT_COST;
        switch (type)
        {
            case DailyActivityType.CHARGE_MONEY:
                showType = GameConfig.SQMActivityType.ACT_RECHARGE;
                break;
            case DailyActivityType.COST_REWARD:
                showType = GameConfig.SQMActivityType.ACT_COST;
                break;
            case DailyActivityType.CHARGE_EVERY_DAY:
                showType = GameConfig.SQMActivityType.ACT_RECHARGE_EVERYDAY;
                break;
            case DailyActivityType.CHARGE_DAILY:
                showType = GameConfig.SQMActivityType.ACT_RECHARGE_DAILY;
                break;
            case DailyActivityType.CHARGE_LAST_DAY:
                showType = GameConfig.SQMActivityType.ACT_RECHARGE_LASTDAY;
                break;
            case DailyActivityType.GOLD_CHESH:
                showType = GameConfig.SQMActivityType.ACT_GOLD_CHESH;
                break;
            case DailyActivityType.DOUBLE_DIAMOND:
                // DOUBLE_DIAMOND maps to ACT_DOUBLE, while DOUBLE_BATTLE below maps to
                // ACT_DOUBLE_DROP, so the two doubling types stay distinct.
                showType = GameConfig.SQMActivityType.ACT_DOUBLE;
                break;
            case DailyActivityType.ALL_PEOPLE_COME:
                // ALL_PEOPLE_COME maps to ACT_CROSS_PVE, and TIME_LIMIT_CONVERT below maps to
                // ACT_EXCHANGE; the names give no hint of these pairings.
                showType = GameConfig.SQMActivityType.ACT_CROSS_PVE;
                break;
            case DailyActivityType.TIME_LIMIT_CONVERT:
                showType = GameConfig.SQMActivityType.ACT_EXCHANGE;
                break;
            case DailyActivityType.TIME_LIMIT_BUY:
                showType = GameConfig.SQMActivityType.ACT_LIMIT_BUY;
                break;
            case DailyActivityType.LOGIN_REWARD_GET:
                showType = GameConfig.SQMActivityType.ACT_LOGIN;
                break;
            case DailyActivityType.RECRUIT_DIAMOND_DISCOUNT:
                showType = GameConfig.SQMActivityType.ACT_RECRUIT_DIAMOND_DISCOUNT;
                break;
            case DailyActivityType.RECRUIT_TENDIAMOND_DISCOUNT:
                showType = GameConfig.SQMActivityType.ACT_RECRUIT_TENDIAMOND_DISCOUNT;
                break;
            case DailyActivityType.RECRUIT_DISCOUNT:
                showType = GameConfig.SQMActivityType.ACT_RECRUIT_DISCOUNT;
                break;
            case DailyActivityType.DOUBLE_BATTLE:
                showType = GameConfig.SQMActivityType.ACT_DOUBLE_DROP;
                break;
            default:
                UnityMiddleWare.LogError("can not convert this activity type: " + type);
                break;
        }
        return showType;
    }

    /// <summary>
    /// Maps activity ids 1 through 7 to double-battle types by raw number; 0, negatives and
    /// anything above 7 return UNKNOWN with no log.
    /// </summary>
    public static DoubleBattleType ConvertActivityDoubleType(int ActicityId)
    {
        DoubleBattleType type = DoubleBattleType.UNKNOWN;
        switch (ActicityId)
        {
            case 1:
                type = DoubleBattleType.SOUL_ALTAR_DOUBLE;
                break;
            case 2:
                type = DoubleBattleType.GNOME_GOLD_DOUBLE;
                break;
            case 3:
                type = DoubleBattleType.BIG_DRAGON_DOUBLE;
                break;
            case 4:
                type = DoubleBattleType.COPY_PROBABITLITY_DOUBLE;
                break;
            case 5:
                type = DoubleBattleType.HERO_CHIP_DOUBLE;
                break;
            case 6:
                type = DoubleBattleType.HERO_CHIP_PROBABITLTY_DOUBLE;
                break;
            case 7:
                type = DoubleBattleType.COPY_MATERIAL_DOUBLE;
                break;
        }
        return type;
    }

    /// <summary>
    /// Returns straight from each case: 1 gives HERO, 2 gives EQUIP, and every other number, 0
    /// included, falls through to UNKNOWN.
    /// </summary>
    public static QM_ARCHAEOLOGY_TYPE ConvertArchaeologyType(int serverType)
    {
        switch (serverType)
        {
            case 1:
                return QM_ARCHAEOLOGY_TYPE.HERO;
            case 2:
                return QM_ARCHAEOLOGY_TYPE.EQUIP;
        }
        return QM_ARCHAEOLOGY_TYPE.UNKNOWN;
    }

    /// <summary>
    /// Inverse of the int overload for HERO and EQUIP, but UNKNOWN and any other value also return
    /// 1, so converting UNKNOWN to a number and back yields HERO, not UNKNOWN. The overloads differ
    /// only in parameter type, so an int argument selects the one above and an enum argument
    /// selects this one.
    /// </summary>
    public static int ConvertArchaeologyType(QM_ARCHAEOLOGY_TYPE localType)
    {
        switch (localType)
        {
            case QM_ARCHAEOLOGY_TYPE.HERO:
                return 1;
            case QM_ARCHAEOLOGY_TYPE.EQUIP:
                return 2;
        }
        return 1;
    }
}
