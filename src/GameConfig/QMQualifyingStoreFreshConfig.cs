using System;

namespace GameConfig
{
    /// <summary>The qualifying shop refresh row; the same record as the guild shop's.</summary>
    public class QMQualifyingStoreFreshConfig : QMGuildStoreFreshConfig
    {
    }
}
