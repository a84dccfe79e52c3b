using System;

namespace GameConfig
{
    /// <summary>One goods row of the qualifying shop.</summary>
    public class QMShopsQualifyingConfig : QMConfigRecord
    {
        public Int32 iGoodsId;
        public Int32 iItemType;
        public Int32 iItemID;
        public Int32 iItemCount;
        public Int32 iCostType;
        public Int32 iCostCount;
    }
}
