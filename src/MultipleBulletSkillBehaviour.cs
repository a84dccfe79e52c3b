/*
 * Fires one pooled bullet per collected target for each direct output of the skill, and lets the
 * skill finish only when both the cast action and every fired bullet are done. HandleFireTrigger
 * counts bullets as they are fired. OnBulletHitTarget applies each hit, returns the bullet to the
 * pool and counts down. End marks the cast action over. Whichever of the two flags, cast effect
 * over or cast action over, is set second removes the behaviour from its user, so bullets still in
 * flight keep it alive after the user's cast has ended.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class MultipleBulletSkillBehaviour : SkillBehaviour
{


    //弹射技能一次性可以发出多个
    private int mCurreutBulletCount;

    public MultipleBulletSkillBehaviour():
        base()
    {
    }

    protected override void CastSkill()
    {
        // Set before base.CastSkill runs, so the base cast already sees it.
        m_need_slow = true;

        base.CastSkill();
    }

    protected override void HandleFireTrigger()
    {
        // The base fire handling runs before any bullet is made; this wrapper is how the override
        // reaches SkillBehaviour's own HandleFireTrigger.
        BaseHandlerFireTrigger();

        //弹道技能用的是变速 MultipleBulletBehaviour
        if (m_auto_effect != null)
        {
            // The count is read once, and the list is indexed again on each pass.
            int list_num = m_skill_attribute.GetDirectOutputs().Count;

            //创建子弹
            for (int i = 0; i < list_num; i++)
            {
                // Every direct output chooses its own targets, so one target can be hit by several
                // bullets.
                Traps.SkillInstance.SkillDirectOutput skill_direct_output = m_skill_attribute.GetDirectOutputs()[i];

                SKILL_OUTPUT_TYPE skill_output_type = skill_direct_output.OutputType;
                Display.FightSoldier temp_target_soldier_attribute = null;

                if (SkillTarget != null)
                {
                    temp_target_soldier_attribute = SkillTarget.GetSoldierAttribute();
                }

                // SkillTarget may be null, in which case null is passed as the target attribute.
                List<Display.FightSoldier> temp_target_soldierIdentify_list =  m_skill_attribute.CollectTargets(skill_direct_output.TargetType, m_skill_user.GetSoldierAttribute(), temp_target_soldier_attribute);


                for (int j = 0; j < temp_target_soldierIdentify_list.Count; j++)
                {
                    Display.FightSoldier target_soldier_attribute = temp_target_soldierIdentify_list[j];
                    if (target_soldier_attribute != null)
                    {
                        BaseSoldierBehaviour target_soldier = Battle2.FightController.GetInstance().GetSoldierById(target_soldier_attribute.BaseParty(), target_soldier_attribute.UserSoldierId());
                        // The pool may hand back null; that target then gets no bullet and is not
                        // counted.
                        GameObject bullet_obj = m_auto_effect.AcquireObject();
                        if (bullet_obj != null)
                        {
                            MultipleBulletBehaviour temp_mbb = UnityMiddleWare.AddOnlyComponent<MultipleBulletBehaviour>(bullet_obj);
                            if (temp_mbb != null)
                            {
                                //拿到SKILL 配置 修改 速度
                                Traps.SkillInstance temp_opp_skillAttribute = m_skill_user.GetSoldierAttribute().FindSkill(m_skill_id);
                                if (temp_opp_skillAttribute != null)
                                {
                                    // Bullet speed is 800 unless the skill's effect parameter is
                                    // set; a non-numeric parameter makes float.Parse throw.
                                    float temp_speed = 800;
                                    if (!string.IsNullOrEmpty(temp_opp_skillAttribute.GetEffectParam()))
                                    {
                                        temp_speed = float.Parse(temp_opp_skillAttribute.GetEffectParam(), System.Globalization.CultureInfo.InvariantCulture);
                                    }

                                    bullet_obj.transform.parent = FightScene.Instance.Trans;
                                    bullet_obj.transform.localScale = Vector3.one;

                                    Vector2 temp_startPos = GetBulletStartPosition();
                                    Vector2 temp_endPos = GetBulletEndPosition(target_soldier);

                                    // Each bullet gets the slow scale read for the user at the
                                    // moment it is fired.
                                    float time_scale = CastSkillEffect.Instance.GetTimeSlowScale(m_skill_user);
                                    temp_mbb.Fire(target_soldier, skill_direct_output, OnBulletHitTarget, temp_startPos, temp_endPos, temp_speed, time_scale);
                                    // Counted only after Fire, so bullets that could not be made
                                    // are never waited for.
                                    mCurreutBulletCount++;
                                }
                            }
                        }
                    }
                }
            }

            // If nothing was fired (no outputs, no targets, or an empty pool), the cast effect
            // counts as over at once. The behaviour is removed here if End has already run;
            // otherwise End removes it later.
            if (mCurreutBulletCount <= 0)
            {
                m_cast_effect_over = true;

                if (CastActionOver)
                {
                    m_skill_user.RemoveSkillBehavior(this);
                }
            }
        }
        else
        {
            // Without a bullet pool no bullet can be fired, so the skill ends at once.
            ForceEnd();
            UnityMiddleWare.LogError(StrConstant.SkillManager_1);
        }


    }

    /// <summary>
    /// Passed to each bullet's Fire as its hit callback, with the struck soldier, the direct output
    /// that bullet carries and the bullet object itself.
    /// </summary>
    private void OnBulletHitTarget(BaseSoldierBehaviour soldier,Traps.SkillInstance.SkillDirectOutput outPut, GameObject bulletObj)
    {
        OnHit(soldier, outPut);

        // The bullet goes back to the pool before the count check, whether or not it was the last
        // one.
        m_auto_effect.ReleaseObject(bulletObj);

        mCurreutBulletCount--;
        // With three bullets fired, the third hit takes the count from 1 to 0 and sets the flag;
        // the two earlier hits only count down.
        if (mCurreutBulletCount <= 0)
        {
            m_cast_effect_over = true;

            if (CastActionOver)
            {
                m_skill_user.RemoveSkillBehavior(this);
            }
        }
       
     

    }


    private void OnHit(BaseSoldierBehaviour soldier, Traps.SkillInstance.SkillDirectOutput skill_direct_output)
    {
        SKILL_OUTPUT_TYPE skill_output_type = skill_direct_output.OutputType;
        // Only Recovery and Hurt outputs deal damage or healing; any other output type goes
        // straight to the trigger step below.
        if (skill_output_type == SKILL_OUTPUT_TYPE.Recovery || skill_output_type == SKILL_OUTPUT_TYPE.Hurt)
        {
            AutoClonedObject Wound_Effect = Traps.FightEffectManager.FindEffectHolder(skill_direct_output.WoundEffect);
            Display.EffectHandle temp_wound_info = new Display.EffectHandle(skill_direct_output.NeedWound, skill_direct_output.WoundEffectPos, Wound_Effect);

            // Damage is worked out for this target and this output type before being scaled by the
            // output's share.
            Battle2.Skill normal_skill_damage = m_skill_user.GetSkillDamage(m_skill_id, soldier, skill_output_type);

            if (normal_skill_damage != null)
            {
                // OutputValue is a percentage of the skill damage, e.g. Slot 200 with OutputValue
                // 50 gives 100; the result is cut to an int.
                normal_skill_damage.Slot = (int)(normal_skill_damage.Slot * (skill_direct_output.OutputValue/100f));
                normal_skill_damage.Extra = temp_wound_info;
            }

            // Damage is skipped once the fight has ended, but the skill effects below are still
            // triggered.
            if (!Battle2.FightController.GetInstance().IsFightEnded())
            {
                soldier.OnHitted(this, normal_skill_damage);
            }
        }

        // Runs on every hit, whatever the output type. A target struck by several bullets
        // therefore triggers the skill effects once per bullet.
        Traps.SkillTriggerHelper.TriggerSkillEffects(this, soldier, m_skill_attribute, SKILL_HANDLE_STATE.NORMAL);
    }

    protected void BaseHandlerFireTrigger()
    {
        base.HandleFireTrigger();
    }

    protected Vector2 GetBulletStartPosition()
    {
        Vector2 start_position = new Vector2();
        if (m_skill_user != null)
        {
            // The bullet leaves from a named bone on the user; without that bone it falls back to
            // the user's root position and logs an error.
            Transform bullet_start_transform = m_skill_user.GetBoneTransform(StrConfig.BULLET_NODE);
            if (bullet_start_transform != null)
            {
                start_position = bullet_start_transform.position;
            }
            else
            {
                start_position = m_skill_user.transform.position;
                UnityMiddleWare.LogError("Soldier: Can't Find Bullet Start Node!!!");
            }
        }
        else
        {
            // With no user, the start position stays the zero vector.
            UnityMiddleWare.LogError(StrConstant.SkillManager_2);
        }
        
        return start_position;
    }

    protected Vector2 GetBulletEndPosition(BaseSoldierBehaviour targetSolder)
    {
        // The result is kept in TargetPos as well as returned.
        TargetPos = targetSolder.CenterLocalPosition();
        // The target's centre is local to its parent, so it is turned into a world point to match
        // the world start position.
        TargetPos = UnityMiddleWare.LocalToWorldPoint(targetSolder.transform.parent, TargetPos);
        return TargetPos;
    }

    protected override void End()
    {
        base.End();

        // CastActionOver stops a second End from running OnSkillOver and the removal again.
        if (!CastActionOver)
        {
            // The slow effect stops with the cast action, even while bullets are still flying.
            StopSkillBlackSlowEffect();

            if (m_skill_user != null)
            {
                m_skill_user.UnregisterUserTriggerDelegate(EffectTriggerDelegate);

                if (m_skill_user.IsActiveGameObject())
                {
                    m_skill_user.OnSkillOver(this);
                }
            }

            m_cast_action_over = true;

            // If every bullet has already landed, removal happens here; otherwise the last hit in
            // OnBulletHitTarget does it.
            if (CastEffectOver)
            {
                m_skill_user.RemoveSkillBehavior(this);
            }

        }


    }

}
