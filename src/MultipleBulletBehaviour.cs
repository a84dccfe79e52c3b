/*
 * Bullet that carries a skill output and a hit callback. Fire stores both and launches toward the
 * target, and OnHitTarget passes the target, the output and the bullet object to the callback
 * before the base hit handling.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class MultipleBulletBehaviour : BulletBehaviour 
{
    public delegate void MultipleBulletOnHitTarget(BaseSoldierBehaviour target, Traps.SkillInstance.SkillDirectOutput outPut,GameObject bulletObj);
    private MultipleBulletOnHitTarget mOnBulletHitTarget;
    protected Traps.SkillInstance.SkillDirectOutput mOutPut;

	public MultipleBulletBehaviour()
        : base()
    {
    }

    protected override void OnHitTarget()
    {
        if (mOnBulletHitTarget != null)
        {
            mOnBulletHitTarget(m_target_soldier, mOutPut, gameObject);
            // The callback is cleared after the call, so one Fire reports at most one hit.
            mOnBulletHitTarget = null;
        }

        base.OnHitTarget();
    }

    public void Fire(BaseSoldierBehaviour target_soldier,Traps.SkillInstance.SkillDirectOutput outPut, MultipleBulletOnHitTarget boht, Vector2 start_pos, Vector2 end_pos, float speed, float time_scale)
    {
        mOutPut = outPut;
        mOnBulletHitTarget = boht;
        FireToTarget(null, target_soldier, start_pos, end_pos, speed, time_scale);
    }
}
