/*
 * Skill with no cast effect: it requests slow motion, hits SkillTarget when fired, and force-ends
 * right after its normal end.
 */
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class NoEffectSkillBehaviour : SkillBehaviour
{
	public NoEffectSkillBehaviour () : base()
	{
	}
	
	protected override void CastSkill ()
	{
		m_need_slow = true;

		base.CastSkill ();
	}
	
	protected override void HandleFireTrigger ()
	{
		base.HandleFireTrigger ();
		
		OnTargetHitted(SkillTarget);
	}
	
	protected override void End ()
	{
		base.End ();
		
		ForceEnd();
	}
}
