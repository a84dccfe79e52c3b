/*
 * Teleports a skill user beside its locked target. CastSkill needs a lock target. StartBlink turns
 * the user toward the target, and only when the target is farther away than the output range does
 * it pick a spot one range width beside the target. BlinkCoroutine hides the model and plays the
 * cast effect for its duration. It then moves the user's pivot onto that spot, shows the model
 * again and reports a hit. End unregisters the trigger delegate and removes this behaviour from
 * the user.
 */
using System.Collections;
using UnityEngine;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class BlinkSkillBehaviour : SkillBehaviour
{
    public BlinkSkillBehaviour()
    {
    }

    protected override void CastSkill()
    {
        if (m_skill_user.HasLockTarget())
        {
            StartBlink();
        }
        else
        {
            UnityMiddleWare.LogWarning("Blink skill has no lock target.");
            NeedHold = true;
            ForceEnd();
        }
    }

    private void StartBlink()
    {
        HandleFireTrigger();
        m_skill_user.TurnFaceToTarget(SkillTarget);
        // Vector2.Distance ignores z. With pivots at x 0 and x 10 and a range of (3,1), whose
        // magnitude is about 3.16, the user blinks; a user already within range ends without
        // moving.
        if (Vector2.Distance(m_skill_user.PivotLocalPosition(), SkillTarget.PivotLocalPosition()) > m_skill_user.GetFightOutputRange().magnitude)
        {
            FACE_TOWARD targetToward = SkillTarget.FaceToward;
            Vector3 blinkPosition = Vector3.zero;
            // The spot is on the side the target faces: target x plus range.x when it faces right,
            // and x minus range.x otherwise.
            if (targetToward == FACE_TOWARD.RIGHT)
            {
                blinkPosition = SkillTarget.PivotLocalPosition();
                blinkPosition.x += m_skill_user.GetFightOutputRange().x;
                Vector3 clampedPosition = FightController.GetInstance().ClampToBorder(blinkPosition);
                // If the border clamp shifted the spot by more than half the range, the opposite
                // side is used instead. Otherwise the clamped spot is kept. With range x 4, a
                // shift of 3 flips sides and a shift of 1 keeps the clamp.
                if (Mathf.Abs(clampedPosition.x - blinkPosition.x) > m_skill_user.GetFightOutputRange().x / 2f)
                {
                    // The flipped spot is not passed through ClampToBorder again.
                    blinkPosition = SkillTarget.PivotLocalPosition();
                    blinkPosition.x -= m_skill_user.GetFightOutputRange().x;
                }
                else
                {
                    blinkPosition = clampedPosition;
                }
            }
            else
            {
                blinkPosition = SkillTarget.PivotLocalPosition();
                blinkPosition.x -= m_skill_user.GetFightOutputRange().x;
                Vector3 clampedPosition = FightController.GetInstance().ClampToBorder(blinkPosition);
                // Mirrors the right-facing case with the sides swapped.
                if (Mathf.Abs(clampedPosition.x - blinkPosition.x) > m_skill_user.GetFightOutputRange().x / 2f)
                {
                    blinkPosition = SkillTarget.PivotLocalPosition();
                    blinkPosition.x += m_skill_user.GetFightOutputRange().x;
                }
                else
                {
                    blinkPosition = clampedPosition;
                }
            }
            StartCoroutine(BlinkCoroutine(blinkPosition));
        }
        else
        {
            End();
        }
    }

    private IEnumerator BlinkCoroutine(Vector3 target_position)
    {
        // With no user or no cast effect nothing moves, but End still runs below.
        if (m_skill_user != null && m_cast_effect_game_object != null)
        {
            m_skill_user.HideModel();
            Transform cast_effect_trans = m_cast_effect_game_object.transform;
            cast_effect_trans.parent = FightScene.Instance.Trans;
            cast_effect_trans.localScale = Vector3.one;
            cast_effect_trans.localPosition = GetSkillEffectLocalPosition();
            EffectBehaviour effect_behavior = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(m_cast_effect_game_object);
            effect_behavior.StartEffect();
            AudioPlayer.Instance.PlayAudio(m_skill_attribute.GetCastAudio());
            // The jump waits for the cast effect's own duration.
            yield return new WaitForSeconds(effect_behavior.GetDuration());
            BlinkToPosition(target_position);
            m_skill_user.ShowModel();
            m_skill_user.TurnFaceToTarget(SkillTarget);
            AudioPlayer.Instance.PlayAudio(m_skill_attribute.GetCastAudio());
            OnTargetHitted(SkillTarget);
        }
        End();
    }

    private void BlinkToPosition(Vector3 target_position)
    {
        // A TweenPosition on this object is disabled and its callback dropped, so it cannot move
        // the user or report after the jump.
        TweenPosition tweenPosition = gameObject.GetComponent<TweenPosition>();
        if (tweenPosition != null)
        {
            tweenPosition.enabled = false;
            tweenPosition.onFinished = null;
        }
        // Shifts the whole transform by the pivot's offset, which keeps the pivot-to-transform
        // gap. A transform at (5,0) with its pivot at (5,-1) and a target of (13,-1) ends at
        // (13,0).
        m_skill_user.transform.localPosition += target_position - m_skill_user.PivotLocalPosition();
        m_skill_user.RefreshMoveState();
    }

    protected Vector3 GetSkillEffectLocalPosition()
    {
        // The user's centre is taken into its parent's space and moved 1 toward negative z, then
        // capped at 1 below the target pivot's z. With the target at z 0, a result of -0.5 becomes
        // -1.
        Vector3 effectPosition = UnityMiddleWare.WorldToLocalPoint(m_skill_user.transform.parent, m_skill_user.CenterWorldPosition());
        effectPosition += new Vector3(0f, 0f, -1f);
        if (SkillTarget != null)
        {
            float maxZ = SkillTarget.PivotLocalPosition().z - 1f;
            if (effectPosition.z > maxZ)
            {
                effectPosition.z = maxZ;
            }
        }
        return effectPosition;
    }

    protected override void StopCastEffect()
    {
        base.StopCastEffect();
        // Hides the cast effect and returns it to m_auto_effect when that exists.
        if (m_cast_effect_game_object != null)
        {
            m_cast_effect_game_object.SetActive(false);
        }
        if (m_auto_effect != null)
        {
            m_auto_effect.ReleaseObject(m_cast_effect_game_object);
        }
    }

    protected override void End()
    {
        base.End();
        if (m_skill_user != null)
        {
            m_skill_user.UnregisterUserTriggerDelegate(new SmoothMoves.UserTriggerDelegate(EffectTriggerDelegate));
            // OnSkillOver is reported only while the user's object is active, but the behaviour is
            // removed whenever the user exists.
            if (m_skill_user.IsActiveGameObject())
            {
                m_skill_user.OnSkillOver(this);
            }
            m_skill_user.RemoveSkillBehavior(this);
        }
    }
}
