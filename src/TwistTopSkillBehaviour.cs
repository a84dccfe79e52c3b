/*
 * Places the twist effect above the user, at its pivot raised by its body height and one z unit
 * back. Without a user it uses the origin. Then it clamps z to the target pivot's z minus one; for
 * example, pivot (2,1,5) with height 3 gives (2,4,4).
 */
using System.Reflection;
using UnityEngine;

[ObfuscationAttribute(Exclude = true)]
public class TwistTopSkillBehaviour : TwistSkillBehaviour
{
    protected override Vector3 GetSkillEffectLocalPosition()
    {
        Vector3 atk_center_pos = Vector3.zero;
        if (m_skill_user != null)
        {
            Vector3 local_pivot_pos = m_skill_user.PivotLocalPosition();
            float body_height = m_skill_user.GetBodySize().y;
            atk_center_pos = local_pivot_pos + new Vector3(0, body_height, -1);
        }
        if (SkillTarget != null)
        {
            float firstZ = SkillTarget.PivotLocalPosition().z - 1;
            if (atk_center_pos.z > firstZ)
            {
                atk_center_pos.z = firstZ;
            }
        }
        return atk_center_pos;
    }
}
