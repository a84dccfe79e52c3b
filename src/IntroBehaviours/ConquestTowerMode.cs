/*
 * Runs a conquest-tower fight whose pass condition comes from the level config for the estimated
 * layer plus one. The condition is either a time limit stored in ScoreBonus or a cap on the
 * player's dead soldiers. ResetFight reapplies it on every reset. GetTime counts down from the
 * limit and loses the fight at zero, and each death compares the dead-self-soldier count with the
 * cap.
 */
namespace IntroBehaviours
{
	using Activities;
	using Battle2;
	using GameConfig;
	using Traps;

    public class ConquestTowerMode : FightController
    {
        int mHeroDieCount;


		public new static ConquestTowerMode Instance { 
			get {
				if (CurrentController is ConquestTowerMode == false) {
					CurrentController = new ConquestTowerMode();
				}
				return (ConquestTowerMode)CurrentController;
			}
		}
		public ConquestTowerMode() : base()
		{
		}

        protected override void ResetFight()
        {
            base.ResetFight();
            SetPassCondition();
        }

        //设置通关条件
        private void SetPassCondition()
        {
            // 默认时间无穷和死亡次数无穷
            ScoreBonus = int.MaxValue;
            // Both limits default to int.MaxValue, so a missing config or another condition type
            // leaves neither able to end the fight.
            mHeroDieCount = int.MaxValue;

            // 读取战斗目标相关配置
            int LevelId =
                ConquestTower.Instance.GetEstimatedLayer() + 1;

            QMConquestTowerSmallLevelConfig conquesttowerLevelConfig = QMConfigCenter.Instance.ConquestTowerLevelManager.GetConquestTowerLevelConfigById(LevelId);
            if (conquesttowerLevelConfig != null)
            {
                // Only Time and deathNum conditions change a limit; iPassLevelParam is read as
                // seconds or as a death count.
                PassCondition PassLevelCondition = (PassCondition)conquesttowerLevelConfig.iPassLevelCondition;

                if (PassLevelCondition == PassCondition.Time)
                {
                    ScoreBonus = conquesttowerLevelConfig.iPassLevelParam;
                }
                else if (PassLevelCondition == PassCondition.deathNum)
                {
                    mHeroDieCount = conquesttowerLevelConfig.iPassLevelParam;
                }
            }
        }

        public int GetTime()
        {
            // Example: limit 90 and 30.7 s elapsed truncates to 30 and returns 60; from 90 s on it
            // returns 0 and calls OnFightLose on every call.
            int time = (int)(TimeScaleManager.ElapsedTime() - GetBattleStartTime());
            int ret = ScoreBonus - time > 0 ? ScoreBonus - time : 0;
            if (ret == 0)
            {
                DoWhenTimeOver();
            }
            return ret;
        }
        public int GetTimeNow()
        {
            // Same remaining time as GetTime, but reaching zero does not trigger a loss.
            int time = (int)(TimeScaleManager.ElapsedTime() - GetBattleStartTime());
            return ScoreBonus - time > 0 ? ScoreBonus - time : 0;
        }
        public int GetTotalTime()
        {
            return ScoreBonus;
        }

        //时间到了以后产生
        private void DoWhenTimeOver()
        {
            OnFightLose();
        }
        /// <summary>
        /// 当士兵死亡
        /// </summary>
        /// <param name="soldier"></param>
        public override void HandleSoldierDeath(BaseSoldierBehaviour soldier)
        {
            base.HandleSoldierDeath(soldier);

            // Checked after base handling on every death; with a cap of 3, the loss fires once
            // DeadSelfSoldiers holds three entries.
            if (GetHeroDieCount() >= mHeroDieCount)
            {
                OnFightLose();
            }

        }

        private int GetHeroDieCount()
        {
            return DeadSelfSoldiers.Values.Count;
        }

		public override void Dispose2()
		{
			base.Dispose2();
			// Clearing the slot lets the next Instance call create a new controller.
			CurrentController = null;
		}
     }
}
