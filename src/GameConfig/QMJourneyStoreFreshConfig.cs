/*
 * A schedule id, cost type and iCostLoft, followed by 25 price-tier slots that are all serialized
 * in order regardless of iCostLoft.
 */
using System;

namespace GameConfig
{
    /// <summary>The journey shop refresh schedule and price tiers.</summary>
    public class QMJourneyStoreFreshConfig : QMConfigRecord
    {
        public Int32 iFreshScheduleId;
        public Int32 iCostType;
        public Int32 iCostLoft;
        public QMJourneyStoreFreshLoft[] astCostLoftList = new QMJourneyStoreFreshLoft[25];

        public QMJourneyStoreFreshConfig()
        {
            for (int i = 0; i < astCostLoftList.Length; i++) astCostLoftList[i] = new QMJourneyStoreFreshLoft();
        }
    }
}
