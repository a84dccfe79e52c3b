using System;

namespace GameConfig
{
    /// <summary>The VIP function buy limit as the server VIP table names it.</summary>
    public class QMFuncLimitConfig : QMVipLimitBuyCountFunc
    {
    }
}
