using System;

namespace GameConfig
{
    /// <summary>How the player's energy recovers.</summary>
    public class QMPlayerEnergyConfig : QMConfigRecord
    {
        public Int32 iRecoveringInterval;
        public Int32 iRecoveringAmount;
    }
}
