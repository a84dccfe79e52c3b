using System;

namespace GameConfig
{
    /// <summary>One guild level (guild instance stage), keyed by its cross id.</summary>
    public class QMGuildLevelsConfig : QMConfigRecord
    {
        public Int32 iCrossID;
        public Int32 iPreNormalCrossID;
        public Int32 iPreGuildCrossID;
        public Int32 iOpenCost;
        public Int32 iResetCost;
    }
}
