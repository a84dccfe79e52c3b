using System;

namespace GameConfig
{
    /// <summary>The cost of one repaired sign-in.</summary>
    public class QMRepairSignInConfig : QMConfigRecord
    {
        public Int32 iCountIndex;
        public Int32 iItemType;
        public Int32 iItemId;
        public Int32 iAmount;
    }
}
