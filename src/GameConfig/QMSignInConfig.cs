using System;

namespace GameConfig
{
    /// <summary>One day of the sign-in calendar.</summary>
    public class QMSignInConfig : QMConfigRecord
    {
        public Int32 iDayIndex;
        public Int32 iChestId;
        public Int32 iDoubleVipLevel;
        public Int32 iTotalSignInChestId;
    }
}
