using System;

namespace GameConfig
{
    /// <summary>The VIP shop item limit as the server VIP table names it.</summary>
    public class QMShopItemLimitConfig : QMVipLimitBuyCountItem
    {
    }
}
