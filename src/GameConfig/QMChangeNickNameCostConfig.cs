using System;

namespace GameConfig
{
    /// <summary>The cost of changing the nick name.</summary>
    public class QMChangeNickNameCostConfig : QMConfigRecord
    {
        public Int32 iCostResourceType;
        public Int32 iCostAmount;
        public Int32 iResourceID;
    }
}
