using System;

namespace GameConfig
{
    /// <summary>One posy upgrade price tier: the level range and its price.</summary>
    public class UpgradePosyPrice : QMConfigRecord
    {
        public Int32 iMin;
        public Int32 iMax;
        public Int32 iPrice;
    }
}
