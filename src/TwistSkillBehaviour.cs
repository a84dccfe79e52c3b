/*
 * Abstract base for twist skills. Init finds the bone animation in the cast effect prefab, and
 * CastSkill turns on slowing. PlayCastEffect places the effect through the subclass's
 * GetSkillEffectLocalPosition, rotates it to the user's facing and sets its speed. The hit lands
 * when the fire trigger arrives. StopCastEffect and End each record that the effect or the cast
 * action has finished, and whichever finishes second removes this behaviour from the user.
 */
using SmoothMoves;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public abstract class TwistSkillBehaviour : SkillBehaviour
{
    protected abstract UnityEngine.Vector3 GetSkillEffectLocalPosition();
    protected TwistSkillBehaviour() { }

    public override void Init(int skill_id, BaseSoldierBehaviour skill_user, Battle2.Skill fight_output)
    {
        base.Init(skill_id, skill_user, fight_output);

        if (m_cast_effect_game_object != null)
        {
            m_cast_effect_bone_animation = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(m_cast_effect_game_object, true);
        }
        else
        {
            // A missing prefab is only logged. Later methods skip the effect work because they
            // check the object for null.
            UnityMiddleWare.LogError("Cant find skill cast_effect_path prefab = " + skill_id);
        }
    }

    protected override void CastSkill()
    {
        m_need_slow = true;
        base.CastSkill();
    }
    protected override void PlayCastEffect()
    {
        if (m_cast_effect_game_object != null)
        {
            Transform trans = m_cast_effect_game_object.transform;

            trans.parent = FightScene.Instance.Trans;
            trans.localPosition = GetSkillEffectLocalPosition();
            trans.localScale = Vector3.one;

            Quaternion ro = trans.localRotation;
            if (m_skill_user.FaceToward == FACE_TOWARD.DOWN_RIGHT)
            {
                ro.eulerAngles = new Vector3(0, 0, 0);
            }
            else if (m_skill_user.FaceToward == FACE_TOWARD.DOWN_LEFT)
            {
                ro.eulerAngles = new Vector3(0, 180, 0);
            }
            trans.localRotation = ro;

            float speed = 1.0f;
            if (m_skill_attribute.HasBlackSlowTens())
            {
                // Uses the inverse of the slow scale, so a scale of 0.5 gives speed 2.
                speed = 1.0f / CastSkillEffect.Instance.GetTimeSlowScale(m_skill_user);
            }

            EffectBehaviour effect_behaviour = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(m_cast_effect_game_object);
            // StopCastEffect is passed as the effect-over callback, so cleanup and possible
            // removal follow from the effect ending.
            effect_behaviour.StartEffect(speed, new EffectBehaviour.EffectOverDelegate(this.StopCastEffect));

            AudioPlayer.Instance.PlayAudio(m_skill_attribute.GetCastAudio());
        }
    }
    protected override void HandleFireTrigger()
    {
        base.HandleFireTrigger();
        // Applies the hit to SkillTarget directly, once the base fire handling has run.
        this.OnTargetHitted(this.SkillTarget);
    }

    protected override void StopCastEffect()
    {
        base.StopCastEffect();

        // 把缓存的effect缓存池中
        if (m_cast_effect_game_object != null)
        {
            m_cast_effect_game_object.SetActive(false);
        }

        if (m_auto_effect != null)
        {
            // Hands the deactivated object back to m_auto_effect so it can be reused.
            m_auto_effect.ReleaseObject(m_cast_effect_game_object);
        }


        m_cast_effect_over = true;
        if (CastActionOver)
        {
            m_skill_user.RemoveSkillBehavior(this);
        }
        
    }

    protected override void End()
    {
        base.End();

        // Skipped once the cast action is already over, so the cleanup below does not repeat.
        if (CastActionOver == false)
        {
            this.StopSkillBlackSlowEffect();
            if (m_skill_user != null)
            {
                m_skill_user.UnregisterUserTriggerDelegate(new UserTriggerDelegate(this.EffectTriggerDelegate));

                // OnSkillOver is sent only to a user whose game object is still active.
                if (m_skill_user.IsActiveGameObject())
                {
                    m_skill_user.OnSkillOver(this);
                }
            }
            
            m_cast_action_over = true;
            if (CastEffectOver)
            {
                m_skill_user.RemoveSkillBehavior(this);
            }
        }
    }

}
