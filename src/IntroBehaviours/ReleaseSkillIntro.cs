/*
 * Intro step that makes a configured soldier cast one skill, optionally at a chosen target, and
 * finishes when that skill ends. It hooks the soldier's SkillOverCallback, which both OnSkillOver
 * and Skip clear.
 */
using UnityEngine;
using GameConfig;
using Activities;
using Buffs;

namespace IntroBehaviours
{
	public class ReleaseSkillIntro : IntroBehaviour
	{
		MonsterSoldier mSoldier;
		public ReleaseSkillIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.RELEASE_SKILLS);
		}

		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			ReleaseSkillIntroConfig config = introConfig as ReleaseSkillIntroConfig;
			BaseSoldierBehaviour soldier = GameIntroManager.Instance.GetSoldierById(config.ResourceId);
			if (soldier != null)
			{
				soldier.EndSilence();
				// This cast means the soldier is expected to be a MonsterSoldier, which is needed
				// for the skill-over hook.
				mSoldier = (MonsterSoldier)soldier;
				mSoldier.SkillOverCallback = OnSkillOver;

				BaseSoldierBehaviour target = null;
				// A TargetID of 0 means no explicit target, and an ID that finds no soldier also
				// falls back to the untargeted cast.
				if(config.TargetID != 0)
				{
					target = GameIntroManager.Instance.GetSoldierById(config.TargetID);
				}
				if(target != null)
				{
					// SkillIndex is 1-based in the config, so 1 casts skill slot 0.
					soldier.UseSkillToTarget(config.SkillIndex - 1, target);
				}
				else
				{
					soldier.UseSkill(config.SkillIndex - 1);
				}
			}
			else
			{
			    UnityMiddleWare.LogError(L.GetContent(L.QM_INTRO_BEHAIVER_RELEASE_SKILL_ERROR01) + config.ResourceId);
			    FinishIntro();
			}
		}

		void OnSkillOver()
		{
			mSoldier.SkillOverCallback = null;
			mSoldier = null;
			FinishIntro();
		}

		public override void Skip()
		{
			base.Skip();
			if (mSoldier != null)
			{
				mSoldier.SkillOverCallback = null;
			}
		}
	}
}
