/*
 * Runs a timed fight in which damage from the configured boss id is summed and reported.
 * ResetFight zeroes the total and reads the boss id, fight id and time limit from the small level
 * config. Each HP change whose attacker carries the boss id adds the absolute damage and refreshes
 * the HUD's current and next-reward figures. When time runs out the fight is won and enemies are
 * silenced. The server report carries the total on a win and 0 otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using Battle2;
using Game.Requests;

namespace IntroBehaviours
{
	//推图活动战斗流程类
	public class TimedDamageMode: FightController
	{
		//实时计算BOSS伤害
		private int m_totalDamage;

		//Boss的ID
		private int m_bossID;

		private int fightId;

		public static new TimedDamageMode GetTopMargin()
		{
			if( !(CurrentController is TimedDamageMode) )
			{
				CurrentController = new TimedDamageMode();
			}
			return(TimedDamageMode) CurrentController;
		}

		/// <summary>
		/// The total is stored only in the form SetTotalDamage writes through GenuineGuard.XorInt.
		/// All reads therefore go through this method and all writes through SetTotalDamage.
		/// </summary>
		public int GetInstance()
		{
			return GenuineGuard.XorIntWithKey(m_totalDamage);
		}

		private void SetTotalDamage(int value)
		{
			m_totalDamage = GenuineGuard.XorInt(value);
		}

		protected override void ResetFight()
		{
			base.ResetFight();
			this.SetTotalDamage(0);
			this.ChooseController();

			SetDefaultTotalTime();
		}

		protected void ChooseController()
		{
			GameConfig.QMSmallLevelConfig xiaoguanka = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());
			m_bossID = xiaoguanka.iMonsterId;
			fightId = xiaoguanka.iICrossID;
		}

		private void SetDefaultTotalTime()
		{
			GameConfig.QMSmallLevelConfig xiaoguanka = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());
			GameConfig.QMSmallLevelGroupConfig group = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig( xiaoguanka.iICrossGroupID );
			ScoreBonus = group.iTypeParameter;
		}
		
		/// <summary>
		/// Returns the seconds left of ScoreBonus, clamped at 0. Whenever it returns 0 it also
		/// calls DoWhenTimeOver.
		/// </summary>
		public int GetFightMode()
		{
			int now = (int)(TimeScaleManager.ElapsedTime()  - FightController.GetInstance().GetBattleStartTime());
			
			int left = ( ScoreBonus - now	) > 0 ? ( ScoreBonus - now	) : 0;
			if(left == 0)
			{
				DoWhenTimeOver();
			}
			return left;
		}
		
		private void DoWhenTimeOver()
		{
			OnFightWin();
			SilenceEnemySoldiers();
		}

		protected override void ReportPveResult(GameProtocol.PVERESULT result)
		{
			int harmData = 0;
			if(result == GameProtocol.PVERESULT.PVERESULT_WIN)
			{
				harmData = GetInstance();
			}
			else
			{
				harmData = 0;
			}
			
			PveFinFightRequest.SendPveFinFightWithMines((uint)GameContext.GetInstance().GetBigLevelId(), (uint)GameContext.GetInstance().GetSmallLevelId(), result, (uint)GameContext.GetInstance().ChapterIndex(), harmData);
		}

		//boss被释放伤害
		public override void HandleHpChanged (BaseSoldierBehaviour attacker, Skill attackData)
		{
			base.HandleHpChanged (attacker, attackData);
			
			if(AddSelfSoldier(attacker))
			{
				StoreTotalDamage(attackData);
				
				SetPresentDamageHud();
				
				SetNextRewardDamageHud();
			}
		}
		
		protected virtual bool AddSelfSoldier(BaseSoldierBehaviour attacker)
		{
			if(attacker.GetSoldierAttribute().SoldierId() == m_bossID)
			{
				return true;
			}
			return false;
		}
		
		private void StoreTotalDamage(Skill damage)
		{
			// The absolute value is added, so a negative Slot() still raises the total. Example: a
			// total of 1000 and a Slot() of -250 give 1250.
			SetTotalDamage(GetInstance() + Mathf.Abs(damage.Slot()));
		}
		
		private void SetPresentDamageHud()
		{
			FightHudTCDMode.ChildInstance.SetPresentDamage( GetInstance() );
		}
		
		private void SetNextRewardDamageHud()
		{
			FightHudTCDMode.ChildInstance.SetNextRewardDamage( GetReviveTimes() );
		}
		
		/// <summary>
		/// Returns the minimum of the first reward tier whose minimum exceeds the current damage,
		/// or the last tier's minimum once damage has passed all of them. Example: tier minimums of
		/// 0, 5000 and 20000 with 7000 damage give 20000, and 25000 damage also gives 20000.
		/// </summary>
		protected virtual int GetReviveTimes ()
		{
			List<GameConfig.QMActBigLevRewardConfig> cfg = QMConfigCenter.Instance.ActBigLevRewardConfigMgr.GetListBySamllLevID(GameContext.GetInstance().GetSmallLevelId());
			for(int j = 0; j < cfg.Count; j++)
			{
				if(GetInstance() < cfg[j].iDamageRangeMin)
				{
					return cfg[j].iDamageRangeMin;
				}
			}
			return cfg[cfg.Count - 1].iDamageRangeMin;
		}

		/// <summary>
		/// Picks the tier whose [min, max] range holds the damage, or the last tier when damage
		/// exceeds its max. It returns the item count of that tier chest's first reward, or 0 when
		/// no tier matches, such as damage in a gap between ranges.
		/// </summary>
		public virtual int IsBattleStarted()
		{
			List<GameConfig.QMActBigLevRewardConfig> cfg = QMConfigCenter.Instance.ActBigLevRewardConfigMgr.GetListBySamllLevID(GameContext.GetInstance().GetSmallLevelId());
			int findIndex = -1;
			for(int j = 0; j < cfg.Count; j++)
			{
				if(GetInstance() <= cfg[j].iDamageRangeMax && GetInstance() >= cfg[j].iDamageRangeMin)
				{
					findIndex = j;
					break;
				}
			}
			if(GetInstance() > cfg[cfg.Count - 1].iDamageRangeMax)
			{
				findIndex = cfg.Count - 1;
			}

			if(findIndex < 0)
			{
				return 0;
			}
			GameConfig.QMRewardBoxConfig boxCfg =QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(cfg[findIndex].iChestID);
			return boxCfg.astRewardBoxItemList[0].iItemCount;
		}

		public int IsAutoCaseSkill()
		{
			return fightId;
		}

		public override void Dispose2()
		{
			base.Dispose2 ();
			CurrentController = null;
		}
	}
}
