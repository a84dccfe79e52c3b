/*
 * Holds the integer settings of one time-limited hero recruit activity: its id, the first free
 * recruit cooldown, the single and ten costs, and two count fields.
 */
using System;

namespace GameConfig
{
    /// <summary>One time-limited hero recruit activity.</summary>
    public class QMTimeLimitHerosBasicConfig : QMConfigRecord
    {
        public Int32 iActivityID;
        public Int32 iFirstFreeRecruitCD;
        public Int32 iRecruitOneCostAmount;
        public Int32 iRecruitTenCostAmount;
        public Int32 iOriginMustCount;
        public Int32 iCommonMustCount;
    }
}
