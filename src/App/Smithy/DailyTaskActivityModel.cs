/*
 * Holds the data behind daily-task list rows. DailyTaskItem2 carries availability, completion,
 * status and task config. RechargeTip extends it as the list's header row for one recharge type.
 * It computes its flags from the player's recharge data at construction, then picks a description,
 * an atlas sprite name and a number for that type; the setters are private, so these values are
 * fixed once built.
 */
using UnityEngine;

namespace App.Smithy
{
    /// <summary>
    /// 列表条目数据模型
    /// </summary>
    public class DailyTaskItem2
    {
        public bool IsAvailable;
        public bool IsCompleted;
        public TaskStatusType TaskKind;
        public GameConfig.QMDailyTaskConfig Config;
        /// <summary>
        /// Arguments map by position: the first sets IsAvailable and the second IsCompleted,
        /// regardless of the parameter names.
        /// </summary>
        public DailyTaskItem2(bool isDone, bool isCan, TaskStatusType l, GameConfig.QMDailyTaskConfig task)
        {
            IsAvailable = isDone;
            IsCompleted = isCan;
            TaskKind = l;
            Config = task;
        }

        /// <summary>
        /// Leaves every field at its default (false, false, the enum's default value, null config);
        /// RechargeTip relies on this and assigns the fields itself.
        /// </summary>
        public DailyTaskItem2()
        {
        }
    }
}

namespace IntroBehaviours
{
    /// <summary>
    /// 列表顶部模型数据
    /// </summary>
    public class RechargeTip : App.Smithy.DailyTaskItem2
    {
        public RechargeTip(RECHARGE_TYPE ht)
        {
            IsAvailable = true;
            // Completed is true only while the recharge has days left and today's reward is not
            // yet taken; with zero or negative days left it is false whatever the reward state.
            if (Battle2.GameContext.GetInstance().GetPlayerData().GetRechargeLeftDays(ht) > 0)
                IsCompleted = !Battle2.GameContext.GetInstance().GetPlayerData().IsRechargeRewardTakenToday(ht);
            else
                IsCompleted = false;
            TaskKind = App.Smithy.TaskStatusType.DONE;
            // Header rows carry no task config, so code reading Config must handle null for
            // RechargeTip entries.
            Config = null;
            SetHeadType(ht);
            switch (GetRechargeType())
            {
                case RECHARGE_TYPE.DAILY_RECHARGE:
                    SetHeadDesc(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13596));
                    SetTubiao(AtlasName.DailyTaskRechargeCoin);
                    SetNumber(0);
                    break;

                case RECHARGE_TYPE.INVALID:
                    SetHeadDesc(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13597));
                    SetTubiao(AtlasName.DailyTaskRechargeEver);
                    SetNumber(135588);
                    break;

                case RECHARGE_TYPE.CONTINUOUS_RECHARGE:
                    SetHeadDesc(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(135594));
                    SetTubiao(AtlasName.DailyTaskRechargeContinuous);
                    SetNumber(135593);
                    break;

                // Any other recharge type leaves the description and sprite name null and the
                // number at 0.
                default:
                    break;
            }
        }

        private RECHARGE_TYPE HeadType_;
        public RECHARGE_TYPE GetRechargeType()
        {
            return HeadType_;
        }
        private void SetHeadType(RECHARGE_TYPE value)
        {
            HeadType_ = value;
        }

        private string HeadDesc_;

        public string GetButtonLabel()
        {
            return HeadDesc_;
        }
        private void SetHeadDesc(string value)
        {
            HeadDesc_ = value;
        }

        private string Tubiao_;
        public string GetTitle()
        {
            return Tubiao_;
        }
        private void SetTubiao(string value)
        {
            Tubiao_ = value;
        }

        private int Number_;
        public int GetTextId()
        {
            return Number_;
        }
        private void SetNumber(int value)
        {
            Number_ = value;
        }
    }
}
