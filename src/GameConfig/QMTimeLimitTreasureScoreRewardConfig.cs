/*
 * Holds one reward tier: the activity id, an order range from min to max, two text ids, and a
 * reward given as item type, id and count plus a box id.
 */
using System;

namespace GameConfig
{
    /// <summary>One score reward tier of a time-limited treasure activity.</summary>
    public class QMTimeLimitTreasureScoreRewardConfig : QMConfigRecord
    {
        public Int32 iActivityId;
        public Int32 iOrderMin;
        public Int32 iOrderMax;
        public Int32 iText1Id;
        public Int32 iText2Id;
        public Int32 iRewardItemType;
        public Int32 iRewardItemID;
        public Int32 iRewardItemCount;
        public Int32 iRewardBoxId;
    }
}
