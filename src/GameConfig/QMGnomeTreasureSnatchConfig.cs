/*
 * Five Int32 settings serialized in declaration order, 20 bytes when packed; reordering the fields
 * changes that layout.
 */
using System;

namespace GameConfig
{
    /// <summary>How snatch chances recover.</summary>
    public class QMGnomeTreasureSnatchConfig : QMConfigRecord
    {
        public Int32 iRecoverTime;
        public Int32 iRecoverAmount;
        public Int32 iMaxRecoverAmount;
        public Int32 iMaxMineCount;
        public Int32 iSnatchCostAmount;
    }
}
