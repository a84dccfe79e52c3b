using System;

namespace GameConfig
{
    /// <summary>The posy upgrade price tier as the posy parameter table names it.</summary>
    public class QMUpgradePosyPrice : UpgradePosyPrice
    {
    }
}
