using System;

namespace GameConfig
{
    /// <summary>One item kind of a black-market shop row: the item type and its weight.</summary>
    public class SQMBlackItemTypeConfig : QMConfigRecord
    {
        public Int32 iIItemType;
        public Int32 iIWeight;
    }
}
