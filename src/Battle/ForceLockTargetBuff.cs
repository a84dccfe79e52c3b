/*
 * Forces the buffed soldier to lock onto the caster as its target, once, while the caster is
 * alive, not IsSyncope and on the other party. HandleEvent sets the effect-playing flag before
 * locking. That flag makes later events do nothing and lets Stop release the lock when
 * SetRemoved(true) is called. PlayNextEffect releases the current effect object and attaches the
 * next available effect type after it. When none can be attached and the duration is over, it
 * marks the buff removed.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Display;
using Battle2;
using Traps;

namespace Battle
{
    /// <summary>
    /// 迫使攻击.
    /// </summary>
    public class ForceLockTargetBuff : Buff
    {
        public ForceLockTargetBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_FORCE_ATTACK);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_PREV;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            this.SetEffectPlaying(false);
            this.SetRemoved(false);
        }

        public override void HandleEvent(object value)
        {
            // The effect-playing flag makes the lock one-shot: once it is set, every later event
            // skips this block.
            if (this.IsRemoved() == false &&
                this.IsEffectPlaying() == false)
            {
                if (targetSoldierBehaviour != null && GetSourceSoldier() != null)
                {
                    // The caster behaviour is fetched by the buff's party type and soldier id.
                    // GetSourceSoldier above is only null-checked.
                    BaseSoldierBehaviour attackSoldier = FightController.GetInstance().GetSoldierById(GetPartyType(), GetSoldierId());
                    if (attackSoldier != null && attackSoldier.IsAlive() == true && attackSoldier.IsSyncope() == false
                        && targetSoldierBehaviour.GetParty() != attackSoldier.GetParty())
                    {
                        this.SetEffectPlaying(true);
                        targetSoldierBehaviour.ForceLockTarget(attackSoldier);
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11225"));
                }
            }
        }

        protected override void PlayNextEffect(GameObject go)
        {
            // The current effect object is returned to FightEffectManager under the name built
            // from the current effectType before the next one is searched for.
            string type = GetEffectName(effectType, GetBuffConfig());
            FightEffectManager.ReleaseEffectObject(type, effectObject);

            if (IsRemoved() == false
               && effectType != EFFECT_TYPE.END)
            {
                // Stays true when no further effect was attached. Only then may an elapsed
                // duration remove the buff.
                bool yes = true;
                //根据策划表的定义依次查顺序找当前的特效(采取此种方式：只需在DataEffect中新增EFFECT_TYPE定义即可)  
                for (int i = (int)effectType + 1; i <= (int)EFFECT_TYPE.END; ++i)
                {
                    EFFECT_TYPE effect_type = (EFFECT_TYPE)i;
                    type = GetEffectName(effect_type, GetBuffConfig());
                    if (FightEffectManager.HasEffect(type) == true)
                    {
                        GameObject new_effectObject = FightEffectManager.GetEffectObject(type);
                        if (new_effectObject != null)
                        {
                            effectObject = new_effectObject;
                            effectType = effect_type;
                            AttachEffect(new_effectObject);
                            yes = false;
                            break;
                        }
                    }
                }

                float currentTime = TimeScaleManager.RealTimeSinceStartup();
                if (yes == true && IsDurationOver(currentTime) == true)
                {
                    SetRemoved(true);
                }
            }
        }

        public override void CheckExpire()
        {
            base.CheckExpire();
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        protected override void SetRemoved(bool value)
        {
            // Stop runs before the base call, while IsRemoved still reports the earlier state,
            // because Stop only releases the lock while IsRemoved is false.
            if (value == true)
            {
                this.Stop();
            }
            base.SetRemoved(value);
        }

        private void Stop()
        {
            // Releases only if HandleEvent actually applied a lock (effect playing) and removal is
            // not yet recorded. A SetRemoved(true) after removal has been recorded therefore does
            // not release again.
            if (this.IsEffectPlaying() == true && this.IsRemoved() == false &&
                targetSoldierAttribute != null && targetSoldierBehaviour != null)
            {
                targetSoldierBehaviour.ReleaseForceLockTarget();
            }
        }
    }
}
