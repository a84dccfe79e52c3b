/*
 * Runs a fight against a time limit taken from the small level's group config. It counts whole
 * seconds since battle start and loses the fight once the remaining count reaches zero. One
 * current instance is created on demand through GetTopMargin and cleared on Dispose2.
 */
using UnityEngine;
using GameConfig;
using Battle2;

namespace IntroBehaviours
{
	//个人BOSS 战斗流程
	public class TimeLimitMode: FightController{

		public static new TimeLimitMode GetTopMargin()
		{
			if( !(CurrentController is TimeLimitMode) )
			{
				CurrentController = new TimeLimitMode();
			}
			return(TimeLimitMode) CurrentController;
		}

		protected override void ResetFight()
		{
			base.ResetFight ();
			SetPassCondition();
		}
		
		private void SetPassCondition()
		{
			// int.MaxValue acts as an effectively unlimited time when no small level config is
			// found.
			ScoreBonus = int.MaxValue;
			GameConfig.QMSmallLevelConfig xiaoguanka = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());
			if(xiaoguanka != null)
			{
				GameConfig.QMSmallLevelGroupConfig group = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig( xiaoguanka.iICrossGroupID );
				ScoreBonus = group.iTypeParameter;
			}
		}
		
		public int GetInstance()
		{
			// Example: a limit of 60 with 45.7 seconds elapsed gives now = 45 and 15 left. At 60
			// or more seconds elapsed, left is clamped to 0 and OnFightLose runs.
			int now = (int)(TimeScaleManager.ElapsedTime()  - GetBattleStartTime());
			
			int left = ( ScoreBonus - now	) > 0 ? ( ScoreBonus - now	) : 0;
			if(left == 0)
			{
				DoWhenTimeOver();
			}
			return left;
		}
		
		/// <summary>
		/// Same countdown as GetInstance, but it never calls DoWhenTimeOver.
		/// </summary>
		public int ChooseController()
		{
			int now = (int)(TimeScaleManager.ElapsedTime()  - GetBattleStartTime());

			int left = ( ScoreBonus - now	) > 0 ? ( ScoreBonus - now	) : 0;

			return left;
		}

		public int GetFightMode()
		{
			return ScoreBonus;
		}
		
		private void DoWhenTimeOver()
		{
			OnFightLose();
		}

		public override void Dispose2()
		{
			base.Dispose2 ();
			CurrentController = null;
		}
	}
}
