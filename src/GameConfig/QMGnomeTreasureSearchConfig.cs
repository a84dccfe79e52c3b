/*
 * A cost money type followed by ten price slots, each serialized in turn whether it is used or
 * not.
 */
using System;

namespace GameConfig
{
    /// <summary>The search price tiers.</summary>
    public class QMGnomeTreasureSearchConfig : QMConfigRecord
    {
        public Int32 iCostMoneyType;
        public MoneyListCount[] astPriceInfoList = new MoneyListCount[10];

        public QMGnomeTreasureSearchConfig()
        {
            // No slot is left null, since each one is serialized.
            for (int i = 0; i < astPriceInfoList.Length; i++) astPriceInfoList[i] = new MoneyListCount();
        }
    }
}
