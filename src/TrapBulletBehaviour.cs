/*
 * Trap projectile. Fire stores a trap work effect and a one-shot hit callback, then launches
 * through the base bullet. On hit, the callback receives the target, the effect and the bullet
 * object before the base hit handling runs.
 */
using System.Reflection;
using UnityEngine;

[ObfuscationAttribute(Exclude = true)]
public class TrapBulletBehaviour : BulletBehaviour
{
    public delegate void BulletOnHitTarget(BaseSoldierBehaviour target, TrapConfig.TrapWorkEffect trapWorkEffect, GameObject bulletObj);    
    TrapBulletBehaviour.BulletOnHitTarget mOnBulletHitTarget = null;
    protected TrapConfig.TrapWorkEffect mTrapWordEffect;
    protected override void OnHitTarget()
    {
        if (mOnBulletHitTarget != null)
        {
            mOnBulletHitTarget(m_target_soldier, mTrapWordEffect, this.gameObject);
            // Cleared so that a repeated hit does not call the callback again until Fire sets a
            // new one.
            mOnBulletHitTarget = null;
        }
        base.OnHitTarget();
    }

    public void Fire(BaseSoldierBehaviour target_soldier, TrapConfig.TrapWorkEffect trap_work_effect, TrapBulletBehaviour.BulletOnHitTarget boht, Vector2 start_pos, Vector2 end_pos, float speed, float time_scale)
    {
        mTrapWordEffect = trap_work_effect;
        mOnBulletHitTarget = boht;
        base.FireToTarget(null, target_soldier, start_pos, end_pos, speed, time_scale);
    }

}
