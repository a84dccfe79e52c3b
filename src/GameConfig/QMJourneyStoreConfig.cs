using System;

namespace GameConfig
{
    /// <summary>One goods slot of the journey shop.</summary>
    public class QMJourneyStoreConfig : QMConfigRecord
    {
        public Int32 iItemIndex;
        public Int32 iItemType;
        public Int32 iItemID;
        public Int32 iItemCount;
        public Int32 iCostType;
        public Int32 iCostCount;
    }
}
