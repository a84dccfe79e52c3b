/*
 * Abstract base for a fighting unit's config, covering display names, race, range, combat stats
 * and attack lists, with every value supplied by subclasses. Its one instance method decides
 * targetability from FightRoleType. Static helpers classify monsters and map races and train
 * stages to sprite names, each returning a default on unmatched input.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;

public abstract class FightRoleConfig
{
    public abstract string ModelName { get; protected set; }
    public abstract int SoldierNameID { get; }
    public abstract SOLDIER_RACE Race { get; protected set; }
    public abstract ATTACK_RANGE_TYPE AttackRangeType { get; }
    public abstract FIGHT_ROLE_TYPE FightRoleType { get; protected set; }
    public abstract string IconName { get; protected set; }
    public abstract int SoldierID { get; }
    public abstract int Level { get; }
    public abstract float TopFloatFactor { get; }
    public abstract float BottomFloatFactor { get; }

    //幸运因子浮动系数
    public abstract float LuckyFactor { get; }

    //表现配置的暴击率 1~10000
    public abstract float LuckyRate { get; }

    public abstract SOLDIER_OUTPUT_TYPE OutputType { get; protected set; }

    public abstract int SearchRange { get; }
    public abstract int AttackRangeX { get; }
    public abstract int AttackRangeY { get; }

    public abstract float AttackGap { get; }

    public abstract int HP { get; }
    public abstract int Attack { get; }
    public abstract int PhysicalDefense { get; }
    public abstract int MagicDefense { get; }
    public abstract int AttackRate { get; }
    public abstract int MoveSpeed { get; }
    public abstract int FightPower { get; }

    //后续添加的
    public abstract float DodgeRate { get; }
    public abstract float HitRate { get; }
    public abstract int LuckyDefenseRate { get; }
    public abstract int CritAttack { get; }
    public abstract List<QMNormalAttack> NormalAttacks { get; }
    public abstract List<QMAutoAttack> AutoAttacks { get; }

    /// <summary>
    /// Returns false for ORNAMENT and for the enum's zero value, and true for every other role
    /// type, monsters included.
    /// </summary>
    public bool CanBeTarget()
    {
        if (FightRoleType==FIGHT_ROLE_TYPE.ORNAMENT||FightRoleType==default(FIGHT_ROLE_TYPE))
        {
            return false;
        }

        return true;
    }


    #region static functions
    /// <summary>
    /// Only NORMAL, ELITE and BOSS monster types count. A null config logs an error and returns
    /// false, so callers cannot tell null apart from a non-monster.
    /// </summary>
    public static bool IsMonster(FightRoleConfig config)
    {
        bool flag = false;

        if (config != null)
        {
            var fightRoleType = config.FightRoleType;
            if (fightRoleType == FIGHT_ROLE_TYPE.NORMAL_MONSTER
                || fightRoleType == FIGHT_ROLE_TYPE.ELITE_MONSTER
                || fightRoleType == FIGHT_ROLE_TYPE.BOSS_MONSTER
                )
            {
                flag = true;
            }
        }
        else
        {
            UnityMiddleWare.LogError("FightRoleConfig IsMonster, args is null !");
        }

        return flag;
    }

    public static string GetRaceIconName(SOLDIER_RACE race)
    {
        // "warrior_icon" is the result for any race not listed below, and that case is also
        // logged; no case here maps to it without a log.
        string iconName = "warrior_icon";

        switch (race)
        {
            case SOLDIER_RACE.TANK:
                iconName = "tank";
                break;
            case SOLDIER_RACE.HEAL:
                iconName = "heal";
                break;
            case SOLDIER_RACE.ADC:
                iconName = "adc";
                break;
            case SOLDIER_RACE.APC:
                iconName = "ap";
                break;
            case SOLDIER_RACE.SPT:
                iconName = "spt_icon";
                break;
            default:
                UnityMiddleWare.LogError("FightRoleConfig GetRaceIconName, NOT handle soldier race " + race);
                break;
        }

        return iconName;
    }

    /// <summary>
    /// 星级精灵
    /// </summary>
    public static string GetStarSpriteName(int trainStage)
    {
        // Stages 0 and 1 both give white. Any value outside 0–5, negative or above 5, silently
        // keeps "star_white" with no error logged.
        string starSpriteName = "star_white";

        switch (trainStage)
        {
            case 0:
                starSpriteName = "star_white";
                break;
            case 1:
                starSpriteName = "star_white";
                break;
            case 2:
                starSpriteName = "star_green";
                break;
            case 3:
                starSpriteName = "star_blue";
                break;
            case 4:
                starSpriteName = "star_purple";
                break;
            case 5:
                starSpriteName = "star_orange";
                break;
        }

        return starSpriteName;
    }
    #endregion
}
