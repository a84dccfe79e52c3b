using System;

namespace GameConfig
{
    /// <summary>The world boss clear-CD row of one clear count.</summary>
    public class QMWorldBossClearCDTimeConfig : QMConfigRecord
    {
        public Int32 iClearTimes;
        public Int32 iCostCount;
    }
}
