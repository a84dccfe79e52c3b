using System;

namespace GameConfig
{
    /// <summary>An item a VIP level may buy a limited number of times.</summary>
    public class QMVipLimitBuyCountItem : QMConfigRecord
    {
        public Int32 iLimitedItemID;
        public Int32 iLimitedItemBuyCount;
    }
}
