/*
 * Creates the skill component for a cast. The caster's skill entry chooses, by its effect type,
 * which SkillBehaviour subclass is added to the caster's game object. The new component is handed
 * to the caster and initialised with the skill id and damage. When no component can be made, an
 * error is logged and null is returned.
 */
using UnityEngine;
using System.Collections.Generic;
using Battle2;

namespace Traps
{
    public class SkillFactory
    {
        /// <summary>
        /// Returns null, after logging, when the caster, its attributes or the skill entry is
        /// missing, or when the effect type maps to no component.
        /// </summary>
        public static SkillBehaviour CreateSkill(int skill_id, BaseSoldierBehaviour skill_user, Skill normal_skill_damage)
        {
            SkillBehaviour effect = null;

            if (skill_user != null)
            {
                Display.FightSoldier soldier_attribute = skill_user.GetSoldierAttribute();
                if (soldier_attribute != null)
                {
                    SkillInstance skill_attribute = soldier_attribute.FindSkill(skill_id);
                    if (skill_attribute != null)
                    {
                        SKILL_EFFECT_TYPE effect_type = skill_attribute.GetSkillEffectType();
                        GameObject skill_user_go = skill_user.gameObject;

                        switch (effect_type)
                        {
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_NO_EFFECT:
                                effect = skill_user_go.AddComponent<NoEffectSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_CURVE:
                                effect = skill_user_go.AddComponent<CurveSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_BULLET:
                                effect = skill_user_go.AddComponent<BulletSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_ROCK_FELL:
                                effect = skill_user_go.AddComponent<RockFallSkillBehaviour>();
                                break;
                            // Instant effects add no component, so they end in the null result and
                            // the error log below.
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_INSTANT:
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_TWIST_TOP:
                                effect = skill_user_go.AddComponent<TwistTopSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_TWIST_CENTER:
                                effect = skill_user_go.AddComponent<TwistCenterSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_TWIST_BOTTOM:
                                effect = skill_user_go.AddComponent<TwistBottomSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_TWIST_RIGIDITY:
                                effect = skill_user_go.AddComponent<TwistHurtSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_FULL_SCREEN:
                                effect = skill_user_go.AddComponent<FullScreenSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_FULL_SCREEN_UP:
                                effect = skill_user_go.AddComponent<FullScreenUpSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_FULL_SCREEN_DOWN:
                                effect = skill_user_go.AddComponent<FullScreenDownSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_FOLLOW_HURT:
                                effect = skill_user_go.AddComponent<FollowHurtSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_RUSH:
                                effect = skill_user_go.AddComponent<RushSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_JUMP:
                                effect = skill_user_go.AddComponent<JumpSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_MULTIPLE_BULLET:
                                effect = skill_user_go.AddComponent<MultipleBulletSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_BLINKS:
                                effect = skill_user_go.AddComponent<BlinkSkillBehaviour>();
                                break;
                            case SKILL_EFFECT_TYPE.SKILL_EFFECT_TYPE_RUN:
                                effect = skill_user_go.AddComponent<RunMoveSkillBehaviour>();
                                break;
                            // Unlisted types log the type and likewise return null.
                            default:
                                UnityMiddleWare.LogError("Not List" + effect_type);
                                break;
                        }
                    }
                }
            }

            // The caster is given the component before Init because Init can end the skill at
            // once, and ForceEnd then calls the caster's RemoveSkillBehavior. The returned
            // component may therefore already be force ended, which IsForceEnd reports.
            if (effect != null)
            {
                skill_user.AttackSkillBehavior(effect);
                effect.Init(skill_id, skill_user, normal_skill_damage);
            }
            else
            {
                UnityMiddleWare.LogError(syvotro_db_fight_skill.szLostSkillEffectTypeBehavior);
            }

            return effect;
		}
    }
}
