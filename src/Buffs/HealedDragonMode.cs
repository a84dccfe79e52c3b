/*
 * Runs a time-limited battle around one escorted unit, the soldier whose role type is
 * HealedDragon, held in the shared CurrentController slot. Registering that soldier stores it and
 * removes it from SelfSoldierReady. When its own HP reaches its max, the fight is won, every live
 * enemy is killed and the unit itself is forced to die. If it dies while the fight has not ended,
 * the fight is lost.
 */
namespace Buffs
{
	using System.Collections.Generic;
	using UnityEngine;
	using SmoothMoves;
    using GameProtocol;
    using GameConfig;
	using Battle2;
	using IntroBehaviours;

	public class HealedDragonMode : TimeLimitMode
	{
		/// <summary>
		/// Null until a HealedDragon-role soldier registers; Dispose2 sets it back to null.
		/// </summary>
		BaseSoldierBehaviour mHealedDragonBehaviour;

		protected HealedDragonMode():base()
		{
			// Dispose2 puts this margin back to 20.
			RightBorderMargin = 300;
		}

		public new static HealedDragonMode Instance { 
			get {
				// Any controller of another type in the shared slot is replaced, so reading
				// Instance switches the active mode.
				if (CurrentController is HealedDragonMode == false) {
					CurrentController = new HealedDragonMode();
				}
				return (HealedDragonMode)CurrentController;
			}
		}

		public override void RegisterSoldier(BaseSoldierBehaviour soldier)
		{
			base.RegisterSoldier(soldier);
			if(soldier != null)
			{
				if(soldier.GetSoldierAttribute().RoleConfig().FightRoleType == FIGHT_ROLE_TYPE.HealedDragon)
				{
					mHealedDragonBehaviour = soldier;
					// Removed by its user soldier ID so the escorted unit is not kept in the ready
					// set.
					SelfSoldierReady.Remove(soldier.GetUserSoldierID());
				}
			}
		}

		public override void HandleHpChanged(BaseSoldierBehaviour beBattleSoldier, Skill result)
		{
			base.HandleHpChanged(beBattleSoldier, result);
			// Only HP changes on the escorted unit itself are checked, and the win needs current
			// HP at or above max HP.
			if(IsStageBoss(beBattleSoldier) && mHealedDragonBehaviour.GetCurrentHP() >= mHealedDragonBehaviour.GetMaxHP())
			{
				OnFightWin();
				for(int i = 0;i < EnemySoldiers.Count;i++)
				{
					if(EnemySoldiers[i] != null && EnemySoldiers[i].IsAlive())
					{
						EnemySoldiers[i].ForceDie();
					}
				}
                //将护送的单位设为死亡
                mHealedDragonBehaviour.ForceDie();
			}
		}

		public bool IsStageBoss(BaseSoldierBehaviour obj)
		{
			return BaseSoldierBehaviour.IsSameSoldier(obj, mHealedDragonBehaviour);
		}

		public BaseSoldierBehaviour GetHealedDragon()
		{
			return mHealedDragonBehaviour;
		}

		public override void HandleSoldierDeath(BaseSoldierBehaviour soldier)
		{
			base.HandleSoldierDeath(soldier);
			// The IsFightEnded check limits the loss to deaths while the fight is still running.
			if(IsFightEnded() == false && BaseSoldierBehaviour.IsSameSoldier(soldier, mHealedDragonBehaviour))
			{
				OnFightLose();
			}
		}

		public override void Dispose2()
		{
			base.Dispose2();
			RightBorderMargin = 20;
			mHealedDragonBehaviour = null;
			// Clearing the slot makes the next Instance call build a new controller.
			CurrentController = null;
		}
	}
}
