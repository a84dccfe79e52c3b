using System;

namespace GameConfig
{
    /// <summary>One guild worship kind: its cost, rewards and VIP limit.</summary>
    public class QMGuildWorshipConfig : QMConfigRecord
    {
        public Int32 iWorshipType;
        public Int32 iWorshipTypeName;
        public Int32 iCostType;
        public Int32 iCostValue;
        public Int32 iRewardCount;
        public Int32 iRewardBadgeCount;
        public Int32 iLimitVIPLevel;
    }
}
