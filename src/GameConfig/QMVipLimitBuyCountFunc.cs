using System;

namespace GameConfig
{
    /// <summary>A function a VIP level may buy a limited number of times.</summary>
    public class QMVipLimitBuyCountFunc : QMConfigRecord
    {
        public Int32 iFuncType;
        public Int32 iLimitBuyCount;
    }
}
