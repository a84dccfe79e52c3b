using System;

namespace GameConfig
{
    /// <summary>The starting size of one bag.</summary>
    public class QMBagLimitConfig : QMConfigRecord
    {
        public Int32 iBagType;
        public Int32 iInitLimitNum;
    }
}
