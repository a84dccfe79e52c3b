using System;

namespace GameConfig
{
    /// <summary>One rule of the anabasis parameters: its type and parameter.</summary>
    public class AnabasisRule : QMConfigRecord
    {
        public Int32 iRuleType;
        public Int32 iParam;
    }
}
