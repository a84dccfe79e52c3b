using System;

namespace GameConfig
{
    /// <summary>One equipment quality probability of a VIP row.</summary>
    public class QMStEquipProbability : QMConfigRecord
    {
        public Int32 iQuality;
        public Int32 iProbability;
    }
}
