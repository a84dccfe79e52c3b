/*
 * Pushes the target by m_distance away from a source point, sliding over durationTime, and removes
 * itself after the first handled event. The source point is the trap's effect position for trap
 * sources, otherwise the caster's pivot position. Short-range casters make the push horizontal
 * only. CalculateRepelDistance turns the target-minus-source offset into a vector of length
 * m_distance pointing away from the source.
 */
using GameConfig;
using UnityEngine;
using IntroBehaviours;
using Display;
using Battle2;
using Traps;

namespace Battle
{
    /// <summary>
    /// 击退.
    /// </summary>
    public class RepelBuff : Buff
    {
        //击退距离.
        private float m_distance;
        //施放状态士兵自身相对兵营的位置.
        private Vector3 m_source_local_pos = Vector3.zero;
        //是否接近战士兵.
        private bool m_is_near_attack_soldier;

        public RepelBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_REPEL);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_PREV;
        }

        public override void InitializeBuff(FightSoldier caster_party_soldier, FightSoldier caster_soldier, BuffSource buff_source, float value, BUFF_DURATION_TYPE buff_duration_type, float left_time, float right_time)
        {
            base.InitializeBuff(caster_party_soldier, caster_soldier, buff_source, value, buff_duration_type, left_time, right_time);
            // Both initializers resolve the source point and range flag through InitParam, then
            // take the distance and slide duration from their own inputs.
            this.InitParam(buff_source);

            m_distance = value;
            // left_time doubles as the slide duration.
            durationTime = left_time;
        }

        public override void InitializeForSoldierId(FightSoldier caster_party_soldier, PARTY_TYPE party_type, int casterSoldierID, BuffSource buff_source, BUFF_DURATION_TYPE buff_duration_type, BuffConfig buffConfig)
        {
            base.InitializeForSoldierId(caster_party_soldier, party_type, casterSoldierID, buff_source, buff_duration_type, buffConfig);
            this.InitParam(buff_source);

            m_distance = buffConfig.Param;
            durationTime = buffConfig.DurationTime;
        }

        private void InitParam(BuffSource buff_source)
        {
            if (BUFF_SOURCE_TYPE.TRAP == buff_source.SourceType)
            {
                // The explicit cast throws InvalidCastException if SourceObject1 holds another
                // type. A null leaves m_source_local_pos at Vector3.zero.
                Trap trap = (Trap)buff_source.SourceObject1;
                if (trap != null)
                {
                    m_source_local_pos = trap.GetEffectPosition();
                }
                m_is_near_attack_soldier = false;
            }
            else
            {
                if (GetSourceSoldier() != null)
                {
                    // Short attack range makes CalculateRepelDistance zero the vertical component.
                    m_is_near_attack_soldier = (GetSourceSoldier().RoleConfig().AttackRangeType == ATTACK_RANGE_TYPE.ATTACK_RANGE_TYPE_SHORT);
                    BaseSoldierBehaviour source_soldier = FightController.GetInstance().GetSoldierById(GetPartyType(), GetSoldierId());
                    if (source_soldier != null)
                    {
                        m_source_local_pos = source_soldier.PivotLocalPosition();
                    }
                    else
                    {
                        UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11274"));
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("11274"));
                }
            }
        }

        public override void HandleEvent(object value)
        {
            if (this.IsRemoved() == false)
            {
                if (null != this.GetSoldierBehaviour())
                {
                    Vector3 vec = this.CalculateRepelDistance();
                    //size 不允许小于0
                    if (durationTime < float.Epsilon)
                    {
                        durationTime = 0.1f;
                    }
                    this.GetSoldierBehaviour().SlideToPosition(vec, durationTime);
                }
                else
                {
                    UnityMiddleWare.LogError(Singleton<StringManager>.Instance.GetString("3311"));
                }
                // Removal happens whether or not the slide ran, so the push is single-shot.
                this.SetRemoved(true);
            }
        }

        private Vector3 CalculateRepelDistance()
        {
            Vector3 vec = Vector3.zero;

            float curx = targetSoldierBehaviour.PivotLocalPosition().x - m_source_local_pos.x;
            float cury = targetSoldierBehaviour.PivotLocalPosition().y - m_source_local_pos.y;
            if (m_is_near_attack_soldier == true)
            {
                cury = 0;
            }
            // A zero offset counts as positive, so a target exactly level with the source is
            // pushed upward.
            float riseD = (curx >= 0.0f) ? 1 : -1;
            float runD = (cury >= 0.0f) ? 1 : -1;
            float delta_x = 0;
            float delta_y = 0;
            float delt_xy_square = m_distance * m_distance;
            if (curx == 0)
            {
                //避免pos和originalpos处于同一竖直线
                delta_x = 0;
                // When curx is 0 and the caster is short-range, both deltas stay 0 and there is no
                // push.
                if (m_is_near_attack_soldier != true)
                {
                    delta_y = m_distance * runD;
                }
            }
            else
            {
                // Worked example: offset (30,40) and distance 10 give tang 4/3, delta_x = sqrt(100
                // / (25/9)) = 6 and delta_y = 8. The result (6,8) has length 10 along the offset.
                float tang = Mathf.Abs(cury) / Mathf.Abs(curx);
                delta_x = Mathf.Sqrt(delt_xy_square / (1 + tang * tang));
                delta_y = tang * delta_x;
                // tang is 0 when the offset is horizontal, including every short-range case.
                if (tang == 0)
                {
                    //避免pos和originalpos处于同一水平线
                    delta_x = m_distance;
                    delta_y = 0;
                }
                // The signs of the offset are applied last, so the push always points away from
                // the source.
                delta_x *= riseD;
                delta_y *= runD;
            }
            vec = new Vector3(delta_x, delta_y, 0);

            return vec;
        }
    }
}
