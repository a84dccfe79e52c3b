/*
 * Holds one time-limited treasure activity: its id, free count, single and ten prices, and up to
 * 10 view items whose count field sits beside them.
 */
using System;

namespace GameConfig
{
    /// <summary>One time-limited treasure activity.</summary>
    public class QMTimeLimitTreasureConfig : QMConfigRecord
    {
        public Int32 iActivityId;
        public Int32 iFreeCount;
        public Int32 iSingPrice;
        public Int32 iTenPrice;
        public Int32 iViewCount;
        public QMViewResouceItem[] astViewList = new QMViewResouceItem[10];

        public QMTimeLimitTreasureConfig()
        {
            // Every one of the 10 view slots gets an object, so a reader never meets a null slot.
            for (int i = 0; i < astViewList.Length; i++) astViewList[i] = new QMViewResouceItem();
        }
    }
}
