/*
 * Saves a target soldier from a lethal hit once. When an incoming skill would bring current HP to
 * zero or below, it rewrites the skill so HP ends at a fraction of max HP instead; the fraction is
 * the parameter divided by 100. After triggering, it marks the effect playing and asks the
 * target's attributes to reset buffs with this buff's id.
 */
using Display;
using App.Smithy;

namespace Battle
{
    public class LifeRateRecoverBuff : global::IntroBehaviours.Buff
    {
        public LifeRateRecoverBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.LIFE_STEAL_RATE);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.MODIFIER);
        }
        private float m_life_rate;
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return global::BUFF_ACTION_TYPE.VALID;
        }

        public override void InitializeBuff(global::Display.FightSoldier sourceSoldier, global::Display.FightSoldier targetSoldier, global::IntroBehaviours.Buff.BuffSource buffSource, float param, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, float duration, float interval)
        {
            base.InitializeBuff(sourceSoldier, targetSoldier, buffSource, param, durationType, duration, interval);
            SetEffectPlaying(false);
            m_life_rate = param / 100;
        }

        public override void InitializeForSoldierId(global::Display.FightSoldier sourceSoldier, global::PARTY_TYPE partyType, int soldierId, global::IntroBehaviours.Buff.BuffSource buffSource, global::IntroBehaviours.Buff.BUFF_DURATION_TYPE durationType, global::BuffConfig config)
        {
            base.InitializeForSoldierId(sourceSoldier, partyType, soldierId, buffSource, durationType, config);
            SetEffectPlaying(false);
            m_life_rate = config.Param / 100;
        }

        public override void HandleEvent(object eventData)
        {
            if (targetSoldierAttribute != null)
            {
                global::Battle2.Skill skill = eventData as global::Battle2.Skill;
                int hp = targetSoldierAttribute.CurrentHp();
                // The slot is treated as the HP change, so a total of zero or less means the hit
                // would kill.
                int total = hp + skill.Slot();
                if (total <= 0)
                {
                    if (!IsEffectPlaying())
                    {
                        if (GetBuffId() == 170045)
                        {
                            // One specific buff id also plays a sound before the rescue is
                            // applied.
                            AudioPlayer.Instance.PlayAudio(195);
                        }
                        // The slot becomes the difference needed to land exactly on the rescue HP.
                        // For example, max HP 1000, rate 0.3 and current HP 40 give (int)(300 -
                        // 40) = 260, so HP ends at 300.
                        skill.Slot((int)(targetSoldierAttribute.MaxHp().IntValue() * m_life_rate - hp));
                        skill.Kind(global::App.Smithy.BloodFlyType.Recover);
                        SetEffectPlaying(true);
                        Stop();
                    }
                }
            }
        }

        private void Stop()
        {
            if (IsEffectPlaying())
            {
                if (targetSoldierAttribute != null)
                {
                    targetSoldierAttribute.ResetBuffsById(GetBuffId());
                }
            }
        }
    }
}
