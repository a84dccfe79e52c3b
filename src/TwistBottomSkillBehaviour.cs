/*
 * Places the twist cast effect at the user's pivot. The point is mapped into the user's parent
 * space and shifted one unit down in z.
 */
using System.Reflection;
using SmoothMoves;
using UnityEngine;

[ObfuscationAttribute(Exclude = true)]
public class TwistBottomSkillBehaviour : TwistSkillBehaviour
{
    protected override Vector3 GetSkillEffectLocalPosition()
    {
        Vector3 world = UnityMiddleWare.WorldToLocalPoint(m_skill_user.transform.parent, m_skill_user.PivotWorldPosition());
        world += new Vector3(0, 0, -1);
        if (SkillTarget != null)
        {
            float firstZ = SkillTarget.PivotLocalPosition().z - 1;
            // Clamps z to the target pivot's z minus one. For example, user pivot z 5 gives 4, and
            // target z 3 gives firstZ 2, so the result is 2.
            if (world.z > firstZ)
            {
                world.z = firstZ;
            }
        }

        return world;
    }
}
