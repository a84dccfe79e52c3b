using System;

namespace GameConfig
{
    /// <summary>The reward box of one VIP level.</summary>
    public class QMVipRewardConfig : QMConfigRecord
    {
        public Int32 iVipLevel;
        public Int32 iBoxId;
    }
}
