using System;

namespace GameConfig
{
    /// <summary>One item of a reward box: the resource type, the item id and the count.</summary>
    public class QMRewardBoxItem : QMConfigRecord
    {
        public Int32 iType;
        public Int32 iItemId;
        public Int32 iItemCount;
    }
}
