/*
 * Attaches the right blood-bar component to a bar object for a soldier and initialises it: bosses
 * of either party get a segmented boss bar, other members of the player's party get a hero bar,
 * other enemies get a monster bar, and an unknown party is logged and yields null.
 */
using UnityEngine;

namespace App.Smithy
{
    /// <summary>
    /// 血条工厂
    /// </summary>
    public class BloodBarFactory
    {
        /// <summary>
        /// 创建血条
        /// </summary>
        /// <param name="bar_obj">需要添加的对象</param>
        /// <param name="behaviour">血条所属角色</param>
        /// <param name="modelLocalHeight">角色模型高度</param>
        public static BloodBar CreateBloodBar(GameObject bar_obj, BaseSoldierBehaviour behaviour, float modelLocalHeight)
        {
            // Stays null when the party matches no case, so callers must handle a null result.
            BloodBar bar = null;
            switch (behaviour.GetParty())
            {
                //如果这个敌人属于我方
                case PARTY_TYPE.MY:
                    if (behaviour.GetSoldierAttribute().GetConfig().FightRoleType == FIGHT_ROLE_TYPE.BOSS)
                    {
                        bar = UnityMiddleWare.AddOnlyComponent<BossBloodbar>(bar_obj) as BossBloodbar;
                        // Boss configs are cast to MonsterConfig; each bar segment holds max HP
                        // divided by BossHPMultiple, e.g. 3000 / 3 gives 1000 HP per segment.
                        float amongBloodMax = ((MonsterConfig)behaviour.GetSoldierAttribute().GetConfig()).BossHPMultiple;
                        ((BossBloodbar)bar).InitBloodBar(behaviour, behaviour.GetCurrentHP(), behaviour.GetMaxHP()/amongBloodMax, modelLocalHeight);
                        ((BossBloodbar)bar).SetBossName(((MonsterConfig)behaviour.GetSoldierAttribute().GetConfig()).MonsterNameTextID);
                        // This break leaves the whole switch, so a boss never falls through to the
                        // hero bar below.
                        break;
                    }
                    bar = UnityMiddleWare.AddOnlyComponent<HeroBloodBar>(bar_obj) as HeroBloodBar;
                    bar.InitBloodBar(behaviour, modelLocalHeight);
                    break;
                //如果这个敌人属于敌方
                case PARTY_TYPE.ENEMY:
                    if (behaviour.GetSoldierAttribute().GetConfig().FightRoleType == FIGHT_ROLE_TYPE.BOSS)
                    {
                        bar = UnityMiddleWare.AddOnlyComponent<BossBloodbar>(bar_obj) as BossBloodbar;
                        float amongBloodMax = ((MonsterConfig)behaviour.GetSoldierAttribute().GetConfig()).BossHPMultiple;
                        ((BossBloodbar)bar).InitBloodBar(behaviour, behaviour.GetCurrentHP(), behaviour.GetMaxHP()/amongBloodMax, modelLocalHeight);
                        ((BossBloodbar)bar).SetBossName(((MonsterConfig)behaviour.GetSoldierAttribute().GetConfig()).MonsterNameTextID);
                        break;
                    }

                    // Non-boss enemies also pass their fight role type, which MonsterBloodBar
                    // receives on top of the base arguments.
                    bar = UnityMiddleWare.AddOnlyComponent<MonsterBloodBar>(bar_obj) as MonsterBloodBar;
                    ((MonsterBloodBar)bar).InitBloodBar(behaviour, modelLocalHeight,behaviour.GetSoldierAttribute().GetConfig().FightRoleType);
                    break;
                default:
                    UnityMiddleWare.LogError(CommonConfig.PARTY_NOT_FOUND + behaviour.GetParty());
                    break;
            }
            return bar;
        }



    }
}
