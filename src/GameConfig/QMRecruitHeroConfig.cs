using System;

namespace GameConfig
{
    /// <summary>One recruit kind: its cost, free times and reward trigger.</summary>
    public class QMRecruitHeroConfig : QMConfigRecord
    {
        public Int32 iType;
        public Int32 iConsume_type;
        public Int32 iConsume_id;
        public Int32 iConsume_Count;
        public Int32 iFreeTimes;
        public Int32 iTrigger_Reward_Times;
    }
}
