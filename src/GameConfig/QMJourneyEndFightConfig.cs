/*
 * Two Int32 settings, read in order and 8 bytes when packed.
 */
using System;

namespace GameConfig
{
    /// <summary>The journey end-fight settings.</summary>
    public class QMJourneyEndFightConfig : QMConfigRecord
    {
        public Int32 iWinBlood;
        public Int32 iLoseBlood;
    }
}
