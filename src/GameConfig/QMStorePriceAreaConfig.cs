using System;

namespace GameConfig
{
    /// <summary>A shop price tier; the same record as the arena shop's.</summary>
    public class QMStorePriceAreaConfig : QMArenaStorePriceAreaConfig
    {
    }
}
