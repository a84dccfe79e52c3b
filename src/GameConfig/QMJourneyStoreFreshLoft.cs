using System;

namespace GameConfig
{
    /// <summary>One journey shop refresh price tier; the same record as the guild shop's.</summary>
    public class QMJourneyStoreFreshLoft : QMGuildStoreFreshLoft
    {
    }
}
