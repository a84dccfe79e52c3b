/*
 * Intro step that makes a configured monster walk to a target position at a multiplied speed, and
 * completes once the monster has moved far enough. The monster's move callback points at
 * FinishIntro, which runs on each move and checks the distance from the start; Skip unhooks it.
 */
using UnityEngine;
using GameConfig;
using Activities;
using Buffs;
using Display;

namespace IntroBehaviours
{
	public class MonsterMoveIntro : IntroBehaviour
	{
		private MonsterSoldier mIntroMonster;
		private MoveIntroConfig mMonsterConfig;
		private Vector3 mStartPosition;
		public MonsterMoveIntro()
		{
			SetBehaviourType(QMTutorialBehaviorGetType.MVOE);
		}

		protected override void OnIntroStart()
		{
			base.OnIntroStart();
			mMonsterConfig = introConfig as MoveIntroConfig;
			// A missing soldier logs an error and finishes at once; a soldier that is not a
			// MonsterSoldier only logs.
			BaseSoldierBehaviour soldier = GameIntroManager.Instance.GetSoldierById(mMonsterConfig.Index);
			if (soldier != null)
			{
				mIntroMonster = soldier as MonsterSoldier;
				if (mIntroMonster != null)
				{
					mStartPosition = mIntroMonster.PivotLocalPosition();
					mIntroMonster.MonsterMoveCallback = FinishIntro;
					mIntroMonster.EndSilence();
					FightSoldier soldierAttr = mIntroMonster.GetSoldierAttribute();
					// Multiplies the move speed by the config's MoveSpeed through a modifier with
					// a fresh GUID source, so 2 doubles it; the animation speed is then refreshed
					// to match.
					soldierAttr.FightMoveSpeed(soldierAttr.FightMoveSpeed() * (new Battle2.ModifierBase.Source(ATTRIBUTE_SOURCE_TYPE.AST_MULTIPLE, System.Guid.NewGuid().ToString(), mMonsterConfig.MoveSpeed)));
					mIntroMonster.RefreshMoveAnimationSpeed();
					mIntroMonster.MoveTo(mMonsterConfig.TargetPosition);
				}
				else
				{
					UnityMiddleWare.LogError(L.GetContent(L.QM_MOVE_INTRO_BEHAIVER_ERROR01) + mMonsterConfig.Index);
				}
			}
			else
			{
				UnityMiddleWare.LogError(L.GetContent(L.QM_MOVE_INTRO_BEHAIVER_ERROR02) + mMonsterConfig.Index);
				base.FinishIntro();
			}
		}

		/// <summary>
		/// Hides the base FinishIntro so that move callbacks can check it. With Distance 3, a move
		/// reaching 2.5 does nothing and the first move at 3 or more finishes the step.
		/// mMonsterConfig is then nulled, so later calls are ignored.
		/// </summary>
		public new void FinishIntro()
		{
			if (mMonsterConfig != null )
			{
				if (Vector3.Distance(mIntroMonster.PivotLocalPosition(), mStartPosition) >= mMonsterConfig.Distance)
				{
					mIntroMonster.MonsterMoveCallback = null;
					base.FinishIntro();
					mMonsterConfig = null;
				}
			}
		}

		public override void Skip()
		{
			base.Skip();
			if (mIntroMonster != null)
			{
				mIntroMonster.MonsterMoveCallback = null;
			}
		}
	}
}
